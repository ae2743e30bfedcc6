/*
 * Protobuf-net contract with no declared fields. It serializes to an empty message, and any tags
 * that arrive anyway are kept in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1904_ChildSpeedUpQueryReqMessage")]
	public class C1904_ChildSpeedUpQueryReqMessage : global::ProtoBuf.IExtensible
	{
		public C1904_ChildSpeedUpQueryReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
