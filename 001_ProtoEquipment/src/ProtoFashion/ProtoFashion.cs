namespace ProtoFashion
{
	/// <summary>
	/// Command numbers of the Fashion messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoFashion")]
	public enum ProtoFashion
	{
		C0610_FashionDataNotify = 610,
		C0611_FashionPanelResp = 611,
		C0612_FashionActivateResp = 612,
		C0613_FashionWearResp = 613,
		C0614_FashionLevelUpResp = 614,
		C0616_FashionExpiredNotify = 616,
	}
}
