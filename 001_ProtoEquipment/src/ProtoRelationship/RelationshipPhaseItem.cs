/*
 * Carries one phase record made of two strings (color, name) and three varint integers (level,
 * rangeB, rangeA) under tags 1 to 5. protobuf-net fills it through the property setters and writes
 * it through the getters.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationshipPhaseItem")]
	public class RelationshipPhaseItem : global::ProtoBuf.IExtensible
	{
		public RelationshipPhaseItem() {}

		/// <summary>
		/// An empty color is the default and is omitted on write, so an absent tag and an empty
		/// color decode the same.
		/// </summary>
		private string _color = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string color
		{
			get { return _color; }
			set { _color = value; }
		}
		/// <summary>
		/// A level of 0 is not written; a level of 5 is sent as 10 05.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// The tags, not the names, fix order and identity: rangeB is tag 4 (key 0x20) and rangeA
		/// is tag 5 (key 0x28). Exchanging their tag numbers would swap the values a peer reads.
		/// </summary>
		private int _rangeB = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rangeB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rangeB
		{
			get { return _rangeB; }
			set { _rangeB = value; }
		}
		private int _rangeA = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rangeA", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rangeA
		{
			get { return _rangeA; }
			set { _rangeA = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
