/// <summary>Class config of XB_ACTOR_CLASS.Fighter.</summary>
public class FighterConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200001"; }
    }
}
