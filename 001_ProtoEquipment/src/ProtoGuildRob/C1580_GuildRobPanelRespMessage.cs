/*
 * Returns a panel's data as a protobuf-net contract with nine fields. There are ints at 1, 6 and
 * 7, strings at 3, 5 and 8, a repeated GuildRobRankItem list at 4, a
 * ProtoGoodsCommon.TokenAndGoodsItem at 2 and a ProtoCommon.ShapeItem at 9. The two nested members
 * and each list entry are written as length-delimited sub-messages, while scalars equal to zero or
 * empty are dropped. The reader builds the object with the parameterless constructor, sets each
 * member as its field arrives and appends list entries.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1580_GuildRobPanelRespMessage")]
	public class C1580_GuildRobPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1580_GuildRobPanelRespMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		/// <summary>
		/// This member has no DefaultValue attribute. goodsItem keeps
		/// default(ProtoGoodsCommon.TokenAndGoodsItem) when field 2 is absent, so consumers should
		/// allow for that.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _goodsItem = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// Field-4 list of GuildRobRankItem. Order is kept, and decoding into a reused instance
		/// adds to any entries already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRankItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRankItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRankItem> items
		{
			get { return _items; }
		}

		private string _myGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"myGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string myGuildName
		{
			get { return _myGuildName; }
			set { _myGuildName = value; }
		}

		/// <summary>
		/// A myGuildRank of 0 is not written and reads back as 0, so it cannot be told apart from a
		/// missing rank.
		/// </summary>
		private int _myGuildRank;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"myGuildRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myGuildRank
		{
			get { return _myGuildRank; }
			set { _myGuildRank = value; }
		}

		/// <summary>
		/// Varint with a zero default. For example, 59 encodes in one byte and 3600 in two.
		/// </summary>
		private int _rewardRemainTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rewardRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardRemainTime
		{
			get { return _rewardRemainTime; }
			set { _rewardRemainTime = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Handled like goodsItem. Field 9 holds a nested message and stays at
		/// default(ProtoCommon.ShapeItem) if that field never arrives.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
