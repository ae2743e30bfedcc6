/*
 * Describes one role in the master and apprentice data with nine optional fields on tags 1 to 9:
 * an id, a name, a level, a career, a head icon, a sex, an active time, a signature string and a
 * teacher level. Every field defaults to zero or the empty string, and such values are not
 * written. An item left entirely at its defaults therefore serializes to an empty body. Reading
 * fills only the tags present and leaves the rest at those defaults.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterApprenticeItem")]
	public class MasterApprenticeItem : global::ProtoBuf.IExtensible
	{
		public MasterApprenticeItem() {}

		/// <summary>
		/// The wire carries the tag number, not the Name given in ProtoMember. Renaming the C#
		/// property keeps compatibility, but changing the number 1 breaks decoding on the other
		/// side.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Name and signature use DataFormat.Default, which for strings means UTF-8 with a length
		/// prefix. A null assigned here is not written and reads back as "" because of the
		/// initializer.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _headIcon = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}
		private int _sex = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// A 32-bit int like the other numeric fields. A negative value still round-trips, but
		/// costs ten bytes as a varint.
		/// </summary>
		private int _activeTime = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"activeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activeTime
		{
			get { return _activeTime; }
			set { _activeTime = value; }
		}
		private string _signature = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
		/// <summary>
		/// A teacherLevel field also exists in MasterMoralityTitleItem, as tag 1 there. The two are
		/// separate fields in separate messages, and nothing in this class links them.
		/// </summary>
		private int _teacherLevel = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"teacherLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teacherLevel
		{
			get { return _teacherLevel; }
			set { _teacherLevel = value; }
		}

		/// <summary>
		/// Keeps any tag above 9, or any other undeclared tag, that arrives from the sender, so
		/// re-serializing the item doesn't drop it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
