/*
 * Response to 1633 with two repeated GoodsBaseItem lists, goldItem under tag 1 and normalItem
 * under tag 2, and no scalar fields.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1633_GoldOrderLookRewardRespMessage")]
	public class C1633_GoldOrderLookRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1633_GoldOrderLookRewardRespMessage() {}

		/// <summary>
		/// Getter-only list filled in place by protobuf-net, with each element a separate tag-1
		/// entry, so three items mean three entries; reading into a reused instance adds to what it
		/// holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _goldItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"goldItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> goldItem
		{
			get { return _goldItem; }
		}

		/// <summary>
		/// Kept apart from goldItem only by its tag; swapping tags 1 and 2 would move items between
		/// the lists on decoding.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _normalItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"normalItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> normalItem
		{
			get { return _normalItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
