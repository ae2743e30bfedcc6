/// <summary>
/// The Wizard class (XB_ACTOR_CLASS.Wizard): head icon 200002.
/// </summary>
public class WizardConfig : APlayerClassConfig
{
    public override string HeadIcon
    {
        get { return "200002"; }
    }
}
