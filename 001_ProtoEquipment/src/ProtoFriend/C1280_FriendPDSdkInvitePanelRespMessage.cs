/*
 * Response combining a bool canInputCode, two strings inputCodeTip and inviteCode, and a repeated
 * list of PDSdkInviteItem, tagged 1 to 4 for protobuf-net. The scalar members are optional and
 * default to false or string.Empty, so a reader gets non-null strings and a non-null list even
 * from an empty payload unless a caller assigns null.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1280_FriendPDSdkInvitePanelRespMessage")]
	public class C1280_FriendPDSdkInvitePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1280_FriendPDSdkInvitePanelRespMessage() {}

		/// <summary>
		/// False equals the declared default, so it is left off the wire and an absent tag 1 reads
		/// back as false.
		/// </summary>
		private bool _canInputCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"canInputCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canInputCode
		{
			get { return _canInputCode; }
			set { _canInputCode = value; }
		}

		private string _inputCodeTip = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inputCodeTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inputCodeTip
		{
			get { return _inputCodeTip; }
			set { _inputCodeTip = value; }
		}

		private string _inviteCode = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteCode
		{
			get { return _inviteCode; }
			set { _inviteCode = value; }
		}

		/// <summary>
		/// Readonly with no setter: protobuf-net appends decoded PDSdkInviteItem entries into this
		/// list in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.PDSdkInviteItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.PDSdkInviteItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.PDSdkInviteItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
