/// <summary>
/// The Archer class (XB_ACTOR_CLASS.Archer): head icon 200004.
/// </summary>
public class ArcherConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200004"; }
    }
}
