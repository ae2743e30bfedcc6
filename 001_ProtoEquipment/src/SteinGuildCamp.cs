/// <summary>
/// Guild camp ids. Camps 1 and 2 have icons (CommonTools.GetCampIcon); GUILD_IN_NONE is the camp of
/// a guild that has joined none, UnionModule's default until guild data arrives.
/// </summary>
public enum SteinGuildCamp
{
    GUILD_IN_NONE = 0,
}
