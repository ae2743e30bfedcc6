/// <summary>
/// Steps of the four-player arena guide (GuideMainType.Team4): its one step points at the match
/// button.
/// </summary>
public enum Team4GuideType
{
    MatchGuide = 1,
}
