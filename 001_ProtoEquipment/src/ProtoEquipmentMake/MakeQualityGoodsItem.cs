/*
 * Defines a protobuf-net message that adds a text field, strengthenRateDesc (tag 2), and a
 * ProtoGoodsCommon.TokenAndGoodsItem, strengthenItems (tag 3), on top of a nested MakeGoodsItem
 * (tag 1). It is the item type of goodsItem1 and goodsItem2 in
 * C1343_EquipmentMakeQualityRespMessage.
 */
using System;
using ProtoBuf;
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MakeQualityGoodsItem")]
	public class MakeQualityGoodsItem : global::ProtoBuf.IExtensible
	{
		public MakeQualityGoodsItem() {}
		
		/// <summary>
		/// Null when the sender omits tag 1, so readers need this check before reaching its own
		/// goodsItem.
		/// </summary>
		private MakeGoodsItem _makeGoodsItem = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"makeGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MakeGoodsItem makeGoodsItem
		{
			get { return _makeGoodsItem; }
			set { _makeGoodsItem = value; }
		}
		/// <summary>
		/// Empty string by default, so it is never null, and it is not written when empty.
		/// </summary>
		private string _strengthenRateDesc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strengthenRateDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strengthenRateDesc
		{
			get { return _strengthenRateDesc; }
			set { _strengthenRateDesc = value; }
		}
		/// <summary>
		/// A single nested object, null when absent; null is skipped on write.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _strengthenItems = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strengthenItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem strengthenItems
		{
			get { return _strengthenItems; }
			set { _strengthenItems = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
