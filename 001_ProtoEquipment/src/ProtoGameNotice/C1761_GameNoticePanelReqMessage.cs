/*
 * Declares no fields, so an encoded instance is zero bytes unless tags kept in its extension store
 * are written back out.
 */
namespace ProtoGameNotice
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1761_GameNoticePanelReqMessage")]
	public class C1761_GameNoticePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1761_GameNoticePanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
