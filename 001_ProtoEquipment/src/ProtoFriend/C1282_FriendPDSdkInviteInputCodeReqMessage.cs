/*
 * Request carrying one optional string inviteCode under tag 1, serialized by protobuf-net.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1282_FriendPDSdkInviteInputCodeReqMessage")]
	public class C1282_FriendPDSdkInviteInputCodeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1282_FriendPDSdkInviteInputCodeReqMessage() {}

		/// <summary>
		/// Initialized to string.Empty; an empty code equals the DefaultValue of "" and is not
		/// written, so the receiver cannot tell an empty code from a missing one.
		/// </summary>
		private string _inviteCode = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteCode
		{
			get { return _inviteCode; }
			set { _inviteCode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
