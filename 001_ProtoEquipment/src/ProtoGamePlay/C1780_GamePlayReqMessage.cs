/*
 * Request of the 1780 pair with no fields. It encodes to zero bytes apart from any tags kept in
 * its extension store.
 */
namespace ProtoGamePlay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1780_GamePlayReqMessage")]
	public class C1780_GamePlayReqMessage : global::ProtoBuf.IExtensible
	{
		public C1780_GamePlayReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
