/*
 * Summary of one train item and the element type of the list response: a name, a level, an icon
 * number and an id. Each member is optional, and protobuf-net skips any member equal to its
 * default of an empty string or 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoTrain
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrainBaseItem")]
	public class TrainBaseItem : global::ProtoBuf.IExtensible
	{
		public TrainBaseItem() {}

		/// <summary>
		/// The name is written as length-prefixed UTF-8 under tag 1. If it is set to null, the
		/// serializer skips it and the reader sees the empty default.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private int _id = default(int);
		/// <summary>
		/// The id comes last here at tag 4, while the detail request uses tag 1. Each message keeps
		/// its own tag numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
