/*
 * Describes one role entry with six optional fields: id, name, level, career, index id and head
 * icon. It is the element type of the role lists in the marriage panel and add replies. Every
 * member is a plain scalar, so the item is fully described by these fields plus any unknown ones
 * kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarryBaseRoleItem")]
	public class MarryBaseRoleItem : global::ProtoBuf.IExtensible
	{
		public MarryBaseRoleItem() {}

		/// <summary>
		/// 0 equals the default and is omitted. An entry whose fields are all defaults still
		/// appears as its own element when it sits inside a list, encoded as a tag with zero
		/// length.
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
		/// Initialized to empty, so a name missing from the data reads back as an empty string
		/// rather than null.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private int _roleLevel = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		/// <summary>
		/// Stored as a raw int, not an enum, so any number decodes without error. Mapping it to a
		/// meaning is left to the reader.
		/// </summary>
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		/// <summary>
		/// A plain integer with no range check here. Like every other field it uses TwosComplement,
		/// so negative values are legal but cost ten bytes.
		/// </summary>
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// Kept as an integer, unlike the string iconId in ring items. Code that shows icons from
		/// both types must handle the two forms.
		/// </summary>
		private int _headIcon = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
