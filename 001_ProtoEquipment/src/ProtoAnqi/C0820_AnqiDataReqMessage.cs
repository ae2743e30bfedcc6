/*
 * Field-less request message whose encoded body is empty unless extension data is attached; it
 * shares its C0820 prefix with C0820_AnqiDataRespMessage.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0820_AnqiDataReqMessage")]
	public class C0820_AnqiDataReqMessage : global::ProtoBuf.IExtensible
	{
		public C0820_AnqiDataReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
