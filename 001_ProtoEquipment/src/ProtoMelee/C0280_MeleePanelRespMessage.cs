/*
 * Carries a panel reply with a repeated list of UiItem, remaining time, max and current reward
 * counts, a match time, one TokenAndGoodsItem and a repeated list of TokenAndGoodsItem.
 * protobuf-net fills both readonly lists in place on decode. The scalar and nested fields are left
 * off the wire when they equal their defaults.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0280_MeleePanelRespMessage")]
	public class C0280_MeleePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0280_MeleePanelRespMessage() {}

		/// <summary>
		/// Never null, and protobuf-net appends each decoded tag-1 element here, so reusing an
		/// instance across decodes accumulates items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoTml.UiItem> _items = new global::System.Collections.Generic.List<ProtoTml.UiItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoTml.UiItem> items
		{
			get { return _items; }
		}
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		private int _maxRewardCount = default(int);
		/// <summary>
		/// This class does not check how curRewardCount relates to maxRewardCount, and a value of 0
		/// for either is sent as absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRewardCount
		{
			get { return _maxRewardCount; }
			set { _maxRewardCount = value; }
		}
		private int _curRewardCount = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curRewardCount
		{
			get { return _curRewardCount; }
			set { _curRewardCount = value; }
		}
		private int _matchTime = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTime
		{
			get { return _matchTime; }
			set { _matchTime = value; }
		}
		/// <summary>
		/// Null unless set; a null goodsItem is skipped when writing and reads back as null, unlike
		/// totalGoodsItems, which is never null.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// The global:: prefix still names the same ProtoGoodsCommon.TokenAndGoodsItem as
		/// goodsItem, and each element goes out as a separate tag-7 record.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.TokenAndGoodsItem> _totalGoodsItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.TokenAndGoodsItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"totalGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.TokenAndGoodsItem> totalGoodsItems
		{
			get { return _totalGoodsItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
