/// <summary>
/// Red point ids of the guild screen (RedPointSystem.IsNormalHavePoint). They are the ids that the
/// role head menu's guild function (RoleHeadMenu_Item, function 10) lights its dot for, in the
/// same order: join applies 8, guild functions 39, alliance 7 (77 there is the city fight reward,
/// which UnionCityFightMainUI clears).
/// </summary>
public enum RedPointNormalType
{
    RedPointTypeGuildApply = 8,
    RedPointTypeGuildFunc = 39,
    RedPointTypeGuildAlly = 7,
}
