/*
 * Defines a protobuf-net message with no fields, so its body is empty except for any unknown
 * fields kept in the extension object and written back.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0585_ActivityBossHomeDetailReqMessage")]
	public class C0585_ActivityBossHomeDetailReqMessage : global::ProtoBuf.IExtensible
	{
		public C0585_ActivityBossHomeDetailReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
