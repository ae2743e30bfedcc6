namespace ProtoReward
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoReward
	{
		C1010_RewardFunctionNotify = 1010,
		C1011_RewardResp = 1011,
		C1012_RewardPanelReq = 1012,
		C1013_RewardLevelPanelResp = 1013,
		C1014_RewardOnlinePanelResp = 1014,
		C1015_RewardCodePanelResp = 1015,
		C1016_RewardAchievePanelResp = 1016,
		C1017_RewardOpenNotify = 1017,
		C1018_RewardAchieveReachNotify = 1018
	}
}
