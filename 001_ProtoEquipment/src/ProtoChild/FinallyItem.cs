/*
 * Bundles two ChildTravelAttributeItem entries and one GoodsLiteItem as a protobuf-net message
 * under tags 1 to 3. Each one is length-delimited on the wire, and any that is absent from the
 * input stays null, so readers check each before use.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinallyItem")]
	public class FinallyItem : global::ProtoBuf.IExtensible
	{
		public FinallyItem() {}

		private global::ProtoChild.ChildTravelAttributeItem _attributeItem = default(global::ProtoChild.ChildTravelAttributeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attributeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildTravelAttributeItem attributeItem
		{
			get { return _attributeItem; }
			set { _attributeItem = value; }
		}

		/// <summary>
		/// Has the same type as attributeItem and is told apart from it only by tag 2, so swapping
		/// the two tag numbers would swap their values on read.
		/// </summary>
		private global::ProtoChild.ChildTravelAttributeItem _conditionRateItem = default(global::ProtoChild.ChildTravelAttributeItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"conditionRateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildTravelAttributeItem conditionRateItem
		{
			get { return _conditionRateItem; }
			set { _conditionRateItem = value; }
		}

		/// <summary>
		/// Tag 3 with wire type 2 gives the key byte 0x1A.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _goodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
