/*
 * Describes the state of one market panel as a protobuf-net message. It holds a MarketBaseItem, a
 * consumeGoods item, a repeated displayGoods list, two money items of one shared type under tags 4
 * and 6, a freeCount and a marketId. Object fields start null, the list starts empty, and each int
 * starts at 0 and is dropped from the output while still 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2840_MarketTaobaoPanelRespMessage")]
	public class C2840_MarketTaobaoPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2840_MarketTaobaoPanelRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		private ProtoGoodsCommon.GoodsLiteItem _consumeGoods;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consumeGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem consumeGoods
		{
			get { return _consumeGoods; }
			set { _consumeGoods = value; }
		}
		/// <summary>
		/// The list is created once and exposed without a setter, so protobuf-net fills it by
		/// adding each repeated tag 3 entry in wire order. Merging into an instance that already
		/// holds items appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _displayGoods = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		/// <summary>
		/// This member has no IsRequired or DefaultValue; an empty list simply writes no tag 3
		/// entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"displayGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> displayGoods
		{
			get { return _displayGoods; }
		}
		/// <summary>
		/// tenMoneyItems at tag 4 and onceMoneyItems at tag 6 share one type, so swapping their
		/// tags would silently swap the two options for the peer.
		/// </summary>
		private MarketTaobaoMoneyItem _tenMoneyItems;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tenMoneyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTaobaoMoneyItem tenMoneyItems
		{
			get { return _tenMoneyItems; }
			set { _tenMoneyItems = value; }
		}
		/// <summary>
		/// freeCount sits at tag 5, between the two money items. The tag, not the order of
		/// declaration, decides which field a value is read into.
		/// </summary>
		private int _freeCount = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"freeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int freeCount
		{
			get { return _freeCount; }
			set { _freeCount = value; }
		}
		private MarketTaobaoMoneyItem _onceMoneyItems;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"onceMoneyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTaobaoMoneyItem onceMoneyItems
		{
			get { return _onceMoneyItems; }
			set { _onceMoneyItems = value; }
		}
		/// <summary>
		/// marketId is the last tag, 7; a value of 0 is not sent.
		/// </summary>
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		/// <summary>
		/// Keeps tags this class does not declare so they are written back out after a read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
