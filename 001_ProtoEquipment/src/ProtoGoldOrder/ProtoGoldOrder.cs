namespace ProtoGoldOrder
{
	/// <summary>
	/// Command numbers of the GoldOrder messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGoldOrder")]
	public enum ProtoGoldOrder
	{
		C1630_GoldOrderPanelRespMessage = 1630,
		C1631_GoldOrderRewardListRespMessage = 1631,
		C1632_GoldOrderRewardRespMessage = 1632,
		C1633_GoldOrderLookRewardRespMessage = 1633,
		C1634_GoldOrderUpgradePanelRespMessage = 1634,
		C1635_GoldOrderUpgradeRespMessage = 1635,
		C1636_GoldOrderUpLevelPanelRespMessage = 1636,
		C1637_GoldOrderUpLevelRespMessage = 1637,
		C1638_GoldOrderQuestPanelRespMessage = 1638,
		C1639_GoldOrderQuestRespMessage = 1639,
		C1640_GoldOrderQuestGiftRespMessage = 1640,
	}
}
