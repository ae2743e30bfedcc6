/*
 * Protobuf-net contract that declares no fields, so an instance encodes to zero bytes. Any tags
 * received anyway are stored in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1905_ChildSpeedUpReqMessage")]
	public class C1905_ChildSpeedUpReqMessage : global::ProtoBuf.IExtensible
	{
		public C1905_ChildSpeedUpReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
