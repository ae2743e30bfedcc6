/*
 * Defines a protobuf-net response contract made of two repeated fields, a list of per-attribute
 * ranges and a list of consume entries, plus the nested attribute type they use. Neither list has
 * a setter, so deserialization and callers both work by adding to the existing lists. The declared
 * tags start at 2, and tag numbers, not member order, are what the peer must match.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0542_EquipmentPolishInfoRespMessage")]
	public class C0542_EquipmentPolishInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0542_EquipmentPolishInfoRespMessage() {}
		
		/// <summary>
		/// Each EquipmentPolishAttributeItem is written as a separate length-delimited record with
		/// key byte 0x12 (tag 2, wire type 2), in list order; an empty list writes nothing and
		/// decodes back as an empty list, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EquipmentPolishAttributeItem> _attributeItems = new global::System.Collections.Generic.List<EquipmentPolishAttributeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"attributeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<EquipmentPolishAttributeItem> attributeItems
		{
			get { return _attributeItems; }
		}
	  
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem> _consumeItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"consumeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem> consumeItem
		{
			get { return _consumeItem; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
			/// <summary>
			/// One attribute entry made of three varint integers under tags 1 to 3; nothing in this
			/// class relates minValue to maxValue, so any ordering between them is left to the code
			/// that fills or reads the entry.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentPolishAttributeItem")]
	public class EquipmentPolishAttributeItem : global::ProtoBuf.IExtensible
	{
		public EquipmentPolishAttributeItem() {}
		
		private int _attributeType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attributeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attributeType
		{
			get { return _attributeType; }
			set { _attributeType = value; }
		}
		private int _minValue = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minValue
		{
			get { return _minValue; }
			set { _minValue = value; }
		}
		private int _maxValue = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
