/*
 * Response listing recommended gifts. It has a single repeated tag holding RecommendGiftItem
 * entries, each written length-prefixed in list order.
 */
using System;
using System.Collections.Generic;
namespace ProtoRecommend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0995_RecommendPanelRespMessage")]
	public class C0995_RecommendPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0995_RecommendPanelRespMessage() {}

		/// <summary>
		/// Getter-only list. An empty panel writes no bytes for it and reads back as an empty list
		/// rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RecommendGiftItem> _giftList = new global::System.Collections.Generic.List<RecommendGiftItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"giftList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RecommendGiftItem> giftList
		{
			get { return _giftList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
