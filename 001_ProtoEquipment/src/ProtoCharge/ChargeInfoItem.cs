/*
 * Describes one charge entry as seven scalar fields plus a nested ChargeRequestCodeItem. It is
 * used both as the repeated element of the C2801 response list and as the single chargeItem of the
 * C2802 response. Every field is optional and defaults to 0, an empty string or null, none of
 * which is written.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChargeInfoItem")]
	public class ChargeInfoItem : global::ProtoBuf.IExtensible
	{
		public ChargeInfoItem() {}

		/// <summary>
		/// giveTokenType and giveTokenValue sit at tags 1 and 2 and are read independently; nothing
		/// here ties one to the other.
		/// </summary>
		private int _giveTokenType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giveTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giveTokenType
		{
			get { return _giveTokenType; }
			set { _giveTokenType = value; }
		}

		private int _giveTokenValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giveTokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giveTokenValue
		{
			get { return _giveTokenValue; }
			set { _giveTokenValue = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private int _itemNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemNum
		{
			get { return _itemNum; }
			set { _itemNum = value; }
		}

		/// <summary>
		/// TwosComplement varint; for example 6 encodes as 0x28 0x06, and 0 writes nothing.
		/// </summary>
		private int _money;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}

		/// <summary>
		/// productId also appears at tag 3 of the nested requestCode item and at tag 1 of
		/// ChargeItem; the copies are independent and nothing keeps them equal.
		/// </summary>
		private string _productId = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string productId
		{
			get { return _productId; }
			set { _productId = value; }
		}

		private int _rechargeGold;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rechargeGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rechargeGold
		{
			get { return _rechargeGold; }
			set { _rechargeGold = value; }
		}

		/// <summary>
		/// Tag 8, key byte 0x42; this nests the same ChargeRequestCodeItem type that the request
		/// messages send, so a received value can be assigned straight into a request's
		/// requestCode.
		/// </summary>
		private global::ProtoCharge.ChargeRequestCodeItem _requestCode = default(global::ProtoCharge.ChargeRequestCodeItem);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"requestCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeRequestCodeItem requestCode
		{
			get { return _requestCode; }
			set { _requestCode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
