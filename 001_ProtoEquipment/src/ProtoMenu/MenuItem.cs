/*
 * Describes one menu entry as thirteen optional fields at tags 1 to 13: eight ints for ids,
 * counts, status, priority and level, one string menuName, and four bools. It is the element of
 * the full list message and the payload of the single update message. Every field has a
 * DefaultValue, so an entry with all zeros, false and "" serialises to an empty body.
 */
using System;
using System.Collections.Generic;
namespace ProtoMenu
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MenuItem")]
	public class MenuItem : global::ProtoBuf.IExtensible
	{
		public MenuItem() {}

		/// <summary>
		/// The remove, tips and function-request messages each carry an int of the same name at tag
		/// 1.
		/// </summary>
		private int _menuId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int menuId
		{
			get { return _menuId; }
			set { _menuId = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// An empty menuName is not written and reads back as "", never null.
		/// </summary>
		private string _menuName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"menuName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string menuName
		{
			get { return _menuName; }
			set { _menuName = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		/// <summary>
		/// activeTimes is a signed int. Values from 1 to 127 take one byte after the key, and 0 is
		/// omitted entirely.
		/// </summary>
		private int _activeTimes = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activeTimes
		{
			get { return _activeTimes; }
			set { _activeTimes = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Bools use DataFormat.Default and travel as a one-byte varint. A true value costs two
		/// bytes with its key, and false is skipped because it equals the default.
		/// </summary>
		private bool _foldShow = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"foldShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool foldShow
		{
			get { return _foldShow; }
			set { _foldShow = value; }
		}
		private bool _uploadPlatInfo = default(bool);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"uploadPlatInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool uploadPlatInfo
		{
			get { return _uploadPlatInfo; }
			set { _uploadPlatInfo = value; }
		}
		private bool _popup = default(bool);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"popup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool popup
		{
			get { return _popup; }
			set { _popup = value; }
		}
		/// <summary>
		/// A negative priority takes ten bytes on the wire, while 1 to 127 take one byte plus the
		/// key.
		/// </summary>
		private int _priority = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int priority
		{
			get { return _priority; }
			set { _priority = value; }
		}
		/// <summary>
		/// superiorMenuId is an int like menuId. Its default of 0 is not written, so an entry with
		/// superiorMenuId set to 0 cannot be told apart from one that never set it.
		/// </summary>
		private int _superiorMenuId = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"superiorMenuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int superiorMenuId
		{
			get { return _superiorMenuId; }
			set { _superiorMenuId = value; }
		}
		private int _menuLevel = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"menuLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int menuLevel
		{
			get { return _menuLevel; }
			set { _menuLevel = value; }
		}

		/// <summary>
		/// Tag 13 is the highest in use, so a new field needs tag 14 or above. Reusing a number
		/// would make readers of this class decode the new data as showUnlockUI or another member.
		/// </summary>
		private bool _showUnlockUI = default(bool);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"showUnlockUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool showUnlockUI
		{
			get { return _showUnlockUI; }
			set { _showUnlockUI = value; }
		}
		/// <summary>
		/// Fields with unknown tags, such as a tag 14 from a newer sender, are buffered here and
		/// written back out if the entry is serialised again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
