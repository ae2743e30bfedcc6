/*
 * Holds five optional protobuf fields: two counts, a nested quest item, a free-refresh count and a
 * nested token item. The three ints are varints that are omitted when 0, and the two nested
 * members stay null until they are set or read, and nothing is written for them while they are
 * null.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1713_GuildQuestPanelRespMessage")]
	public class C1713_GuildQuestPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1713_GuildQuestPanelRespMessage() {}

		private int _curDoneNum;
		/// <summary>
		/// curDoneNum and maxDoneNum are independent fields; nothing here keeps curDoneNum at or
		/// below maxDoneNum.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curDoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curDoneNum
		{
			get { return _curDoneNum; }
			set { _curDoneNum = value; }
		}

		private int _maxDoneNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxDoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxDoneNum
		{
			get { return _maxDoneNum; }
			set { _maxDoneNum = value; }
		}

		/// <summary>
		/// A null questItem is not written, so a receiver must null-check it; when present it is a
		/// length-delimited sub-message under key 0x1A.
		/// </summary>
		private global::ProtoQuest.RoleQuestItem _questItem = default(global::ProtoQuest.RoleQuestItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"questItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoQuest.RoleQuestItem questItem
		{
			get { return _questItem; }
			set { _questItem = value; }
		}

		private int _refreshFreeTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refreshFreeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refreshFreeTimes
		{
			get { return _refreshFreeTimes; }
			set { _refreshFreeTimes = value; }
		}

		/// <summary>
		/// Like questItem, refreshPayItem defaults to null and is written under key 0x2A only when
		/// it is set.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _refreshPayItem = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refreshPayItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem refreshPayItem
		{
			get { return _refreshPayItem; }
			set { _refreshPayItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
