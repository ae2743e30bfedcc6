/*
 * Defines a protobuf-net message with no fields; its only state is the extension store, so a new
 * instance serialises to an empty body.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1201_FriendPanelReqMessage")]
	public class C1201_FriendPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1201_FriendPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
