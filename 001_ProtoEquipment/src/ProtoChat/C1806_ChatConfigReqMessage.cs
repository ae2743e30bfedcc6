/*
 * Protobuf-net message with no declared fields; its serialized body is empty except for whatever
 * the extension store has kept.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1806_ChatConfigReqMessage")]
	public class C1806_ChatConfigReqMessage : global::ProtoBuf.IExtensible
	{
		public C1806_ChatConfigReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
