/*
 * Empty request paired by number with C0853_AuctionMyselfRespMessage; having no fields, it
 * serializes to zero bytes.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0853_AuctionMyselfReqMessage")]
	public class C0853_AuctionMyselfReqMessage : global::ProtoBuf.IExtensible
	{
		public C0853_AuctionMyselfReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
