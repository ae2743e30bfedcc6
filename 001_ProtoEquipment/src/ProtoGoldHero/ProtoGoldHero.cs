namespace ProtoGoldHero
{
	/// <summary>
	/// Command numbers of the GoldHero messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGoldHero")]
	public enum ProtoGoldHero
	{
		C1600_GoldHeroPanelRespMessage = 1600,
		C1601_GoldHeroRoleNumRespMessage = 1601,
		C1602_GoldHeroQuestionNotifyMessage = 1602,
		C1603_GoldHeroAnswerNotifyMessage = 1603,
		C1604_GoldHeroDescRespMessage = 1604,
	}
}
