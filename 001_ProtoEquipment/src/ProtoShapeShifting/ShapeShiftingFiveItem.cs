/*
 * Describes one shape entry as a protobuf-net message with ten tagged fields: numeric ids and
 * flags, two strings, a nested ShapeItem and two repeated lists of skill and attribute records.
 * Scalars equal to their declared default (0, false, empty string, null) are omitted on write, so
 * an absent field and a default field decode the same. The list properties have no setter, so
 * callers supply entries by adding to the lists created here, and decoding fills those same lists.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingFiveItem")]
	public class ShapeShiftingFiveItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingFiveItem() {}

		private int _goId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}
		/// <summary>
		/// Encoded as a varint 0 or 1; false equals the default and is never written.
		/// </summary>
		private bool _active = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool active
		{
			get { return _active; }
			set { _active = value; }
		}
		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		/// <summary>
		/// The level travels as text rather than a number; an empty string is skipped on write, and
		/// an absent field decodes to the initializer's empty string.
		/// </summary>
		private string _level = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Stays null unless the incoming bytes carry tag 5, so readers must check for null before
		/// using its members.
		/// </summary>
		private ProtoCommon.ShapeItem _shapeItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}
		/// <summary>
		/// TwosComplement means a plain varint, so a negative angle takes ten bytes on the wire
		/// while a small positive one takes one.
		/// </summary>
		private int _angle = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int angle
		{
			get { return _angle; }
			set { _angle = value; }
		}
		/// <summary>
		/// Readonly, so the list instance is never replaced; each tag-7 element is appended to it,
		/// and merging into an existing object adds to any entries already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem> _shapeSkillItemList = new global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"shapeSkillItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem> shapeSkillItemList
		{
			get { return _shapeSkillItemList; }
		}
		/// <summary>
		/// Tag 8 attribute records; an empty list writes nothing, so the receiver cannot tell an
		/// empty list from an absent one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
