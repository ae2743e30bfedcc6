/*
 * Same layout as TokenAndGoodsItem, with goods in field 1 and tokens in field 2, but the goods
 * list holds GoodsLiteItem messages. The field numbers match, but the element layouts differ, so
 * bytes from one type do not read correctly as the other.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenAndGoodsLiteItem")]
	public class TokenAndGoodsLiteItem : global::ProtoBuf.IExtensible
	{
		public TokenAndGoodsLiteItem() {}

		/// <summary>
		/// GoodsLiteItem elements, one tagged entry each under field 1. Decoding adds to this
		/// existing list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsLiteItem> _goodses = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"goodses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsLiteItem> goodses
		{
			get { return _goodses; }
		}

		/// <summary>
		/// Repeated TokenTypeValueItem under field 2. When no tokens are sent, the list stays empty
		/// rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> _tokens = new global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"tokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> tokens
		{
			get { return _tokens; }
		}

		/// <summary>
		/// Keeps unknown fields for re-encoding.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
