/*
 * Gathers eleven fields into one protobuf-net message: five ints, two strings, two nested messages
 * of ProtoInstance types and two repeated lists, one of TrackableRewardItem and one of
 * GoodsBaseItem. Scalars and strings at their defaults are skipped, and the nested messages are
 * written only when set. Each list element becomes its own length-delimited entry under tag 6 or
 * 7. Tags run from 1 to 11, all small enough for a one-byte key.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0625_InstanceResultNotifyMessage")]
	public class C0625_InstanceResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0625_InstanceResultNotifyMessage() {}

		private int _countDown;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"countDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countDown
		{
			get { return _countDown; }
			set { _countDown = value; }
		}

		private int _flag;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		/// <summary>
		/// There is no DefaultValue attribute and the field starts as null, so friendAward stays
		/// null unless tag 3 arrives and readers must check it. The same holds for statData at tag
		/// 9.
		/// </summary>
		private global::ProtoInstance.FriendAwardItem _friendAward = default(global::ProtoInstance.FriendAwardItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoInstance.FriendAwardItem friendAward
		{
			get { return _friendAward; }
			set { _friendAward = value; }
		}

		private int _instanceType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instanceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceType
		{
			get { return _instanceType; }
			set { _instanceType = value; }
		}

		private int _movieId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"movieId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int movieId
		{
			get { return _movieId; }
			set { _movieId = value; }
		}

		/// <summary>
		/// Both reward lists are readonly and getter-only, so the serializer appends into them.
		/// Filling one instance from two payloads combines the rewards of both.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoInstance.TrackableRewardItem> _otherRewards = new global::System.Collections.Generic.List<global::ProtoInstance.TrackableRewardItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"otherRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoInstance.TrackableRewardItem> otherRewards
		{
			get { return _otherRewards; }
		}

		/// <summary>
		/// An empty rewardItems writes nothing and reads back as an empty list, not null, because
		/// the list is created with the object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardItems
		{
			get { return _rewardItems; }
		}

		/// <summary>
		/// Initialized to string.Empty to match DefaultValue(""), so an unset rewardTips or title
		/// produces no bytes and reads back as empty text.
		/// </summary>
		private string _rewardTips = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rewardTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardTips
		{
			get { return _rewardTips; }
			set { _rewardTips = value; }
		}

		private global::ProtoInstance.StatDataItem _statData = default(global::ProtoInstance.StatDataItem);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"statData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoInstance.StatDataItem statData
		{
			get { return _statData; }
			set { _statData = value; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// Tag 11 gives the key byte 0x58, which is 11 shifted left by three with wire type 0. A
		/// useTimeSecond of 90 is written as 0x58 0x5A.
		/// </summary>
		private int _useTimeSecond;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"useTimeSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int useTimeSecond
		{
			get { return _useTimeSecond; }
			set { _useTimeSecond = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
