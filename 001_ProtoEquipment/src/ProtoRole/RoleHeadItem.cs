/*
 * Element contract for the head list response: icon at tag 1 as a varint, have at tag 2 as a bool,
 * info at tag 3 as a string. Each is omitted at its default, so a decoded item shows 0, false or
 * empty for anything the sender left out.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleHeadItem")]
	public class RoleHeadItem : global::ProtoBuf.IExtensible
	{
		public RoleHeadItem() {}

		private int _icon = default(int);
		/// <summary>
		/// icon = 5 encodes as 08 05.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private bool _have = default(bool);
		/// <summary>
		/// Tag 2 varint 0 or 1; only true is written, as 10 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"have", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool have
		{
			get { return _have; }
			set { _have = value; }
		}
		private string _info = "";
		/// <summary>
		/// Tag 3, key 0x1A, length-prefixed UTF-8; the empty default is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
