/*
 * Request naming a shop, an item in it and a purchase count, as three varint fields tagged 1 to 3.
 * Each one is omitted when 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0474_ShopGiftInfoReqMessage")]
	public class C0474_ShopGiftInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0474_ShopGiftInfoReqMessage() {}

		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}
		private int _itemId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// A signed int with no range check here, so zero and negative values encode and decode
		/// unchanged; zero is simply left off the wire.
		/// </summary>
		private int _buyNumber = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buyNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buyNumber
		{
			get { return _buyNumber; }
			set { _buyNumber = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
