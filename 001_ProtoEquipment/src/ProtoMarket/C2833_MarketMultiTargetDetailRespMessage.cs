/*
 * Detail reply with a shared base item, two repeated lists (reward items and condition items) and
 * two token values of the common TokenTypeValueItem type, a current one and a total. The five tags
 * run 1 to 5. Nested members are null when absent, and the lists are empty, never null.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2833_MarketMultiTargetDetailRespMessage")]
	public class C2833_MarketMultiTargetDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2833_MarketMultiTargetDetailRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Readonly and filled by appending while reading; nothing in this class ties its entries
		/// to those of condItems.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketMultiTargetRewardItem> _rewardItems = new global::System.Collections.Generic.List<MarketMultiTargetRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketMultiTargetRewardItem> rewardItems
		{
			get { return _rewardItems; }
		}
		/// <summary>
		/// Same handling as rewardItems: never null, and empty when tag 3 is absent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketMultiTargetCondItem> _condItems = new global::System.Collections.Generic.List<MarketMultiTargetCondItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"condItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketMultiTargetCondItem> condItems
		{
			get { return _condItems; }
		}
		/// <summary>
		/// Null unless the sender writes tag 4; it and totalTokenItem are independent, and the code
		/// does not compare them.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _curTokenItem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curTokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem curTokenItem
		{
			get { return _curTokenItem; }
			set { _curTokenItem = value; }
		}
		/// <summary>
		/// Same type as curTokenItem, read from tag 5 and null when absent.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _totalTokenItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"totalTokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem totalTokenItem
		{
			get { return _totalTokenItem; }
			set { _totalTokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
