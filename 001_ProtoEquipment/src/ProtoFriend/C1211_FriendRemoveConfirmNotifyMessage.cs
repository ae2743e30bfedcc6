/*
 * Defines a protobuf-net message that pairs an integer at tag 1 with a string at tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1211_FriendRemoveConfirmNotifyMessage")]
	public class C1211_FriendRemoveConfirmNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1211_FriendRemoveConfirmNotifyMessage() {}

		private int _roleId;
		/// <summary>
		/// Typed as int, so it travels as a varint and is not wire-compatible with a string-typed
		/// roleId sent under the same tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private string _roleName = string.Empty;
		/// <summary>
		/// An empty name is not written, and a reader then gets "" rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps any unrecognised tags so they survive a read and rewrite.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
