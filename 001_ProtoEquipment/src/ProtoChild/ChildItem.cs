/*
 * Groups an attribute message, a ChildSkillItem and three repeated lists into one protobuf-net
 * contract with tags 1 to 5. The two single nested members start as null and are skipped while
 * null. The lists start empty, are get-only, and gain elements as they are decoded.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildItem")]
	public class ChildItem : global::ProtoBuf.IExtensible
	{
		public ChildItem() {}

		private global::ProtoChild.ChildAttributeItem _attributeItem = default(global::ProtoChild.ChildAttributeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attributeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildAttributeItem attributeItem
		{
			get { return _attributeItem; }
			set { _attributeItem = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _equipmentItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equipmentItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> equipmentItems
		{
			get { return _equipmentItems; }
		}

		/// <summary>
		/// This class does not tie equipmentRates to equipmentItems by index or count; the two are
		/// encoded as separate repeated fields, 2 and 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.EquipmentRateItem> _equipmentRates = new global::System.Collections.Generic.List<global::ProtoChild.EquipmentRateItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"equipmentRates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.EquipmentRateItem> equipmentRates
		{
			get { return _equipmentRates; }
		}

		private readonly global::System.Collections.Generic.List<int> _shapeIds = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// The list is not packed, so each int gets its own tag: [3, 7] is written as 20 03 20 07,
		/// with tag byte 0x20 (field 4 as a varint) before every element.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"shapeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> shapeIds
		{
			get { return _shapeIds; }
		}

		/// <summary>
		/// When this member is null, tag 5 is absent from the output, and a reader decoding such
		/// data also gets null.
		/// </summary>
		private global::ProtoChild.ChildSkillItem _skillItem = default(global::ProtoChild.ChildSkillItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildSkillItem skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
