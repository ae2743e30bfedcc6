/*
 * Pairs one goods item with a list of attribute type/value items, as two protobuf fields.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpgradeGoodsItem")]
	public class UpgradeGoodsItem : global::ProtoBuf.IExtensible
	{
		public UpgradeGoodsItem() {}

		private global::ProtoGoodsCommon.GoodsLiteItem _goodsLiteItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		/// <summary>
		/// This stays null when tag 1 is absent, so callers must check it before they read its
		/// members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goodsLiteItem
		{
			get { return _goodsLiteItem; }
			set { _goodsLiteItem = value; }
		}

		/// <summary>
		/// The list has no setter; the serializer adds each decoded attribute item to it, and an
		/// empty list writes no tag-2 entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _items = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
