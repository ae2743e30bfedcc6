/*
 * Describes one map UI marker as a protobuf message: an int type, two strings, an int position on
 * two axes and an int radius, under tags 1 to 6, all optional. Each member starts at zero or an
 * empty string, and any member still at that default is omitted when written. A freshly
 * constructed instance therefore serializes to nothing beyond any stored extension fields.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapUiDataItem")]
	public class MapUiDataItem : global::ProtoBuf.IExtensible
	{
		public MapUiDataItem() {}

		private int _type = default(int);
		/// <summary>
		/// Peers decode by this number, not by the name, so changing any tag here breaks
		/// compatibility with code that uses the existing numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _functionName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"functionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string functionName
		{
			get { return _functionName; }
			set { _functionName = value; }
		}
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private int _mapX = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}
		private int _mapZ = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}
		private int _radius = default(int);
		/// <summary>
		/// Nothing here checks that radius is non-negative; a negative value is accepted and costs
		/// ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int radius
		{
			get { return _radius; }
			set { _radius = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
