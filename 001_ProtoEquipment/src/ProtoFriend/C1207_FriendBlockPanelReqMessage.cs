/*
 * Defines a protobuf-net message with no fields; apart from any kept unknown tags it serialises to
 * an empty body.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1207_FriendBlockPanelReqMessage")]
	public class C1207_FriendBlockPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1207_FriendBlockPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
