/// <summary>Class config of XB_ACTOR_CLASS.Archer.</summary>
public class ArcherConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200004"; }
    }
}
