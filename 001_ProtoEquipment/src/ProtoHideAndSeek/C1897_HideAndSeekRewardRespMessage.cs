/*
 * Hide-and-seek reward reply: two ActivityRewardItem entries, activityReward and coupleReward,
 * each with a have flag and goods list, plus allSeekNum and leaveSeconds integers and a play list
 * of HideAndSeekPlayerItem rows. The two nested items may read back null, while the play list is
 * never null.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1897_HideAndSeekRewardRespMessage")]
	public class C1897_HideAndSeekRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1897_HideAndSeekRewardRespMessage() {}

		/// <summary>
		/// Null until field 1 arrives; a reply without it leaves this null, so check before reading
		/// have or reward.
		/// </summary>
		private global::ProtoHideAndSeek.ActivityRewardItem _activityReward = default(global::ProtoHideAndSeek.ActivityRewardItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoHideAndSeek.ActivityRewardItem activityReward
		{
			get { return _activityReward; }
			set { _activityReward = value; }
		}

		private int _allSeekNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allSeekNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int allSeekNum
		{
			get { return _allSeekNum; }
			set { _allSeekNum = value; }
		}

		/// <summary>
		/// Same type and handling as activityReward under field 3; an absent field leaves it null.
		/// </summary>
		private global::ProtoHideAndSeek.ActivityRewardItem _coupleReward = default(global::ProtoHideAndSeek.ActivityRewardItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"coupleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoHideAndSeek.ActivityRewardItem coupleReward
		{
			get { return _coupleReward; }
			set { _coupleReward = value; }
		}

		/// <summary>
		/// A count of seconds as an int; 0 is not written.
		/// </summary>
		private int _leaveSeconds;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leaveSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leaveSeconds
		{
			get { return _leaveSeconds; }
			set { _leaveSeconds = value; }
		}

		/// <summary>
		/// One HideAndSeekPlayerItem per field-5 entry, appended in wire order; with no entries it
		/// stays an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoHideAndSeek.HideAndSeekPlayerItem> _play = new global::System.Collections.Generic.List<global::ProtoHideAndSeek.HideAndSeekPlayerItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"play", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoHideAndSeek.HideAndSeekPlayerItem> play
		{
			get { return _play; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
