/// <summary>
/// The Assassin class (XB_ACTOR_CLASS.Assassin): head icon 200003.
/// </summary>
public class AssassinConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200003"; }
    }
}
