/*
 * Packs the upgrade state of one shape into a protobuf-net message: current and maximum upgrade
 * level, progress with its maximum, a level limit, a goods record, a detail string and two
 * attribute lists. The current attributes are ShapeShiftingFiveAttrItem records, while
 * nextAttrItem holds the shared AttriTypeValueItem, so the two lists carry different record types.
 * Defaults (0, 0f, empty string, null) are omitted on write, and the lists start empty here and
 * are filled in place by decoding.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingUpgradeItem")]
	public class ShapeShiftingUpgradeItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingUpgradeItem() {}

		private int _upgradeLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeLevel
		{
			get { return _upgradeLevel; }
			set { _upgradeLevel = value; }
		}
		/// <summary>
		/// FixedSize writes the float as four bytes, unlike the varint ints around it. progress is
		/// a float while progressMax is an int, so comparing them converts progressMax to float.
		/// </summary>
		private float _progress = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		private int _upgradeMaxLevel = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upgradeMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeMaxLevel
		{
			get { return _upgradeMaxLevel; }
			set { _upgradeMaxLevel = value; }
		}
		private int _verveLevelLimit = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"verveLevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int verveLevelLimit
		{
			get { return _verveLevelLimit; }
			set { _verveLevelLimit = value; }
		}
		/// <summary>
		/// Null unless tag 5 is present; check before use.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goods;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
		private int _progressMax = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressMax
		{
			get { return _progressMax; }
			set { _progressMax = value; }
		}
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		/// <summary>
		/// Each decoded tag-8 element is appended in encoded order; no ordering or uniqueness is
		/// enforced.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingFiveAttrItem> _attrItem = new global::System.Collections.Generic.List<ShapeShiftingFiveAttrItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingFiveAttrItem> attrItem
		{
			get { return _attrItem; }
		}
		/// <summary>
		/// Separate from attrItem, so the two lists can differ in length, and no pairing by index
		/// is enforced here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _nextAttrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(9, Name=@"nextAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> nextAttrItem
		{
			get { return _nextAttrItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
