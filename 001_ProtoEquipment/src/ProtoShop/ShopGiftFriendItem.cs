/*
 * Describes one friend entry as a protobuf-net message with seven fields: roleId and name as
 * strings, and career, headIcon, level, relationType and sex as integers. Every field is optional,
 * so a reader sees 0 or an empty string for any field the sender omitted or left at its default.
 * Only the tag numbers 1 to 7 identify fields on the wire, so renumbering one breaks existing
 * peers.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopGiftFriendItem")]
	public class ShopGiftFriendItem : global::ProtoBuf.IExtensible
	{
		public ShopGiftFriendItem() {}

		/// <summary>
		/// roleId is text, not an integer, so comparisons against other role ids need the same
		/// string form.
		/// </summary>
		private string _roleId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// career, headIcon, relationType and sex are bare integers whose value sets are not
		/// defined in this type, and 0 cannot be told apart from unset.
		/// </summary>
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _headIcon = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _relationType = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"relationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relationType
		{
			get { return _relationType; }
			set { _relationType = value; }
		}
		private int _sex = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
