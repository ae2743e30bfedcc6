/*
 * Describes a market shop panel as a MarketBaseItem at field 1 and a repeated list of
 * MarketShopGoodsItem at field 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2890_MarketShopPanelRespMessage")]
	public class C2890_MarketShopPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2890_MarketShopPanelRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// The getter-only list is filled in wire order by the deserializer. With no goods it stays
		/// empty rather than null, so callers can iterate over it without a null check, while
		/// baseItem can still be null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketShopGoodsItem> _goodsList = new global::System.Collections.Generic.List<MarketShopGoodsItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketShopGoodsItem> goodsList
		{
			get { return _goodsList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
