/*
 * Defines a protobuf-net message made of four parts: an item summary (tag 1), a repeated list of
 * attribute entries (tag 2), a combined token-and-item record (tag 3) and an integer maxQuality
 * (tag 4). The nested types come from ProtoGoodsCommon and ProtoCommon and travel as embedded
 * messages. Readers should allow for null on the nested objects and for an empty list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0576_EquipmentUpgradePanelRespMessage")]
	public class C0576_EquipmentUpgradePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0576_EquipmentUpgradePanelRespMessage() {}
		
		/// <summary>
		/// Null until assigned; a null value is skipped on write, so after a read it stays null if
		/// the sender left it out.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goodsLiteItem = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goodsLiteItem
		{
			get { return _goodsLiteItem; }
			set { _goodsLiteItem = value; }
		}
		/// <summary>
		/// The list is readonly and created with the object, so it is never null. During
		/// deserialization, protobuf-net adds each tag-2 entry to this same instance, in wire
		/// order. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItems
		{
			// There is no setter, so callers fill the message by adding to the returned list
			// rather than replacing it.
			get { return _attrItems; }
		}
  
		/// <summary>
		/// Like tag 1, this stays null when absent, and null is not serialized.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsLiteItem = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenAndGoodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoodsLiteItem
		{
			get { return _tokenAndGoodsLiteItem; }
			set { _tokenAndGoodsLiteItem = value; }
		}
		/// <summary>
		/// Zero is the declared default and is not written, so a missing value reads as 0.
		/// </summary>
		private int _maxQuality = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxQuality
		{
			get { return _maxQuality; }
			set { _maxQuality = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
