/*
 * A protobuf-net message holding an int id and two floats under tags 1 to 3; it is the element
 * type of the repeated list in OtherItem.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherEffectItem")]
	public class OtherEffectItem : global::ProtoBuf.IExtensible
	{
		public OtherEffectItem() {}

		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		/// <summary>
		/// FixedSize keeps the float as four little-endian bytes after key byte 21 (tag 2, wire
		/// type 5). A value of 0 equals the default and is skipped, so zero and absent look the
		/// same to a reader.
		/// </summary>
		private float _x = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		private float _y = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
