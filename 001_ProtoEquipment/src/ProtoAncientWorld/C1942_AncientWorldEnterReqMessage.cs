/*
 * Field-less request message; nothing is encoded for it unless extension data has been attached
 * through its IExtensible member.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1942_AncientWorldEnterReqMessage")]
	public class C1942_AncientWorldEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C1942_AncientWorldEnterReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
