/// <summary>
/// The Fighter class (XB_ACTOR_CLASS.Fighter): head icon 200001.
/// </summary>
public class FighterConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200001"; }
    }
}
