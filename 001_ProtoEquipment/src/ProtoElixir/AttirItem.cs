/*
 * Combines an AttriTypeValueItem from ProtoCommon, a GoodsBaseNumItem from ProtoGoodsCommon and an
 * int maxAttrValue under tags 1 to 3.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttirItem")]
	public class AttirItem : global::ProtoBuf.IExtensible
	{
		public AttirItem() {}

		/// <summary>
		/// Like goodsItem below, this starts as the default of its type and has no DefaultValue
		/// attribute. It changes only through the setter or a decoded tag-1 record.
		/// </summary>
		private global::ProtoCommon.AttriTypeValueItem _attriTypeValueItem = default(global::ProtoCommon.AttriTypeValueItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attriTypeValueItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.AttriTypeValueItem attriTypeValueItem
		{
			get { return _attriTypeValueItem; }
			set { _attriTypeValueItem = value; }
		}

		private global::ProtoGoodsCommon.GoodsBaseNumItem _goodsItem = default(global::ProtoGoodsCommon.GoodsBaseNumItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseNumItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private int _maxAttrValue;
		/// <summary>
		/// Stored as a varint under tag 3 and omitted at 0. Nothing in this class compares it with
		/// attriTypeValueItem.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxAttrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxAttrValue
		{
			get { return _maxAttrValue; }
			set { _maxAttrValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
