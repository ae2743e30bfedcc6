/*
 * Names each TeamBattle message's command number, 1610 to 1620 without a gap, so casting a member
 * to int gives the number that is sent or matched.
 */
namespace ProtoTeamBattle
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoTeamBattle
	{
		/// <summary>
		/// Each value repeats the four digits after the C in its member's name.
		/// </summary>
		C1610_TeamBattlePanelRespMessage = 1610,
		C1611_TeamBattleRewardPanelRespMessage = 1611,
		C1612_TeamBattleDescPanelRespMessage = 1612,
		C1613_TeamBattleApplyRespMessage = 1613,
		C1614_TeamBattleApplyCancelRespMessage = 1614,
		C1615_TeamBattleScoreNotifyMessage = 1615,
		C1616_TeamBattleEnterNotifyMessage = 1616,
		C1617_TeamBattleResultNotifyMessage = 1617,
		C1618_TeamBattleInspireRespMessage = 1618,
		C1619_TeamBattlePanelFinalRespMessage = 1619,
		C1620_TeamBattleRoleRankRespMessage = 1620
	}
}
