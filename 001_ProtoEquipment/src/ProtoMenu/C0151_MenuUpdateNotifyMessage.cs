/*
 * Carries one MenuItem at tag 1, in the same shape as the entries of the full list message, so a
 * single item has the same fields as a list entry.
 */
using System;
using System.Collections.Generic;
namespace ProtoMenu
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0151_MenuUpdateNotifyMessage")]
	public class C0151_MenuUpdateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0151_MenuUpdateNotifyMessage() {}

		/// <summary>
		/// Null when tag 1 is missing, so readers must check it before use.
		/// </summary>
		private MenuItem _menuItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"menuItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MenuItem menuItem
		{
			get { return _menuItem; }
			set { _menuItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
