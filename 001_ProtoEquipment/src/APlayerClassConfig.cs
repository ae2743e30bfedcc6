/// <summary>
/// What a player's class gives the player on XBPlayer.SetCareer: its default head icon, the same
/// ids that CommonTools.SetCareerHead shows for a career.
/// </summary>
public abstract class APlayerClassConfig
{
    public abstract string HeadIcon { get; }
}
