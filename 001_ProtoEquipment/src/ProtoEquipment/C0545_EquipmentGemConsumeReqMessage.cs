/*
 * Defines a protobuf-net request message with no fields of its own, so an instance encodes to zero
 * bytes; any fields received are kept in the extension object.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0545_EquipmentGemConsumeReqMessage")]
	public class C0545_EquipmentGemConsumeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0545_EquipmentGemConsumeReqMessage() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
