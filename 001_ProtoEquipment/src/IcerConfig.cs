/// <summary>Class config of XB_ACTOR_CLASS.Icer.</summary>
public class IcerConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200005"; }
    }
}
