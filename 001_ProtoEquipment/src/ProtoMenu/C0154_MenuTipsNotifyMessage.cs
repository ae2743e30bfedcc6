/*
 * Carries tip text for one menu: menuId at tag 1 and tips at tag 2. Both are optional, so a reader
 * gets 0 and "" for any field that was not sent.
 */
using System;
using System.Collections.Generic;
namespace ProtoMenu
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0154_MenuTipsNotifyMessage")]
	public class C0154_MenuTipsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0154_MenuTipsNotifyMessage() {}

		private int _menuId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int menuId
		{
			get { return _menuId; }
			set { _menuId = value; }
		}
		/// <summary>
		/// An empty tips string is not written, so clearing a tip and sending no tip produce
		/// identical bodies on the wire.
		/// </summary>
		private string _tips = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
