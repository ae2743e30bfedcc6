/*
 * Asks for one auction entry by its string id at tag 1, the same kind of value as
 * AuctionQueryItem.id.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0852_AuctionBuyReqMessage")]
	public class C0852_AuctionBuyReqMessage : global::ProtoBuf.IExtensible
	{
		public C0852_AuctionBuyReqMessage() {}

		/// <summary>
		/// An empty id equals the DefaultValue and is not written, so the whole message then
		/// serializes to zero bytes.
		/// </summary>
		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
