/*
 * Small nested message holding a quality, a name, a nested ShapeItem and a level as fields 1 to 4.
 * It shares quality, name and shapeItem with MountShapeItem but numbers them 1 to 3 rather than
 * 10, 11 and 17, so a body of one type cannot be read as the other.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MountTrainItem")]
	public class MountTrainItem : global::ProtoBuf.IExtensible
	{
		public MountTrainItem() {}

		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Starts null. A null shapeItem is left off the wire and reads back as null.
		/// </summary>
		private ProtoCommon.ShapeItem _shapeItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}
		private int _level = default(int);
		/// <summary>
		/// Level is field 4; zero is its default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
