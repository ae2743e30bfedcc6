/// <summary>
/// Guild building ids (GuildBuildItem.buildId) that the guild manager names.
/// </summary>
public enum BuildID
{
    HALL = 1,
    YUANLIN = 2,
}
