/*
 * Carries only a menuId at tag 1, with no other menu fields. A menuId of 0 is not written, so a
 * reader of an empty body gets 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoMenu
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0152_MenuRemoveNotifyMessage")]
	public class C0152_MenuRemoveNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0152_MenuRemoveNotifyMessage() {}

		/// <summary>
		/// Uses the same int name and tag number as MenuItem.menuId.
		/// </summary>
		private int _menuId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int menuId
		{
			get { return _menuId; }
			set { _menuId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
