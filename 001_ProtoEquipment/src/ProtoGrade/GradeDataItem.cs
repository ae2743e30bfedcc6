/*
 * Protobuf-net message that mixes three repeated fields with four scalars. It carries attributes
 * in field 1, conditions in field 3 and goods with counts in field 4. battleScore, gradeId,
 * gradeName and maxGradeId sit in fields 2, 5, 6 and 7. The lists are getter-only, filled in place
 * on decode and never null. Scalars are skipped when they equal 0 or "". Unknown fields are kept
 * in extensionObject.
 */
namespace ProtoGrade
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GradeDataItem")]
	public class GradeDataItem : global::ProtoBuf.IExtensible
	{
		public GradeDataItem() {}

		/// <summary>
		/// Holds AttriTypeValueItem entries, the same element type as GoodsEquipmentGemItem.items,
		/// written one tagged entry each.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}

		/// <summary>
		/// Plain varint. A battleScore of 0 is not written, and an absent field reads back as 0.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// Holds GradeCondDataItem entries, unlike C0771_GradeRespMessage.condItem, which holds
		/// GradeCondItem.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGrade.GradeCondDataItem> _condItem = new global::System.Collections.Generic.List<global::ProtoGrade.GradeCondDataItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"condItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGrade.GradeCondDataItem> condItem
		{
			get { return _condItem; }
		}

		/// <summary>
		/// Reuses GoodsBaseNumItem, so each element may carry a null nested item. Decoding appends
		/// to this list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseNumItem> _goodsNumItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseNumItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"goodsNumItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseNumItem> goodsNumItem
		{
			get { return _goodsNumItem; }
		}

		private int _gradeId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gradeId
		{
			get { return _gradeId; }
			set { _gradeId = value; }
		}

		/// <summary>
		/// Starts as "", so a missing field 6 yields an empty name rather than null.
		/// </summary>
		private string _gradeName = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gradeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gradeName
		{
			get { return _gradeName; }
			set { _gradeName = value; }
		}

		/// <summary>
		/// maxGradeId is sent independently of gradeId; this class does not compare them.
		/// </summary>
		private int _maxGradeId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxGradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxGradeId
		{
			get { return _maxGradeId; }
			set { _maxGradeId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
