/// <summary>
/// Language ids read by the arena result rows. KingGuardLevelDes is the level format that the other
/// battle rows (Team4BattleItem, Server1v1MatchUI) read as 24401.
/// </summary>
public enum MiretraLangType
{
    KingGuardLevelDes = 24401,
}
