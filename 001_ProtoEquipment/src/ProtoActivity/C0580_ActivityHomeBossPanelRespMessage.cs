/*
 * Defines a protobuf-net message of five fields. It has a repeated BossHomeItem list under tag 1,
 * one BossHomeRankItem under tag 2 and a repeated BossHomeRankItem list under tag 3. It also has a
 * repeated GoodsBaseItem list under tag 4 and one TimesItem under tag 5. The single items start
 * null and the lists start empty.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0580_ActivityHomeBossPanelRespMessage")]
	public class C0580_ActivityHomeBossPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0580_ActivityHomeBossPanelRespMessage() {}

		/// <summary>
		/// Every list in this class is readonly and getter-only, so protobuf-net appends decoded
		/// elements to it. Merging a second message into the same instance therefore concatenates
		/// the lists.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.BossHomeItem> _bossHomeItem = new global::System.Collections.Generic.List<global::ProtoActivity.BossHomeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"bossHomeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.BossHomeItem> bossHomeItem
		{
			get { return _bossHomeItem; }
		}

		/// <summary>
		/// This field shares its type with the rankItem entries but is stored apart from that list
		/// under tag 2. It stays null unless tag 2 is present.
		/// </summary>
		private global::ProtoActivity.BossHomeRankItem _meRankItem = default(global::ProtoActivity.BossHomeRankItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"meRankItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoActivity.BossHomeRankItem meRankItem
		{
			get { return _meRankItem; }
			set { _meRankItem = value; }
		}

		/// <summary>
		/// Each BossHomeRankItem is written as its own length-prefixed entry under tag 3, and wire
		/// order is preserved when decoding.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.BossHomeRankItem> _rankItem = new global::System.Collections.Generic.List<global::ProtoActivity.BossHomeRankItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rankItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.BossHomeRankItem> rankItem
		{
			get { return _rankItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardList
		{
			get { return _rewardList; }
		}

		/// <summary>
		/// This is the same TimesItem type that C0582_ActivityBuyTimesRespMessage carries. It is
		/// written only when non-null.
		/// </summary>
		private global::ProtoActivity.TimesItem _timesItem = default(global::ProtoActivity.TimesItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timesItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoActivity.TimesItem timesItem
		{
			get { return _timesItem; }
			set { _timesItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
