/*
 * Declares a chat response message with no fields, so its serialized body is empty apart from any
 * unknown fields protobuf-net stores in the extension object.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1800_ChatVoiceParameterRespMessage")]
	public class C1800_ChatVoiceParameterRespMessage : global::ProtoBuf.IExtensible
	{
		public C1800_ChatVoiceParameterRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
