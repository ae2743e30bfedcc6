/*
 * Describes token rank details: a MarketBaseItem, a repeated list of TokenRankRankItem, a
 * TokenRankRewardItem top-one reward with its name, a column name, the reader's own token and
 * rank, and a ProtoCommon ShapeItem. Each property maps to protobuf field numbers 1 through 8 in
 * declaration order, and rankItems is the only repeated member. Message-typed members stay null
 * when absent, strings default to empty and ints default to 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2880_TokenRankDetailRespMessage")]
	public class C2880_TokenRankDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2880_TokenRankDetailRespMessage() {}

		/// <summary>
		/// Field 1 is a nested message written length-prefixed under tag 0x0A, which is
		/// (1&lt;&lt;3)|2. It is null and unsent until set.
		/// </summary>
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Each TokenRankRankItem is written as its own field-2 entry, so the order on the wire is
		/// the order in which the list was filled.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TokenRankRankItem> _rankItems = new global::System.Collections.Generic.List<TokenRankRankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TokenRankRankItem> rankItems
		{
			get { return _rankItems; }
		}
		private TokenRankRewardItem _topOneReward;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"topOneReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TokenRankRewardItem topOneReward
		{
			get { return _topOneReward; }
			set { _topOneReward = value; }
		}
		private string _colName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"colName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string colName
		{
			get { return _colName; }
			set { _colName = value; }
		}
		private int _selfToken = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"selfToken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfToken
		{
			get { return _selfToken; }
			set { _selfToken = value; }
		}
		/// <summary>
		/// selfToken and selfRank are both skipped at 0, so a rank of 0 and a missing rank arrive
		/// the same way.
		/// </summary>
		private int _selfRank = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"selfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfRank
		{
			get { return _selfRank; }
			set { _selfRank = value; }
		}
		/// <summary>
		/// Field 7 is sent only when it is not empty, like colName at field 4.
		/// </summary>
		private string _topOneRewardName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"topOneRewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string topOneRewardName
		{
			get { return _topOneRewardName; }
			set { _topOneRewardName = value; }
		}
		/// <summary>
		/// Field 8 uses ShapeItem from ProtoCommon, so this contract depends on that type's field
		/// numbering staying compatible.
		/// </summary>
		private ProtoCommon.ShapeItem _roleOutward;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleOutward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem roleOutward
		{
			get { return _roleOutward; }
			set { _roleOutward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
