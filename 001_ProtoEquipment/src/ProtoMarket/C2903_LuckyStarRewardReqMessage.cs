/*
 * Request carrying a marketId and an inviteNum; the inviteNum field matches the one in
 * LuckyStarInviteAwardItem and is returned alone by C2903_LuckyStarRewardRespMessage.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2903_LuckyStarRewardReqMessage")]
	public class C2903_LuckyStarRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C2903_LuckyStarRewardReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _inviteNum = default(int);
		/// <summary>
		/// Tag 2, varint; because 0 is the default it is dropped on write, so a request with
		/// inviteNum 0 decodes with the same value as one that never set it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inviteNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inviteNum
		{
			get { return _inviteNum; }
			set { _inviteNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
