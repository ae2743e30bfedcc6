/*
 * Notification holding a text content (tag 1), an integer giftIcon (tag 2) and a nested SenderItem
 * message (tag 3), serialized by protobuf-net. Scalar fields start at string.Empty and 0, and are
 * omitted on write while they still equal those defaults.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1216_FriendSendGiftNotifyMessage")]
	public class C1216_FriendSendGiftNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1216_FriendSendGiftNotifyMessage() {}

		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private int _giftIcon;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftIcon
		{
			get { return _giftIcon; }
			set { _giftIcon = value; }
		}

		/// <summary>
		/// The default of a class type is null, so sender stays null unless the caller sets it or
		/// tag 3 arrives; code reading a received notification must check it before use.
		/// </summary>
		private global::ProtoFriend.SenderItem _sender = default(global::ProtoFriend.SenderItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFriend.SenderItem sender
		{
			get { return _sender; }
			set { _sender = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
