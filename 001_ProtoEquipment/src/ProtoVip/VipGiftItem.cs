/*
 * Describes a VIP gift: a reward item from ProtoGoodsCommon and two integer prices, priceOriginal
 * and price. VipLevelItem uses it as its gift member.
 */
using System;
using System.Collections.Generic;
namespace ProtoVip
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipGiftItem")]
	public class VipGiftItem : global::ProtoBuf.IExtensible
	{
		public VipGiftItem() {}

		/// <summary>
		/// Null when absent. The reward is written as a nested message only when it is set.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _reward;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private int _priceOriginal = default(int);
		/// <summary>
		/// The two prices are independent varint fields, and the class does not compute one from
		/// the other. A price of 0 is left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"priceOriginal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int priceOriginal
		{
			get { return _priceOriginal; }
			set { _priceOriginal = value; }
		}
		private int _price = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
