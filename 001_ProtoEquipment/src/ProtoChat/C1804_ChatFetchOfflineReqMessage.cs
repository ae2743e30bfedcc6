/*
 * Declares a protobuf-net message with no fields of its own, so it serializes to an empty body
 * apart from any unknown fields kept in the extension store.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1804_ChatFetchOfflineReqMessage")]
	public class C1804_ChatFetchOfflineReqMessage : global::ProtoBuf.IExtensible
	{
		public C1804_ChatFetchOfflineReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
