/// <summary>
/// Module 97: the money-hero quiz. It registers its two result screens (UI_RESULT, UI_RESULT_FINAL).
/// </summary>
public class MoneyHeroModule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineMoneyHero.UI_RESULT, "MoneyHeroResultUI", typeof(MoneyHeroResultUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineMoneyHero.UI_RESULT_FINAL, "MoneyHeroResultFinalUI", typeof(MoneyHeroResultFinalUI)));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
    }

    public override int ModuleID { get { return XBModuleDefine.DefineMoneyHero.MODULE_ID; } }

    public override string ModuleName { get { return "MoneyHero"; } }
}
