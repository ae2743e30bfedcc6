/*
 * Request with no declared fields. Its encoded body is empty unless extension fields were
 * attached, so only the message type carries meaning.
 */
namespace ProtoLucky
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1751_LuckyExecuteReqMessage")]
	public class C1751_LuckyExecuteReqMessage : global::ProtoBuf.IExtensible
	{
		public C1751_LuckyExecuteReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
