/*
 * Requests invites for several targets with two strings: accessToken on tag 1 and exceptSopenIds
 * on tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1193_FriendInviteNewFriendsReqMessage")]
	public class C1193_FriendInviteNewFriendsReqMessage : global::ProtoBuf.IExtensible
	{
		public C1193_FriendInviteNewFriendsReqMessage() {}

		/// <summary>
		/// Uses the same tag and type as accessToken in C1192_FriendInviteNewFriendReqMessage.
		/// </summary>
		private string _accessToken = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string accessToken
		{
			get { return _accessToken; }
			set { _accessToken = value; }
		}

		/// <summary>
		/// This is one string, not a repeated field, so the caller has to pack any multi-value
		/// content into it; this class applies no format.
		/// </summary>
		private string _exceptSopenIds = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exceptSopenIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string exceptSopenIds
		{
			get { return _exceptSopenIds; }
			set { _exceptSopenIds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
