/// <summary>
/// Registers this module's popup UIs, each with an integer id, a name and a type, and reports the
/// module id from XBModuleDefine.DefineGamePlayUnLock and the name "GamePlayUnLock".
/// ProcessCustomCommand ignores every command. Ids 1 and 3 both use the GetNewModelUI type under
/// different names, and id 6 is registered before id 5.
/// </summary>
public class GamePlayUnLockMudule : ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "GamePlayUnLockMainUI", typeof(GamePlayUnLockMainUI), false));
        RegistUI(new UIRegisttryData(1, "GetNewModelUI", typeof(GetNewModelUI), false));
        RegistUI(new UIRegisttryData(2, "GetNewModel2UI", typeof(GetNewModel2UI), false));
        RegistUI(new UIRegisttryData(3, "GetNewModel3UI", typeof(GetNewModelUI), false));
        RegistUI(new UIRegisttryData(4, "SoulGoodsGuideUseUI", typeof(SoulGoodsGuideUseUI), false));
        RegistUI(new UIRegisttryData(6, "SoulMusicalUseUI", typeof(SoulMusicalUseUI), false));
        RegistUI(new UIRegisttryData(5, "OperateShowUI", typeof(OperatingShowUI), false));
    }

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineGamePlayUnLock.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "GamePlayUnLock"; }
    }
}
