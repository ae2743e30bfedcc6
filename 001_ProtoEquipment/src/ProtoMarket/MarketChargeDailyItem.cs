using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketChargeDailyItem")]
	public class MarketChargeDailyItem : global::ProtoBuf.IExtensible
	{
		public MarketChargeDailyItem() {}

		/// <summary>
		/// Zero is the declared default, so a cashValue of 0 is never put on the wire, and a
		/// receiver cannot tell an explicit 0 from a missing field.
		/// </summary>
		private int _cashValue = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cashValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cashValue
		{
			get { return _cashValue; }
			set { _cashValue = value; }
		}
		private string _giftName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string giftName
		{
			get { return _giftName; }
			set { _giftName = value; }
		}
		private string _btName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"btName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string btName
		{
			get { return _btName; }
			set { _btName = value; }
		}
		/// <summary>
		/// Null until set or read from field 4; the nested message is written length-prefixed after
		/// the tag byte (4&lt;&lt;3)|2 = 34.
		/// </summary>
		private ProtoCharge.ChargeRequestCodeItem _chargeCode;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chargeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCharge.ChargeRequestCodeItem chargeCode
		{
			get { return _chargeCode; }
			set { _chargeCode = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Same TokenAndGoodsItem type used by other market messages; left null when field 6 is
		/// missing.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _reward;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		/// <summary>
		/// Declared after reward but numbered 7. The order of declaration in the class does not
		/// matter; only the number ties the member to the payload.
		/// </summary>
		private int _comb = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"comb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int comb
		{
			get { return _comb; }
			set { _comb = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
