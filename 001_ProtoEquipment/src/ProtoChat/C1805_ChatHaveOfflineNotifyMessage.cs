/*
 * Declares a protobuf-net message that has no fields, so sending it carries no data beyond any
 * unknown fields held by its extension store.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1805_ChatHaveOfflineNotifyMessage")]
	public class C1805_ChatHaveOfflineNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1805_ChatHaveOfflineNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
