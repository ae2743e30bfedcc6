/*
 * Message holding one invite threshold and its state: inviteNum under tag 1 and awardState under
 * tag 2; C2902_LuckyStarDetailRespMessage carries a list of these in inviteAwards.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyStarInviteAwardItem")]
	public class LuckyStarInviteAwardItem : global::ProtoBuf.IExtensible
	{
		public LuckyStarInviteAwardItem() {}

		private int _inviteNum = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviteNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inviteNum
		{
			get { return _inviteNum; }
			set { _inviteNum = value; }
		}

		/// <summary>
		/// awardState is an int code with no values defined here; a zero state is the default and
		/// is not written, so it is what a reader sees when tag 2 is absent.
		/// </summary>
		private int _awardState = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"awardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int awardState
		{
			get { return _awardState; }
			set { _awardState = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
