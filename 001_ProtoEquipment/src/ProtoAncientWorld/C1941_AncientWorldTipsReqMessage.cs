/*
 * Request message with no fields of its own; its encoded body is empty unless extension data has
 * been attached through the IExtensible member.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1941_AncientWorldTipsReqMessage")]
	public class C1941_AncientWorldTipsReqMessage : global::ProtoBuf.IExtensible
	{
		public C1941_AncientWorldTipsReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
