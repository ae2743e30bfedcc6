/*
 * Holds four independent lists of ProtoGoodsCommon.GoodsBaseItem, dayRankItem, dayWinItem,
 * guildRankItem and guildWinItem, under protobuf tags 1 to 4. Each list is created with the
 * object, has no setter and starts empty, so callers fill it with Add and readers never see null.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1843_GuildAltarRewardShowRespMessage")]
	public class C1843_GuildAltarRewardShowRespMessage : global::ProtoBuf.IExtensible
	{
		public C1843_GuildAltarRewardShowRespMessage() {}

		/// <summary>
		/// Entries of dayRankItem are each written as a separate length-prefixed submessage with
		/// tag 1, in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _dayRankItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"dayRankItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> dayRankItem
		{
			get { return _dayRankItem; }
		}

		/// <summary>
		/// A reader keeps the order in which entries arrive, so list position matches the sender's
		/// order for each of the four lists.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _dayWinItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"dayWinItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> dayWinItem
		{
			get { return _dayWinItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _guildRankItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"guildRankItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> guildRankItem
		{
			get { return _guildRankItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _guildWinItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"guildWinItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> guildWinItem
		{
			get { return _guildWinItem; }
		}

		/// <summary>
		/// Keeps fields with tags other than 1 to 4 so a rewrite of this object does not lose them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
