namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildItem")]
	public class ChildItem : global::ProtoBuf.IExtensible
	{
		public ChildItem() {}

		private global::ProtoLife.MineLevelItem _attributeItem = default(global::ProtoLife.MineLevelItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attributeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoLife.MineLevelItem attributeItem
		{
			get { return _attributeItem; }
			set { _attributeItem = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsEquipmentItem> _equipmentItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsEquipmentItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equipmentItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsEquipmentItem> equipmentItems
		{
			get { return _equipmentItems; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoPuzzle.PuzzleStrengthenAttrItem> _equipmentRates = new global::System.Collections.Generic.List<global::ProtoPuzzle.PuzzleStrengthenAttrItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"equipmentRates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoPuzzle.PuzzleStrengthenAttrItem> equipmentRates
		{
			get { return _equipmentRates; }
		}

		private readonly global::System.Collections.Generic.List<int> _shapeIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"shapeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> shapeIds
		{
			get { return _shapeIds; }
		}

		private int _skillItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
