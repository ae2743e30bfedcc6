namespace ProtoLottery
{
	/// <summary>
	/// Command numbers of the Lottery messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoLottery")]
	public enum ProtoLottery
	{
		C0935_LotteryPanelResp = 935,
		C0936_LotteryDoneResp = 936,
		C0937_LotteryRuleResp = 937,
		C0938_LotteryRewardResp = 938,
		C0939_LotteryPrepareResp = 939,
	}
}
