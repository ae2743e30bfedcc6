using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketMonthCardItem")]
	public class MarketMonthCardItem : global::ProtoBuf.IExtensible
	{
		public MarketMonthCardItem() {}

		private int _cardStatus = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cardStatus
		{
			get { return _cardStatus; }
			set { _cardStatus = value; }
		}
		private ProtoCharge.ChargeRequestCodeItem _chargeCode;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chargeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCharge.ChargeRequestCodeItem chargeCode
		{
			get { return _chargeCode; }
			set { _chargeCode = value; }
		}
		/// <summary>
		/// A remainDays of 0 is omitted on write, so 0 and a missing field look the same to the
		/// reader.
		/// </summary>
		private int _remainDays = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remainDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainDays
		{
			get { return _remainDays; }
			set { _remainDays = value; }
		}
		private string _moneyTips = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"moneyTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string moneyTips
		{
			get { return _moneyTips; }
			set { _moneyTips = value; }
		}
		/// <summary>
		/// Readonly and created with the object, so it is never null. Each element is written as
		/// its own length-prefixed field-5 entry, so an empty list writes nothing. protobuf-net
		/// appends elements on read, so deserializing into an instance that already has items adds
		/// to them instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketMonthCardWelfareItem> _welfareList = new global::System.Collections.Generic.List<MarketMonthCardWelfareItem>();
		/// <summary>
		/// Carries no IsRequired or DefaultValue, unlike the scalar members; a repeated field has
		/// no single default to omit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"welfareList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketMonthCardWelfareItem> welfareList
		{
			get { return _welfareList; }
		}
		private string _titleImage = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"titleImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string titleImage
		{
			get { return _titleImage; }
			set { _titleImage = value; }
		}
		private string _cardImage = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cardImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cardImage
		{
			get { return _cardImage; }
			set { _cardImage = value; }
		}
		/// <summary>
		/// Keep the member name exactly as spelled here, because the Name in the attribute is the
		/// contract name for this member.
		/// </summary>
		private string _subscibeContextV2 = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"subscibeContextV2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string subscibeContextV2
		{
			get { return _subscibeContextV2; }
			set { _subscibeContextV2 = value; }
		}
		/// <summary>
		/// Numbered 9 though declared last; the wire order follows the numbers.
		/// </summary>
		private int _cardId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cardId
		{
			get { return _cardId; }
			set { _cardId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
