/*
 * Holds one hint entry for making goods: an int level and an optional MakeGoodsMaterialItem, which
 * protobuf-net reads and writes under tags 1 and 2. MakePhaseGoodsItem and MakeSecondGoodsItem
 * each embed one.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeGoodsHintItem")]
	public class MakeGoodsHintItem : global::ProtoBuf.IExtensible
	{
		public MakeGoodsHintItem() {}

		private int _level;
		/// <summary>
		/// Encoded as a varint, so level 5 goes out as tag byte 0x08 ((1 &lt;&lt; 3) | 0) followed
		/// by 0x05. A value of 0 matches the default and is left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoCommon.MakeGoodsMaterialItem _materialItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materialItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCommon.MakeGoodsMaterialItem materialItem
		{
			get { return _materialItem; }
			set { _materialItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
