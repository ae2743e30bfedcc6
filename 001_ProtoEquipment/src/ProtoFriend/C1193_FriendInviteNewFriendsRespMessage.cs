/*
 * Answers the multi-invite request with inviteTime as a string on tag 1, marketId as an int on tag
 * 2, a newFriends list of ProtoCommon.InviteNewFriendItem on tag 3 and wxModelId as an int on tag
 * 4. marketId sits on tag 2 here but on tag 3 in C1192_FriendInviteNewFriendReqMessage, while
 * wxModelId is tag 4 in both.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1193_FriendInviteNewFriendsRespMessage")]
	public class C1193_FriendInviteNewFriendsRespMessage : global::ProtoBuf.IExtensible
	{
		public C1193_FriendInviteNewFriendsRespMessage() {}

		private string _inviteTime = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviteTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteTime
		{
			get { return _inviteTime; }
			set { _inviteTime = value; }
		}

		/// <summary>
		/// A value of 7 encodes as 0x10 0x07; 0 is omitted and reads back as 0.
		/// </summary>
		private int _marketId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		/// <summary>
		/// Getter only; decoded entries are appended in arrival order, and an empty list adds no
		/// bytes to the message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.InviteNewFriendItem> _newFriends = new global::System.Collections.Generic.List<global::ProtoCommon.InviteNewFriendItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"newFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.InviteNewFriendItem> newFriends
		{
			get { return _newFriends; }
		}

		private int _wxModelId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wxModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
