/*
 * Groups goods and tokens in one protobuf-net message: field 1 is a list of GoodsBaseNumItem and
 * field 2 is a list of TokenTypeValueItem. Both lists are getter-only and filled in place on
 * decode, so they are never null.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenAndGoodsItem")]
	public class TokenAndGoodsItem : global::ProtoBuf.IExtensible
	{
		public TokenAndGoodsItem() {}

		/// <summary>
		/// Each element is written as its own length-prefixed entry under field 1, in list order.
		/// An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseNumItem> _goodses = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseNumItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"goodses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseNumItem> goodses
		{
			get { return _goodses; }
		}

		/// <summary>
		/// Decoding appends to this same list, so reusing an instance for a second decode keeps the
		/// earlier tokens.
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
