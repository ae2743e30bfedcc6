/// <summary>Class config of XB_ACTOR_CLASS.Violin.</summary>
public class ViolinnConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200006"; }
    }
}
