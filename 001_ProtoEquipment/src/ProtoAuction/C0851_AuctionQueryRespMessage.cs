/*
 * Answers an auction query with one page of AuctionQueryItem entries, paging state, a success flag
 * and failureInfo text. Tags run 1 to 8 in alphabetical field order. item is the only repeated
 * field; the rest are single optional values. The 0851 in the class name matches
 * ProtoAuction.C0851_AuctionQueryResp = 851.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0851_AuctionQueryRespMessage")]
	public class C0851_AuctionQueryRespMessage : global::ProtoBuf.IExtensible
	{
		public C0851_AuctionQueryRespMessage() {}

		/// <summary>
		/// curPage and maxPage are plain varint ints. At 0 neither is written, so a page numbered 0
		/// looks the same on the wire as an unset one.
		/// </summary>
		private int _curPage;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPage
		{
			get { return _curPage; }
			set { _curPage = value; }
		}

		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		/// <summary>
		/// false is the DefaultValue, so hasNext and success are written only when true; a reader
		/// that gets no tag 3 sees false.
		/// </summary>
		private bool _hasNext;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hasNext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasNext
		{
			get { return _hasNext; }
			set { _hasNext = value; }
		}

		/// <summary>
		/// Repeated tag 4: each AuctionQueryItem is written as its own length-delimited record.
		/// Reading appends to this list, so a reused instance keeps its earlier entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAuction.AuctionQueryItem> _item = new global::System.Collections.Generic.List<global::ProtoAuction.AuctionQueryItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAuction.AuctionQueryItem> item
		{
			get { return _item; }
		}

		private int _maxPage;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPage
		{
			get { return _maxPage; }
			set { _maxPage = value; }
		}

		/// <summary>
		/// pageContext and searchKey are opaque strings to this class; it stores them as given,
		/// without checks.
		/// </summary>
		private string _pageContext = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pageContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pageContext
		{
			get { return _pageContext; }
			set { _pageContext = value; }
		}

		private string _searchKey = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"searchKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string searchKey
		{
			get { return _searchKey; }
			set { _searchKey = value; }
		}

		/// <summary>
		/// success sits at tag 8 and failureInfo at tag 2; nothing in this class ties one value to
		/// the other.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
