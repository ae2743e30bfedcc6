using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketRedPacketItem")]
	public class MarketRedPacketItem : global::ProtoBuf.IExtensible
	{
		public MarketRedPacketItem() {}


		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// Null if field 3 is missing, so read the price fields only after a null check.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _price;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem price
		{
			get { return _price; }
			set { _price = value; }
		}
		/// <summary>
		/// 0 is the default and is not sent, so a maximum of 0 and an absent maximum read back the
		/// same.
		/// </summary>
		private int _maxBuyTimes = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxBuyTimes
		{
			get { return _maxBuyTimes; }
			set { _maxBuyTimes = value; }
		}
		/// <summary>
		/// Not bounded by maxBuyTimes here; for example, currentBuyTimes 5 with maxBuyTimes 3
		/// deserializes as it is.
		/// </summary>
		private int _currentBuyTimes = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currentBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentBuyTimes
		{
			get { return _currentBuyTimes; }
			set { _currentBuyTimes = value; }
		}
		private string _btName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"btName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string btName
		{
			get { return _btName; }
			set { _btName = value; }
		}
		private ProtoCharge.ChargeRequestCodeItem _chargeCode;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chargeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCharge.ChargeRequestCodeItem chargeCode
		{
			get { return _chargeCode; }
			set { _chargeCode = value; }
		}
		/// <summary>
		/// Empty when not sent. After reading, an empty string and a missing field cannot be told
		/// apart.
		/// </summary>
		private string _confirmTips = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"confirmTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string confirmTips
		{
			get { return _confirmTips; }
			set { _confirmTips = value; }
		}
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Holds fields this class does not declare; it is created only when protobuf-net asks with
		/// createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
