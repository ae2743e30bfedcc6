/*
 * Message pairing an int expGoods on tag 1 with a nested GoodsBaseItem on tag 2. protobuf-net
 * omits the nested item while it is null, so after a read it stays null unless the sender included
 * it.
 */
namespace ProtoIcecept
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IceceptConfigItem")]
	public class IceceptConfigItem : global::ProtoBuf.IExtensible
	{
		public IceceptConfigItem() {}

		private int _expGoods;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"expGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expGoods
		{
			get { return _expGoods; }
			set { _expGoods = value; }
		}

		/// <summary>
		/// Starts as null, and no default attribute is needed. Readers must check for null before
		/// using the item, because a message without tag 2 leaves it unset.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _expGoodsItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem expGoodsItem
		{
			get { return _expGoodsItem; }
			set { _expGoodsItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
