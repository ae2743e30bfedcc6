/*
 * Defines a protobuf-net message that wraps a ProtoGoodsCommon.GoodsLiteItem (tag 1) with three
 * text fields: polishDesc, gemDesc and rateDesc (tags 2 to 4). It appears directly as goodsItem1
 * and goodsItem2 in C1341_EquipmentMakeFirstRespMessage, and nested inside MakeQualityGoodsItem.
 * The strings default to empty and are omitted when empty; the goods record defaults to null.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MakeGoodsItem")]
	public class MakeGoodsItem : global::ProtoBuf.IExtensible
	{
		public MakeGoodsItem() {}
		
		/// <summary>
		/// Null unless the sender included tag 1, so callers should check it before reading item
		/// data.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goodsItem = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// Never null on a new instance; an empty string is not written.
		/// </summary>
		private string _polishDesc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"polishDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string polishDesc
		{
			get { return _polishDesc; }
			set { _polishDesc = value; }
		}
		/// <summary>
		/// Empty by default and omitted when empty.
		/// </summary>
		private string _gemDesc = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gemDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gemDesc
		{
			get { return _gemDesc; }
			set { _gemDesc = value; }
		}
		/// <summary>
		/// Empty by default. It is a string, so any value arrives as text, not as a parsed number.
		/// </summary>
		private string _rateDesc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rateDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rateDesc
		{
			get { return _rateDesc; }
			set { _rateDesc = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
