/// <summary>
/// The Violin class (XB_ACTOR_CLASS.Violin): head icon 200006.
/// </summary>
public class ViolinnConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200006"; }
    }
}
