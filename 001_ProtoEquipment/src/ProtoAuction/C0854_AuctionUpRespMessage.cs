/*
 * Reports the result of the C0854 request with failureInfo, a single AuctionMyselfItem and a
 * success flag, at tags 1 to 3.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0854_AuctionUpRespMessage")]
	public class C0854_AuctionUpRespMessage : global::ProtoBuf.IExtensible
	{
		public C0854_AuctionUpRespMessage() {}

		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		/// <summary>
		/// A nested message with no default. It stays null unless tag 2 is present, so a response
		/// carrying only success and failureInfo leaves it null.
		/// </summary>
		private global::ProtoAuction.AuctionMyselfItem _item = default(global::ProtoAuction.AuctionMyselfItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoAuction.AuctionMyselfItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		/// <summary>
		/// Only true is written; false and an absent field read back the same.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
