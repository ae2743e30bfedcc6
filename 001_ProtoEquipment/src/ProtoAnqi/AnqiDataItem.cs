/*
 * Describes one entry of the anqiDataItems list in C0820_AnqiDataRespMessage: id, name and type,
 * scores, slot values, quality, star, flags, and nested cast, upgrade and shape data, plus a list
 * of AnqiGoodsAccItem entries. The seventeen members map to protobuf fields 1 to 17 in the order
 * they appear. Those numbers, not the member names, decide how bytes are matched on decode.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnqiDataItem")]
	public class AnqiDataItem : global::ProtoBuf.IExtensible
	{
		public AnqiDataItem() {}

		/// <summary>
		/// The list exists from construction, so it is empty rather than null when field 1 is
		/// missing, and the serializer fills it in place through the getter.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAnqi.AnqiGoodsAccItem> _anqiGoodsAccItem = new global::System.Collections.Generic.List<global::ProtoAnqi.AnqiGoodsAccItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"anqiGoodsAccItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAnqi.AnqiGoodsAccItem> anqiGoodsAccItem
		{
			get { return _anqiGoodsAccItem; }
		}

		/// <summary>
		/// C0821_AnqiUpgradeReqMessage and C0837_AnqiMixAccReqMessage each have an int of the same
		/// name as field 1, so the tag byte differs: 16 here, from (2 &lt;&lt; 3) | 0, against 8
		/// there.
		/// </summary>
		private int _anqiId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"anqiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int anqiId
		{
			get { return _anqiId; }
			set { _anqiId = value; }
		}

		private string _anqiName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"anqiName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string anqiName
		{
			get { return _anqiName; }
			set { _anqiName = value; }
		}

		private int _anqiType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"anqiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int anqiType
		{
			get { return _anqiType; }
			set { _anqiType = value; }
		}

		/// <summary>
		/// battleScore and skillBattleScore at field 15 are separate ints; nothing in this class
		/// derives one from the other or keeps them in step.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// AnqiCastDataItem is a class, so this starts as null and stays null when field 6 is
		/// absent; code reading cast values must check it first.
		/// </summary>
		private global::ProtoAnqi.AnqiCastDataItem _castDataItem = default(global::ProtoAnqi.AnqiCastDataItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"castDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoAnqi.AnqiCastDataItem castDataItem
		{
			get { return _castDataItem; }
			set { _castDataItem = value; }
		}

		/// <summary>
		/// coreSlot at field 7 and normalSlot at field 12 are independent ints with default zero,
		/// so a zero in either is never written and cannot be told apart from a missing field.
		/// </summary>
		private int _coreSlot;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"coreSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int coreSlot
		{
			get { return _coreSlot; }
			set { _coreSlot = value; }
		}

		/// <summary>
		/// Nested value under field 8, left at its type's default when the message omits it.
		/// </summary>
		private global::ProtoAnqi.AnqiUpgradeDataItem _dataItem = default(global::ProtoAnqi.AnqiUpgradeDataItem);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoAnqi.AnqiUpgradeDataItem dataItem
		{
			get { return _dataItem; }
			set { _dataItem = value; }
		}

		private int _effectId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// Like wear at field 17, this flag is written only when true, since false is its declared
		/// default.
		/// </summary>
		private bool _initiative;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"initiative", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool initiative
		{
			get { return _initiative; }
			set { _initiative = value; }
		}

		private int _normalSlot;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"normalSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int normalSlot
		{
			get { return _normalSlot; }
			set { _normalSlot = value; }
		}

		private int _quality;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		/// <summary>
		/// ShapeItem value under field 14, the same type used for bossShape in
		/// C1940_AncientWorldPanelRespMessage.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private int _skillBattleScore;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"skillBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillBattleScore
		{
			get { return _skillBattleScore; }
			set { _skillBattleScore = value; }
		}

		/// <summary>
		/// Fields 16 and above need a two-byte tag: star is tagged (16 &lt;&lt; 3) | 0 = 128,
		/// written as 0x80 0x01, one byte more than fields 1 to 15.
		/// </summary>
		private int _star;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		private bool _wear;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"wear", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool wear
		{
			get { return _wear; }
			set { _wear = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
