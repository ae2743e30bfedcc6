/// <summary>Class config of XB_ACTOR_CLASS.Wizard.</summary>
public class WizardConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200002"; }
    }
}
