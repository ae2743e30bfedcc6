/*
 * Describes a protobuf-net message with eight tagged fields: four integer counters, three strings
 * and a repeated list of FieldBossMonsterInfoItem. The tags run from 1 to 8 in alphabetical order
 * of the member names. The numbers, not the names, decide the wire format, so renumbering a member
 * breaks compatibility with the peer that reads it. Integers and strings are omitted when they are
 * zero or empty.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4002_FieldBossPanelRespMessage")]
	public class C4002_FieldBossPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C4002_FieldBossPanelRespMessage() {}

		/// <summary>
		/// Tags 1, 2, 5 and 6 are plain varints, so a counter of 3 under tag 1 is written as 0x08
		/// 0x03, while 0 is left out.
		/// </summary>
		private int _allEliteRewardTimes;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allEliteRewardTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int allEliteRewardTimes
		{
			get { return _allEliteRewardTimes; }
			set { _allEliteRewardTimes = value; }
		}

		private int _allLeaderGuildRewardTimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allLeaderGuildRewardTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int allLeaderGuildRewardTimes
		{
			get { return _allLeaderGuildRewardTimes; }
			set { _allLeaderGuildRewardTimes = value; }
		}

		/// <summary>
		/// Tag 3 is repeated with key byte 0x1A per element. The list has no setter, so
		/// deserialization adds to this instance's list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.FieldBossMonsterInfoItem> _bossList = new global::System.Collections.Generic.List<global::ProtoActivity.FieldBossMonsterInfoItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"bossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.FieldBossMonsterInfoItem> bossList
		{
			get { return _bossList; }
		}

		/// <summary>
		/// Starts as the empty string, so a freshly built message holds "" here rather than null;
		/// an empty value equals the default and is not serialized.
		/// </summary>
		private string _eliteBossInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eliteBossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eliteBossInfo
		{
			get { return _eliteBossInfo; }
			set { _eliteBossInfo = value; }
		}

		private int _haveEliteRewardTimes;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"haveEliteRewardTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int haveEliteRewardTimes
		{
			get { return _haveEliteRewardTimes; }
			set { _haveEliteRewardTimes = value; }
		}

		private int _haveLeaderGuildRewardTimes;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"haveLeaderGuildRewardTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int haveLeaderGuildRewardTimes
		{
			get { return _haveLeaderGuildRewardTimes; }
			set { _haveLeaderGuildRewardTimes = value; }
		}

		private string _leaderBossInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"leaderBossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string leaderBossInfo
		{
			get { return _leaderBossInfo; }
			set { _leaderBossInfo = value; }
		}

		private string _playingMethod = string.Empty;
		/// <summary>
		/// Tag 8 uses key byte 0x42; like the other two strings it is written UTF-8 encoded and
		/// length-prefixed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"playingMethod", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string playingMethod
		{
			get { return _playingMethod; }
			set { _playingMethod = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
