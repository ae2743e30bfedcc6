/// <summary>
/// The Icer class (XB_ACTOR_CLASS.Icer): head icon 200005.
/// </summary>
public class IcerConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200005"; }
    }
}
