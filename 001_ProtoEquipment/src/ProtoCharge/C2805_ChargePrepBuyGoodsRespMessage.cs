/*
 * Response carrying a nested ChargeItem (tag 1), five int fields (tags 2 to 6) and the
 * sdkUrlParams string (tag 7); command 2805 is in the ProtoCharge enum. All members are optional,
 * and zeros, empty strings and null are left off the wire.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2805_ChargePrepBuyGoodsRespMessage")]
	public class C2805_ChargePrepBuyGoodsRespMessage : global::ProtoBuf.IExtensible
	{
		public C2805_ChargePrepBuyGoodsRespMessage() {}

		/// <summary>
		/// ChargeItem holds only a productId, so this sub-message is at most one string.
		/// </summary>
		private global::ProtoCharge.ChargeItem _chargeItem = default(global::ProtoCharge.ChargeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chargeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeItem chargeItem
		{
			get { return _chargeItem; }
			set { _chargeItem = value; }
		}

		private int _goodsId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		/// <summary>
		/// Varint-encoded; for example 300 takes two bytes, 0xAC 0x02, after the key byte 0x18.
		/// </summary>
		private int _priceGold;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"priceGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int priceGold
		{
			get { return _priceGold; }
			set { _priceGold = value; }
		}

		/// <summary>
		/// Same name and type as ChargeRequestCodeItem.productType, but that one is at tag 1 and
		/// this one at tag 4; copying between them must go by name, not by tag.
		/// </summary>
		private int _productType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"productType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int productType
		{
			get { return _productType; }
			set { _productType = value; }
		}

		private int _roleCreateServerId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleCreateServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleCreateServerId
		{
			get { return _roleCreateServerId; }
			set { _roleCreateServerId = value; }
		}

		/// <summary>
		/// Zero is not written, so a reader sees 0 both when it was sent and when it was absent.
		/// </summary>
		private int _saveValue;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int saveValue
		{
			get { return _saveValue; }
			set { _saveValue = value; }
		}

		/// <summary>
		/// Tag 7, key byte 0x3A; the value is carried as an opaque string and nothing here parses
		/// it.
		/// </summary>
		private string _sdkUrlParams = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sdkUrlParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sdkUrlParams
		{
			get { return _sdkUrlParams; }
			set { _sdkUrlParams = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
