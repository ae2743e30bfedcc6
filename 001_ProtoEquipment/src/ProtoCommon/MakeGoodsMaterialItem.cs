/*
 * Carries two lists of TokenTypeValueItem, tokens under tag 1 and goodses under tag 2, as the
 * material part of a MakeGoodsHintItem.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeGoodsMaterialItem")]
	public class MakeGoodsMaterialItem : global::ProtoBuf.IExtensible
	{
		public MakeGoodsMaterialItem() {}

		/// <summary>
		/// The list is created along with the object and the property has no setter, so
		/// protobuf-net fills it by adding each decoded element in place. Deserializing into an
		/// instance that already holds entries appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> _tokens = new global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"tokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> tokens
		{
			get { return _tokens; }
		}

		/// <summary>
		/// Works the same way as tokens: an empty list writes nothing, and each element goes out as
		/// its own length-prefixed tag-2 record.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> _goodses = new global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"goodses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.TokenTypeValueItem> goodses
		{
			get { return _goodses; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
