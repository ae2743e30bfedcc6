/*
 * Request with no fields of its own, serializing to an empty payload; only extension data picked
 * up from the wire, if any, is carried back out.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1280_FriendPDSdkInvitePanelReqMessage")]
	public class C1280_FriendPDSdkInvitePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1280_FriendPDSdkInvitePanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
