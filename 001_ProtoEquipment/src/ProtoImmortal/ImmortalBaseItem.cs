/*
 * Message with 13 optional fields on tags 1 to 13. Ints go out as varints, y as a fixed four-byte
 * float, name and detail as strings, two ShapeItem values as nested messages, and qualifiedItems
 * as a repeated nested message. Tags 1 to 12 follow the alphabetical order of the field names, and
 * id was placed after them on tag 13. Because fields are matched by number, moving id to keep the
 * order would break existing encoded data.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalBaseItem")]
	public class ImmortalBaseItem : global::ProtoBuf.IExtensible
	{
		public ImmortalBaseItem() {}

		/// <summary>
		/// angle is an int written as a varint; negative angles are legal here but cost ten bytes
		/// each.
		/// </summary>
		private int _angle;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		private int _battleRoleLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleRoleLevel
		{
			get { return _battleRoleLevel; }
			set { _battleRoleLevel = value; }
		}

		private string _detail = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private int _goId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// mutateShapeItem and shapeItem on tag 10 have the same ShapeItem type but separate tags,
		/// so each is written or omitted on its own.
		/// </summary>
		private global::ProtoCommon.ShapeItem _mutateShapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mutateShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem mutateShapeItem
		{
			get { return _mutateShapeItem; }
			set { _mutateShapeItem = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Readonly repeated field that is never null; entries are appended in wire order, and the
		/// same type is reused in ImmortalItem.qualifiedItems on a different tag (6).
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalQualifiedItem> _qualifiedItems = new global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalQualifiedItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"qualifiedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalQualifiedItem> qualifiedItems
		{
			get { return _qualifiedItems; }
		}

		private int _quality;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// y is a four-byte fixed float, unlike angle, which is a varint int; 0f matches the
		/// default and is omitted.
		/// </summary>
		private float _y;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		/// <summary>
		/// id is an int here, while instanceId in ImmortalItem is a string; the two are separate
		/// kinds of identifier.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Keeps unknown tags, so that fields added by a newer layout are not lost when this object
		/// is written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
