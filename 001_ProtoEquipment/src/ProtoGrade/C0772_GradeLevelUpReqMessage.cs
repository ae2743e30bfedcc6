/*
 * Request message with no declared fields, so it encodes to zero bytes unless unknown fields were
 * kept in extensionObject.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0772_GradeLevelUpReqMessage")]
	public class C0772_GradeLevelUpReqMessage : global::ProtoBuf.IExtensible
	{
		public C0772_GradeLevelUpReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
