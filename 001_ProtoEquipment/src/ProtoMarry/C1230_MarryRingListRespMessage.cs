/*
 * Holds a protobuf-net message of five fields numbered 1 to 5: two ints, curRingId and bipId, a
 * repeated MarryRingItem list, a repeated ProtoCommon.RoleOutwardItem list and a float bodySize.
 * Both lists are read-only, so callers fill them in place and protobuf-net appends decoded
 * elements to them.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1230_MarryRingListRespMessage")]
	public class C1230_MarryRingListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1230_MarryRingListRespMessage() {}

		private int _curRingId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curRingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curRingId
		{
			get { return _curRingId; }
			set { _curRingId = value; }
		}
		/// <summary>
		/// Each element of field 2 is written as its own length-prefixed entry under tag 0x12, and
		/// an empty list adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarryRingItem> _items = new global::System.Collections.Generic.List<MarryRingItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarryRingItem> items
		{
			get { return _items; }
		}
		private int _bipId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
		}
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _itemList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> itemList
		{
			get { return _itemList; }
		}
		/// <summary>
		/// FixedSize writes the float as four little-endian bytes after tag 0x2D, whatever the
		/// value. A value of 0 is not written because it equals the default.
		/// </summary>
		private float _bodySize = default(float);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bodySize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float bodySize
		{
			get { return _bodySize; }
			set { _bodySize = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
