/*
 * Describes one reward as a protobuf-net message: an attribute entry, an extra text, a goods entry
 * and a list of text lines, under tags 1 to 4. The nested messages come back null when they are
 * absent from the input. The list is created with the object, so it exists even when nothing was
 * read and is filled in place on read.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildTravelRewardItem")]
	public class ChildTravelRewardItem : global::ProtoBuf.IExtensible
	{
		public ChildTravelRewardItem() {}

		private global::ProtoChild.ChildTravelAttributeItem _attributeItem = default(global::ProtoChild.ChildTravelAttributeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attributeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildTravelAttributeItem attributeItem
		{
			get { return _attributeItem; }
			set { _attributeItem = value; }
		}

		private string _extraText = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string extraText
		{
			get { return _extraText; }
			set { _extraText = value; }
		}

		private global::ProtoGoodsCommon.GoodsLiteItem _goodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		/// <summary>
		/// Has no setter, so protobuf-net adds each decoded line to this same list, and reading
		/// into an instance that already holds lines appends rather than replaces. Each string is
		/// sent as its own tag-4 entry, which keeps the order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _text = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(4, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> text
		{
			get { return _text; }
		}

		/// <summary>
		/// Keeps fields whose tags this class does not declare, so they are written back out
		/// unchanged on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
