/*
 * Reward state shared by the three ProtoSign responses: a rewardState flag, a TokenAndGoodsItem
 * rewards and an int signRewardNum, as protobuf fields 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignRewardItem")]
	public class SignRewardItem : global::ProtoBuf.IExtensible
	{
		public SignRewardItem() {}

		private bool _rewardState = default(bool);
		/// <summary>
		/// A rewardState of false is the default and is omitted, so a decoded item with no field 1
		/// reports false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool rewardState
		{
			get { return _rewardState; }
			set { _rewardState = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _rewards;
		/// <summary>
		/// rewards stays null unless the sender includes field 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem rewards
		{
			get { return _rewards; }
			set { _rewards = value; }
		}
		private int _signRewardNum = default(int);
		/// <summary>
		/// signRewardNum is a signed varint-encoded int with no bound enforced here, and a value of
		/// 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"signRewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signRewardNum
		{
			get { return _signRewardNum; }
			set { _signRewardNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
