/*
 * Registers the pets module and its five panels and forwards numbered commands to the main panel.
 * ProcessCustomCommand looks up the panel registered at index 0 and does nothing when that panel
 * is not open.
 */
using UnityEngine;
using ProtoCommon;

public class PetsModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefinePets.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "Pets"; }
    }

    /// <summary>
    /// The module is unloaded when all modules are closed.
    /// </summary>
    public override bool UnLoadWhenCloseAll
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 独自 CustomCommand
    /// </summary>
    /// <param name="operation"></param>
    /// <param name="param"></param>
    public override void ProcessCustomCommand(int operation, object param)
    {
        PetsMainUI ui = GetOpennedUi(0) as PetsMainUI;
        // Operation 1 shows the new qualification and the success effect, 2 refreshes
        // qualification, 3 and 4 pass param as a string (null if it is not one), and 5 plays the
        // upgrade bar effect; any other code is ignored.
        switch (operation)
        {
            case 1://发送资质重铸
                if (ui != null)
                {
                    ui.SetNewQualification();
                    ui.SuccessfuPulpWashing();
                }
                break;
            case 2:
                if (ui != null)
                {
                    ui.SetQualification();
                }
                break;
            case 3://仙灵改名
                if (ui != null)
                {
                    ui.SetMyName(param as string);
                }
                break;
            case 4://编辑界面改变宠物
                if (ui != null)
                {
                    ui.RefreshActivePets(param as string);
                }
                break;
            case 5:
                if (ui != null)
                {
                    ui.ShowUpgradeBarEffect();
                }
                break;
        }
    }

    /// <summary>
    /// 各界面注册
    /// </summary>
    protected override void RegistUIs()
    {
        // Index 0 here is the index that GetOpennedUi(0) uses to find PetsMainUI.
        RegistUI(new UIRegisttryData(0, "PetsMainUI", typeof(PetsMainUI)));
        RegistUI(new UIRegisttryData(1, "PetsBookUI", typeof(PetsBookUI)));
        RegistUI(new UIRegisttryData(2, "PetsRebornUI", typeof(PetsRebornUI)));
        RegistUI(new UIRegisttryData(3, "RePetNamePanel", typeof(RePetNameUI)));
        RegistUI(new UIRegisttryData(4, "PetsStarUpUI", typeof(PetsStarUpUI)));
    }
}
