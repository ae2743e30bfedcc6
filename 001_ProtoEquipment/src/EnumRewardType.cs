/// <summary>
/// The reward function of a claim (C1011 functionId), as the award UIs send it to
/// AwardDataManager.Award: achievements 3, online time 5.
/// </summary>
public enum EnumRewardType
{
    Sign = 1,
    Dungeon = 2,
    Achieve = 3,
    Onlien = 5,
}
