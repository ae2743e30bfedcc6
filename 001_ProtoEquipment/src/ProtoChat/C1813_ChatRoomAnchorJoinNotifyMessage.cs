/*
 * Declares a protobuf-net message without fields, so its body is empty except for unknown fields
 * kept by the extension store.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1813_ChatRoomAnchorJoinNotifyMessage")]
	public class C1813_ChatRoomAnchorJoinNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1813_ChatRoomAnchorJoinNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
