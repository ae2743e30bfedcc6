/*
 * Defines a protobuf-net message with no fields, so its body is empty apart from any unknown
 * fields kept in the extension object.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4009_ZssxReceiveReqMessage")]
	public class C4009_ZssxReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C4009_ZssxReceiveReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
