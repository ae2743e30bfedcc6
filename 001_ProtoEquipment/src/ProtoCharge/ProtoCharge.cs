namespace ProtoCharge
{
	/// <summary>
	/// Command numbers of the Charge messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoCharge")]
	public enum ProtoCharge
	{
		C2801_ChargeMoneyListRespMessage = 2801,
		C2802_ChargeFastRechargeRespMessage = 2802,
		C2803_ChargeCallbackRespMessage = 2803,
		C2804_ChargeRefreshTokenNotifyMessage = 2804,
		C2805_ChargePrepBuyGoodsRespMessage = 2805,
		C2905_MarketConsumeRespMessage = 2905,
	}
}
