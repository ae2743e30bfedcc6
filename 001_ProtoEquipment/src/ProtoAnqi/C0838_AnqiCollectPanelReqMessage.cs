/*
 * Field-less request that shares the C0838 prefix with C0838_AnqiCollectPanelRespMessage; its
 * encoded body is empty unless extension data is attached.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0838_AnqiCollectPanelReqMessage")]
	public class C0838_AnqiCollectPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0838_AnqiCollectPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
