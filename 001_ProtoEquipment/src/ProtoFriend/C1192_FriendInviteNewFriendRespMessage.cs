/*
 * Returns one string, inviteTime, on tag 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1192_FriendInviteNewFriendRespMessage")]
	public class C1192_FriendInviteNewFriendRespMessage : global::ProtoBuf.IExtensible
	{
		public C1192_FriendInviteNewFriendRespMessage() {}

		/// <summary>
		/// Kept as text with no parsing here; after decoding, an empty string cannot be told apart
		/// from a missing field, so "" has to be treated as no value.
		/// </summary>
		private string _inviteTime = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviteTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteTime
		{
			get { return _inviteTime; }
			set { _inviteTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
