/*
 * Holds one protobuf-net message with thirteen optional fields: a nested MarketBaseItem, a nested
 * goods item, a repeated list of GroupBuyDiscountItem, integer counters and rates, and two text
 * fields. A serializer fills the message through the public setters and the get-only list, and
 * writes it back by tag number. The class has no logic of its own, so every rule for the message
 * is set by the field attributes. Fields still at their declared defaults are not written, and
 * fields from a peer that this class does not declare are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2846_GroupBuyDetailRespMessage")]
	public class C2846_GroupBuyDetailRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The deserializer creates each instance through this parameterless constructor and then
		/// assigns the fields.
		/// </summary>
		public C2846_GroupBuyDetailRespMessage() {}
		
		private MarketBaseItem _baseItem;
		/// <summary>
		/// Tag 1 identifies this field on the wire, and renumbering it would make peers that still
		/// use tag 1 read or drop the wrong data. Null is the default and is not written, and a
		/// reader that gets no tag 1 leaves the field null, so code must check for null before
		/// using it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so on a read protobuf-net appends each tag 2
		/// entry to this same instance in wire order. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GroupBuyDiscountItem> _discounts = new global::System.Collections.Generic.List<GroupBuyDiscountItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"discounts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GroupBuyDiscountItem> discounts
		{
			get { return _discounts; }
		}
  
		private int _curJoinNum = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so 150 takes two bytes and any negative
		/// value takes ten. A value of 0 matches the DefaultValue and is not sent, so a reader
		/// cannot tell 0 from absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curJoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curJoinNum
		{
			get { return _curJoinNum; }
			set { _curJoinNum = value; }
		}

  
		private int _curDisount = default(int);
		/// <summary>
		/// Encoded like tag 3, and a zero value is skipped in the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curDisount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curDisount
		{
			get { return _curDisount; }
			set { _curDisount = value; }
		}

		/// <summary>
		/// An empty string equals the default and is not written, and a reader that receives no tag
		/// 5 keeps string.Empty.
		/// </summary>
		private string _rules = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rules
		{
			get { return _rules; }
			set { _rules = value; }
		}
  
		private ProtoGoodsCommon.GoodsBaseNumItem _goods;
		/// <summary>
		/// Same null rule as baseItem: the field is omitted when null and stays null when tag 6 is
		/// absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsBaseNumItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
  
		private int _price = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

  
		private int _giftCouponRate = default(int);
		/// <summary>
		/// Both rates at tags 8 and 9 are stored as sent, and this class does no range check on
		/// them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"giftCouponRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftCouponRate
		{
			get { return _giftCouponRate; }
			set { _giftCouponRate = value; }
		}

  
		private int _usableCouponRate = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usableCouponRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usableCouponRate
		{
			get { return _usableCouponRate; }
			set { _usableCouponRate = value; }
		}

  
		private int _buyTimesLimt = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buyTimesLimt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buyTimesLimt
		{
			get { return _buyTimesLimt; }
			set { _buyTimesLimt = value; }
		}

		/// <summary>
		/// Starts as string.Empty and is skipped on the wire while it stays empty.
		/// </summary>
		private string _buyTimesRule = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"buyTimesRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buyTimesRule
		{
			get { return _buyTimesRule; }
			set { _buyTimesRule = value; }
		}
  
		private int _secToSell = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"secToSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int secToSell
		{
			get { return _secToSell; }
			set { _secToSell = value; }
		}

		private int _couponTotal = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"couponTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int couponTotal
		{
			get { return _couponTotal; }
			set { _couponTotal = value; }
		}
		/// <summary>
		/// Store for tags this class does not declare, created only when GetExtensionObject is
		/// called with createIfMissing true, so unknown data from a peer survives a read and a
		/// re-write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
