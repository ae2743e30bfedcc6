/*
 * Declares no data fields, so an encoded instance is empty unless the extension object holds
 * unknown tags.
 */
namespace ProtoExpedition
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1872_ExpeditionResetReqMessage")]
	public class C1872_ExpeditionResetReqMessage : global::ProtoBuf.IExtensible
	{
		public C1872_ExpeditionResetReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
