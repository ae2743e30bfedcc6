/*
 * Request with no fields: it serializes to zero bytes and serves only as a signal, though unknown
 * fields received still land in the extension object.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1215_FriendGiftPanelReqMessage")]
	public class C1215_FriendGiftPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1215_FriendGiftPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
