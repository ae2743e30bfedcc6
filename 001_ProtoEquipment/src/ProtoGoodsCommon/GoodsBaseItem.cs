/*
 * Groups six optional nested message parts of one goods entry, each of its own type, under tags 1
 * to 4, 6 and 7. Nothing here forces exactly one part to be set. Each stays null unless its tag
 * was sent, so any mix can arrive, including none at all. The class is reused by the list and item
 * fields of other messages.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsBaseItem")]
	public class GoodsBaseItem : global::ProtoBuf.IExtensible
	{
		public GoodsBaseItem() {}

		/// <summary>
		/// Every part starts null and has no DefaultValue attribute. Protobuf-net writes only the
		/// non-null ones, so a reader must test each part for null.
		/// </summary>
		private global::ProtoGoodsCommon.BabyEquipItem _babyEquipItem = default(global::ProtoGoodsCommon.BabyEquipItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"babyEquipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.BabyEquipItem babyEquipItem
		{
			get { return _babyEquipItem; }
			set { _babyEquipItem = value; }
		}

		private global::ProtoGoodsCommon.GoodsCommonItem _commonItem = default(global::ProtoGoodsCommon.GoodsCommonItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsCommonItem commonItem
		{
			get { return _commonItem; }
			set { _commonItem = value; }
		}

		private global::ProtoGoodsCommon.GoodsEquipmentItem _equipmentItem = default(global::ProtoGoodsCommon.GoodsEquipmentItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equipmentItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsEquipmentItem equipmentItem
		{
			get { return _equipmentItem; }
			set { _equipmentItem = value; }
		}

		private global::ProtoGoodsCommon.GoodsSkillBookItem _skillBookItem = default(global::ProtoGoodsCommon.GoodsSkillBookItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skillBookItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsSkillBookItem skillBookItem
		{
			get { return _skillBookItem; }
			set { _skillBookItem = value; }
		}

		/// <summary>
		/// Tag 6 follows tag 4 directly. Data a sender puts under tag 5 has no property here and is
		/// kept in the extension object.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsAccItem _accItem = default(global::ProtoGoodsCommon.GoodsAccItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"accItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsAccItem accItem
		{
			get { return _accItem; }
			set { _accItem = value; }
		}

		private global::ProtoGoodsCommon.GoodsFoodItem _foodItem = default(global::ProtoGoodsCommon.GoodsFoodItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"foodItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsFoodItem foodItem
		{
			get { return _foodItem; }
			set { _foodItem = value; }
		}

		/// <summary>
		/// Unknown tags land here so that decoding and re-encoding keep them. createIfMissing false
		/// returns null when there are none.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
