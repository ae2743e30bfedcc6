/*
 * Sends the full menu set as a repeated list of MenuItem entries at tag 1. Each entry is a nested
 * message carrying that menu's fields.
 */
using System;
using System.Collections.Generic;
namespace ProtoMenu
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0150_MenuListNotifyMessage")]
	public class C0150_MenuListNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0150_MenuListNotifyMessage() {}

		/// <summary>
		/// Decoding adds entries to this list, which has no setter. An empty list writes nothing
		/// and decodes as an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MenuItem> _menuItems = new global::System.Collections.Generic.List<MenuItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"menuItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MenuItem> menuItems
		{
			get { return _menuItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
