/*
 * Carries one string, friendRoleId, on tag 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1194_FriendMsdkRecvGiftReqMessage")]
	public class C1194_FriendMsdkRecvGiftReqMessage : global::ProtoBuf.IExtensible
	{
		public C1194_FriendMsdkRecvGiftReqMessage() {}

		/// <summary>
		/// A string here, while C1194_FriendMsdkRecvGiftRespMessage carries friendRoleId as an int
		/// on the same tag, so moving the value between the two needs a conversion.
		/// </summary>
		private string _friendRoleId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string friendRoleId
		{
			get { return _friendRoleId; }
			set { _friendRoleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
