/*
 * Registers three screens (the lock UI, its animation UI and a game-over UI) and reports its
 * module ID and name to the module manager; it handles no custom commands.
 */
using UnityEngine;

public class QuestJiGuanSuoModule : ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
    }


    /// <summary>
    /// Registers the lock screen, its animation screen and the game-over screen under this module.
    /// </summary>
    protected override void RegistUIs()
    {
        //注册管理界面
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestJiGuanSuo.UI_JiGuanSuo, "JiGuanSuoUI", typeof(QuestJiGuanSuoUI), false));
        //真气动画界面
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestJiGuanSuo.UI_TranTexture4, "QuestTranTextureUI4", typeof(QuestTransTextureUI4), false));
        // The game-over screen uses an ID from the small-games definitions but is still registered
        // under this module.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, "QuestGameOverUI", typeof(QuestGameOverUI), false));

    }
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineQuestJiGuanSuo.MODULE_ID;
        }
    }
    public override string ModuleName
    {
        get
        {
            return "JiGuanSuo";
        }
    }
}
