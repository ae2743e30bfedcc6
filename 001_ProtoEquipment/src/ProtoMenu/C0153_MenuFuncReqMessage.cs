/*
 * Carries a request for a menu's function: its menuId at tag 1 and an optional
 * ProtoCommon.PlatformTokenItem at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMenu
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0153_MenuFuncReqMessage")]
	public class C0153_MenuFuncReqMessage : global::ProtoBuf.IExtensible
	{
		public C0153_MenuFuncReqMessage() {}

		private int _menuId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int menuId
		{
			get { return _menuId; }
			set { _menuId = value; }
		}
		/// <summary>
		/// Stays null unless it is set, and protobuf-net skips a null member, so a request without
		/// the token carries only the menuId. When set, the token is written as a nested,
		/// length-prefixed message.
		/// </summary>
		private global::ProtoCommon.PlatformTokenItem _platTokenItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platTokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCommon.PlatformTokenItem platTokenItem
		{
			get { return _platTokenItem; }
			set { _platTokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
