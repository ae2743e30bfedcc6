/*
 * Defines a message contract with no fields, so an instance serializes to zero bytes; protobuf-net
 * keeps any fields it receives in the extension object.
 */
namespace ProtoArtifact
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0763_ArtifactOpenUIRespMessage")]
	public class C0763_ArtifactOpenUIRespMessage : global::ProtoBuf.IExtensible
	{
		public C0763_ArtifactOpenUIRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
