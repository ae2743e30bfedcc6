/*
 * Sends two strings, friendRoleId on tag 1 and openId on tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1195_FriendMsdkSendGiftReqMessage")]
	public class C1195_FriendMsdkSendGiftReqMessage : global::ProtoBuf.IExtensible
	{
		public C1195_FriendMsdkSendGiftReqMessage() {}

		/// <summary>
		/// A string identifier, like the string friendRoleId in
		/// C1195_FriendMsdkSendGiftRespMessage, which sits on tag 2 there rather than tag 1.
		/// </summary>
		private string _friendRoleId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string friendRoleId
		{
			get { return _friendRoleId; }
			set { _friendRoleId = value; }
		}

		/// <summary>
		/// Length-prefixed under key 0x12, so an id of 4 ASCII characters takes 6 bytes including
		/// key and length.
		/// </summary>
		private string _openId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string openId
		{
			get { return _openId; }
			set { _openId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
