/*
 * Response to the gift-info request: a token record, a list of goods, a list of friend records,
 * and buyNumber, itemId and shopId. These three ids use tags 4 to 6 here but 1 to 3 in the
 * request, so decoding one message as the other would map the fields wrongly. token stays null
 * when absent, and goods and friends are filled in place.
 */
using System;
using System.Collections.Generic;
namespace ProtoShop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0474_ShopGiftInfoRespMessage")]
	public class C0474_ShopGiftInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0474_ShopGiftInfoRespMessage() {}

		/// <summary>
		/// Null unless tag 1 is present; check before reading its members.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem token
		{
			get { return _token; }
			set { _token = value; }
		}
		/// <summary>
		/// Each tag-2 element is appended in encoded order; an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _goods = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> goods
		{
			get { return _goods; }
		}
		/// <summary>
		/// One ShopGiftFriendItem per friend record, appended as decoded; no duplicate check is
		/// made.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShopGiftFriendItem> _friends = new global::System.Collections.Generic.List<ShopGiftFriendItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShopGiftFriendItem> friends
		{
			get { return _friends; }
		}
		private int _buyNumber = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buyNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buyNumber
		{
			get { return _buyNumber; }
			set { _buyNumber = value; }
		}
		private int _itemId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
