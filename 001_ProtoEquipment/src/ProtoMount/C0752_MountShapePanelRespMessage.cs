/*
 * Shape panel response: a list of MountShapeItem entries plus the current shape id and the
 * training goods id, count and needed role level. The list is read-only and filled by appending
 * during deserialization. The integers are optional fields that default to zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0752_MountShapePanelRespMessage")]
	public class C0752_MountShapePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0752_MountShapePanelRespMessage() {}

		/// <summary>
		/// Repeated field 1: each MountShapeItem is written as its own length-delimited entry in
		/// list order. An empty list writes nothing, so a receiver cannot tell an empty list from
		/// an absent one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MountShapeItem> _items = new global::System.Collections.Generic.List<MountShapeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MountShapeItem> items
		{
			get { return _items; }
		}
		private int _curShapeId = default(int);
		/// <summary>
		/// Zero is the default and is not sent, so a curShapeId of zero and a missing one look the
		/// same to the receiver.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curShapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curShapeId
		{
			get { return _curShapeId; }
			set { _curShapeId = value; }
		}
		private int _trainGoodsId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"trainGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainGoodsId
		{
			get { return _trainGoodsId; }
			set { _trainGoodsId = value; }
		}
		private int _trainGoodsNum = default(int);
		/// <summary>
		/// Count and needed role level are independent varints; nothing here ties trainGoodsNum to
		/// any entry in items.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"trainGoodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainGoodsNum
		{
			get { return _trainGoodsNum; }
			set { _trainGoodsNum = value; }
		}
		private int _trainNeedRoleLevel = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trainNeedRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainNeedRoleLevel
		{
			get { return _trainNeedRoleLevel; }
			set { _trainNeedRoleLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
