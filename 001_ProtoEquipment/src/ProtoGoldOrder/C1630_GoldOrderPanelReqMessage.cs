/*
 * A field-less protobuf-net request numbered 1630, paired by number with
 * C1630_GoldOrderPanelRespMessage; it serializes to zero bytes and keeps unknown fields in its
 * extension object.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1630_GoldOrderPanelReqMessage")]
	public class C1630_GoldOrderPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1630_GoldOrderPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
