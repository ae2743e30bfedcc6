/*
 * Returns a repeated list of TokenRankRewardItem at field 1 and a rankTop3Point string at field 2.
 * The string is kept as text, and this type does no parsing on it.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2881_TokenRankRewardInfoRespMessage")]
	public class C2881_TokenRankRewardInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C2881_TokenRankRewardInfoRespMessage() {}

		/// <summary>
		/// A readonly list filled by the deserializer. An empty list leaves field 1 off entirely,
		/// so an empty reply sends nothing for it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TokenRankRewardItem> _rewardItems = new global::System.Collections.Generic.List<TokenRankRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TokenRankRewardItem> rewardItems
		{
			get { return _rewardItems; }
		}
		private string _rankTop3Point = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankTop3Point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rankTop3Point
		{
			get { return _rankTop3Point; }
			set { _rankTop3Point = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
