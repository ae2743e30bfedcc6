/*
 * Describes one mount shape as a nested protobuf message: ids, levels, times, an activation flag,
 * display text, a score, and nested goods, attribute and shape messages across seventeen fields.
 * Scalars and strings are optional with zero, false or empty defaults that are not written. The
 * three lists have no setter and are filled by appending on read, and the two single nested
 * messages start null. Instances appear in the items list of the shape panel response.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MountShapeItem")]
	public class MountShapeItem : global::ProtoBuf.IExtensible
	{
		public MountShapeItem() {}

		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _activateLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activateLevel
		{
			get { return _activateLevel; }
			set { _activateLevel = value; }
		}
		/// <summary>
		/// expiredTime and the next field are separate 32-bit ints sent as varints. A zero is not
		/// written, so zero and unset read the same. The code does not link the two values; any
		/// relation between them comes from the sender.
		/// </summary>
		private int _expiredTime = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expiredTime
		{
			get { return _expiredTime; }
			set { _expiredTime = value; }
		}
		private int _expiredTimeClientTick = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expiredTimeClientTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expiredTimeClientTick
		{
			get { return _expiredTimeClientTick; }
			set { _expiredTimeClientTick = value; }
		}
		/// <summary>
		/// Field 5 with default false: only a true value reaches the wire.
		/// </summary>
		private bool _activate = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool activate
		{
			get { return _activate; }
			set { _activate = value; }
		}
		/// <summary>
		/// Repeated ints on field 6, not marked packed, so each element carries its own key. For
		/// example, ids 1, 2 and 3 take six bytes: one key byte and one value byte each.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _dependIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(6, Name=@"dependIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> dependIds
		{
			get { return _dependIds; }
		}
		/// <summary>
		/// Nested GoodsLiteItem with a null default. It is written only when set, so readers
		/// null-check it.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goodsItem;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// Repeated nested messages on field 8. Despite the singular name this is a list; it is
		/// appended to on read and left empty when the field is absent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _tryGoodsItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"tryGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> tryGoodsItem
		{
			get { return _tryGoodsItem; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		/// <summary>
		/// name and intro default to the empty string and are written as length-prefixed UTF-8. An
		/// empty value is not written.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		/// <summary>
		/// Repeated AttriTypeValueItem entries on field 13. The getter hands out the live list, so
		/// callers that add to it change what is serialized next.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attributeItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(13, Name=@"attributeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attributeItems
		{
			get { return _attributeItems; }
		}
		private int _transitStage = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"transitStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int transitStage
		{
			get { return _transitStage; }
			set { _transitStage = value; }
		}
		private string _intro = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string intro
		{
			get { return _intro; }
			set { _intro = value; }
		}
		/// <summary>
		/// wayToGet is field 16, the first tag whose key needs two bytes (16 &lt;&lt; 3 = 128, past
		/// the one-byte varint limit of 127). shapeItem at 17 needs two bytes as well.
		/// </summary>
		private int _wayToGet = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"wayToGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wayToGet
		{
			get { return _wayToGet; }
			set { _wayToGet = value; }
		}
		/// <summary>
		/// Nested ShapeItem that stays null until it is set or read from the wire, like goodsItem.
		/// </summary>
		private ProtoCommon.ShapeItem _shapeItem;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		/// <summary>
		/// Keeps fields this contract lacks, so an item read from a newer sender can be written
		/// back with them intact.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
