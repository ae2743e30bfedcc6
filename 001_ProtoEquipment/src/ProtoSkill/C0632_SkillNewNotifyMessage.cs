/*
 * Carries seven optional fields of one skill entry under tags 1 to 7 for protobuf-net. Each field
 * starts at its default ("", 0 or false). A value equal to that default is left off the wire, so a
 * reader can't tell an unset field from one set to its default. Tags the reader does not know are
 * kept in the extension object, so re-serializing the message still writes them.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0632_SkillNewNotifyMessage")]
	public class C0632_SkillNewNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0632_SkillNewNotifyMessage() {}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _index = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a small positive index takes one
		/// byte and any negative index takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private bool _guide = default(bool);
		/// <summary>
		/// Written as a varint 0 or 1; with false as the default, only a true value reaches the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool guide
		{
			get { return _guide; }
			set { _guide = value; }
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
		private string _type = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
