/// <summary>
/// What a player class sets on XBPlayer.SetCareer: its default head icon, the id that
/// CommonTools.SetCareerHead shows for the career and GetCareerFromHead reads back.
/// </summary>
public abstract class APlayerClassConfig
{
    public abstract string HeadIcon { get; }
}
