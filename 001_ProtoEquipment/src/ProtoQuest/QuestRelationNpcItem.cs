/*
 * A protobuf-net message describing a related npc: a colour string, intimacy, icon, quality, name,
 * tribe id, a reachMaxTime flag and an id under tags 1 to 8. Ints are varints and strings are
 * length-prefixed UTF-8. Every field is optional, so values at zero, false or empty are absent
 * from the wire and reappear as defaults when read.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestRelationNpcItem")]
	public class QuestRelationNpcItem : global::ProtoBuf.IExtensible
	{
		public QuestRelationNpcItem() {}

		/// <summary>
		/// The colour is kept as free text with no format check, and an empty colour is not sent.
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
		/// An intimacy of 1000 is written as key byte 16, then the varint bytes 0xE8 0x07; zero is
		/// omitted.
		/// </summary>
		private int _intimacy = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"intimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int intimacy
		{
			get { return _intimacy; }
			set { _intimacy = value; }
		}
		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _tribeId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tribeId
		{
			get { return _tribeId; }
			set { _tribeId = value; }
		}
		/// <summary>
		/// A true flag is written as key byte 56, then 1; false is not written, so absence and
		/// false read the same.
		/// </summary>
		private bool _reachMaxTime = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reachMaxTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool reachMaxTime
		{
			get { return _reachMaxTime; }
			set { _reachMaxTime = value; }
		}
		/// <summary>
		/// The peer matches this field only through tag 8, so changing that number, or reusing 8
		/// for another field, breaks decoding of existing messages.
		/// </summary>
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
