/// <summary>Class config of XB_ACTOR_CLASS.Assassin.</summary>
public class AssassinConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200003"; }
    }
}
