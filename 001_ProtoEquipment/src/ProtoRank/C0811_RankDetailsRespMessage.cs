/*
 * Response carrying one page of rank details: the rank id, a list of RankDetailItem rows, and the
 * current and maximum page numbers. Each row is written as its own length-prefixed tag-2 entry in
 * list order, and readers get the rows back in that same order.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0811_RankDetailsRespMessage")]
	public class C0811_RankDetailsRespMessage : global::ProtoBuf.IExtensible
	{
		public C0811_RankDetailsRespMessage() {}

		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// Getter-only list. An empty page writes no tag-2 entries and reads back as an empty list,
		/// not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RankDetailItem> _items = new global::System.Collections.Generic.List<RankDetailItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RankDetailItem> items
		{
			get { return _items; }
		}
		private int _curPage = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPage
		{
			get { return _curPage; }
			set { _curPage = value; }
		}
		/// <summary>
		/// curPage and maxPage are independent ints, and nothing in this class enforces curPage
		/// &lt;= maxPage. For example, a reply with curPage 6 and maxPage 5 reads back exactly as
		/// it was sent.
		/// </summary>
		private int _maxPage = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPage
		{
			get { return _maxPage; }
			set { _maxPage = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
