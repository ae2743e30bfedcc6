/*
 * Defines a protobuf-net message holding one optional string at tag 1, plus an extension store
 * that keeps fields with unrecognised tags across a read and rewrite.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1196_FriendPlayFriendsReqMessage")]
	public class C1196_FriendPlayFriendsReqMessage : global::ProtoBuf.IExtensible
	{
		public C1196_FriendPlayFriendsReqMessage() {}

		private string _accessToken = string.Empty;
		/// <summary>
		/// Starts empty, and the DefaultValue of "" lets protobuf-net leave the field off the wire
		/// while it stays empty, so a receiver reads "" rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string accessToken
		{
			get { return _accessToken; }
			set { _accessToken = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
