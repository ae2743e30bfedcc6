/*
 * Request message with no declared fields, so it encodes to zero bytes unless extensionObject
 * holds unknown fields.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0771_GradeReqMessage")]
	public class C0771_GradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0771_GradeReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
