/*
 * Response for a lucky-star view combining a MarketBaseItem header, two repeated lists (invite
 * awards and invited friends from ProtoCommon), a total as a string, a TokenAndGoodsItem for the
 * invitee and a wxModelId. Each inviteAwards entry carries an inviteNum, the same field name used
 * by C2903_LuckyStarRewardReqMessage and its response.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2902_LuckyStarDetailRespMessage")]
	public class C2902_LuckyStarDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2902_LuckyStarDetailRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Readonly and created once, so decoding appends LuckyStarInviteAwardItem entries to it;
		/// merging a second payload into the same instance would add to, not replace, the earlier
		/// entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LuckyStarInviteAwardItem> _inviteAwards = new global::System.Collections.Generic.List<LuckyStarInviteAwardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"inviteAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LuckyStarInviteAwardItem> inviteAwards
		{
			get { return _inviteAwards; }
		}
		/// <summary>
		/// Same pattern as inviteAwards: an empty friend list is never null, and zero entries
		/// produce no tag-3 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.InviteNewFriendItem> _friends = new global::System.Collections.Generic.List<global::ProtoCommon.InviteNewFriendItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.InviteNewFriendItem> friends
		{
			get { return _friends; }
		}
		/// <summary>
		/// inviteTotal is a string, so any count it represents must be parsed by the reader.
		/// </summary>
		private string _inviteTotal = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inviteTotal", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteTotal
		{
			get { return _inviteTotal; }
			set { _inviteTotal = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _inviteeAward;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"inviteeAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem inviteeAward
		{
			get { return _inviteeAward; }
			set { _inviteeAward = value; }
		}
		/// <summary>
		/// Int identifier kept as received; zero is the default and is not written.
		/// </summary>
		private int _wxModelId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wxModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wxModelId
		{
			get { return _wxModelId; }
			set { _wxModelId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
