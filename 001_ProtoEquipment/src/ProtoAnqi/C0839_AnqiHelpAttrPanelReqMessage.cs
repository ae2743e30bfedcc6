/*
 * Request with no fields. Its serialized body is empty; only unknown fields kept through the
 * extension object would add bytes.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0839_AnqiHelpAttrPanelReqMessage")]
	public class C0839_AnqiHelpAttrPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0839_AnqiHelpAttrPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
