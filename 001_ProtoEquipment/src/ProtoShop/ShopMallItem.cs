/*
 * Describes one entry in the mall list as a protobuf-net message: an entry type, the role level at
 * which it opens, the shop id, a display name and a hint type, tagged 1 to 5. Each field falls
 * back to 0 or an empty string when absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopMallItem")]
	public class ShopMallItem : global::ProtoBuf.IExtensible
	{
		public ShopMallItem() {}

		private int _entryType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int entryType
		{
			get { return _entryType; }
			set { _entryType = value; }
		}
		/// <summary>
		/// No comparison with any role's level happens here. An openRoleLevel of 0 is omitted on
		/// write and reads back as 0.
		/// </summary>
		private int _openRoleLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openRoleLevel
		{
			get { return _openRoleLevel; }
			set { _openRoleLevel = value; }
		}
		/// <summary>
		/// An int, the same type as the shopId fields in the shop refresh and gift-info requests.
		/// </summary>
		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}
		private string _shopName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string shopName
		{
			get { return _shopName; }
			set { _shopName = value; }
		}
		/// <summary>
		/// A bare integer hint code, with no enum here; 0 is the default and is not written.
		/// </summary>
		private int _hintType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hintType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hintType
		{
			get { return _hintType; }
			set { _hintType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
