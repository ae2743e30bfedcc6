/*
 * Returns friendRoleId as a varint int on tag 1 and an info string on tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1194_FriendMsdkRecvGiftRespMessage")]
	public class C1194_FriendMsdkRecvGiftRespMessage : global::ProtoBuf.IExtensible
	{
		public C1194_FriendMsdkRecvGiftRespMessage() {}

		/// <summary>
		/// A friendRoleId of 12345 encodes as 0x08 0xB9 0x60; 0 is omitted.
		/// </summary>
		private int _friendRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int friendRoleId
		{
			get { return _friendRoleId; }
			set { _friendRoleId = value; }
		}

		/// <summary>
		/// Free text that is not parsed here; an empty value is not sent and decodes to "".
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Stores undeclared tags so they survive a round trip; it stays null until
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
