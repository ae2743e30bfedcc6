/*
 * Defines a protobuf-net message with no fields, so its serialized body is empty unless the
 * extension object holds unknown fields.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4012_ActivityCalendarReqMessage")]
	public class C4012_ActivityCalendarReqMessage : global::ProtoBuf.IExtensible
	{
		public C4012_ActivityCalendarReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
