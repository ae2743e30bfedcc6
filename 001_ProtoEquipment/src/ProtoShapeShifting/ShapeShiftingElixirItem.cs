/*
 * Describes one shape-shifting elixir as a protobuf-net contract, combining scalar fields with a
 * list of ElixirCondItem conditions and two optional nested items. It is the element type of the
 * lists in C2959_ShapeShiftingElixirChangeNotifyMessage and ShapeShiftingElixirLookItem, and it is
 * the nested item of the reset response. Nested items start null, lists start empty, and scalars
 * at their defaults are skipped on the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingElixirItem")]
	public class ShapeShiftingElixirItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingElixirItem() {}

		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private string _elixirName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"elixirName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string elixirName
		{
			get { return _elixirName; }
			set { _elixirName = value; }
		}
		private int _level = default(int);
		/// <summary>
		/// level is an int here, while ElixirDataItem.level is a float. Nothing keeps level at or
		/// below maxLevel.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _maxLevel = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		private int _elixirId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"elixirId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elixirId
		{
			get { return _elixirId; }
			set { _elixirId = value; }
		}
		private int _active = default(int);
		/// <summary>
		/// active is an int, not a bool, and no range is enforced, so any int value round-trips. A
		/// value of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int active
		{
			get { return _active; }
			set { _active = value; }
		}
		private readonly global::System.Collections.Generic.List<global::ProtoShapeShifting.ElixirCondItem> _condItems = new global::System.Collections.Generic.List<global::ProtoShapeShifting.ElixirCondItem>();
		/// <summary>
		/// Each ElixirCondItem is written as its own length-prefixed entry under field 9, and
		/// reading appends to the existing list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name=@"condItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoShapeShifting.ElixirCondItem> condItems
		{
			get { return _condItems; }
		}
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _liteItems;
		/// <summary>
		/// liteItems and upgradeItem default to null, are omitted when null, and stay null when
		/// their field is absent. Callers must check both before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"liteItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem liteItems
		{
			get { return _liteItems; }
			set { _liteItems = value; }
		}
		private ElixirUpgradeItem _upgradeItem;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ElixirUpgradeItem upgradeItem
		{
			get { return _upgradeItem; }
			set { _upgradeItem = value; }
		}
		private int _suitId = default(int);
		/// <summary>
		/// suitId is a plain int, and nothing in this class checks it against any
		/// ShapeShiftingElixirSuitItem.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"suitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int suitId
		{
			get { return _suitId; }
			set { _suitId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
