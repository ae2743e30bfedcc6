using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketShopGoodsItem")]
	public class MarketShopGoodsItem : global::ProtoBuf.IExtensible
	{
		public MarketShopGoodsItem() {}

		private int _itemId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// A bare int with no range check; 0 is omitted on write.
		/// </summary>
		private int _rebate = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rebate
		{
			get { return _rebate; }
			set { _rebate = value; }
		}
		/// <summary>
		/// Null when field 3 is absent.
		/// </summary>
		private ProtoShop.ShopTokenItem _consumeTokens;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consumeTokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoShop.ShopTokenItem consumeTokens
		{
			get { return _consumeTokens; }
			set { _consumeTokens = value; }
		}
		private ProtoShop.ShopBuyTimesItem _buyTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buyTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoShop.ShopBuyTimesItem buyTimes
		{
			get { return _buyTimes; }
			set { _buyTimes = value; }
		}
		/// <summary>
		/// The explicit null initializer matches the implicit default of the other nested members.
		/// The global:: prefix only makes name lookup start at the root namespace.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goodsBaseItem = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goodsBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem goodsBaseItem
		{
			get { return _goodsBaseItem; }
			set { _goodsBaseItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
