/*
 * Declares no fields, so its encoded body is empty unless unknown fields read earlier were kept by
 * GetExtensionObject.
 */
namespace ProtoClientNetDelay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C3000_ClientNetDelayReqMessage")]
	public class C3000_ClientNetDelayReqMessage : global::ProtoBuf.IExtensible
	{
		public C3000_ClientNetDelayReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
