/*
 * Registers the almanac panel as UI 1 and LiuDaoLunHuiUI as UI 2, and forwards custom commands to
 * UI 2 while it is open.
 */
using UnityEngine;

public class HuangYeModule : ASteinModuleBase
{
    #region Custom
    /// <summary>
    /// 具体模块重写这个函数来实现命令处理
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // UI 2 is looked up once per command, and if it is not open neither operation has any
        // effect. Operation 10 calls RefreshAwardGet, 11 passes param to ChangeMatchState, and any
        // other operation is ignored.
        LiuDaoLunHuiUI tmpUI = GetOpennedUi(2) as LiuDaoLunHuiUI;
        switch (operation)
        {
            // 领取冠军奖励
            case 10:
                {
                    if (tmpUI != null)
                    {
                        tmpUI.RefreshAwardGet();
                    }
                }
                break;
            // 更新对决状态
            case 11:
                {
                    if (tmpUI != null)
                    {
                        tmpUI.ChangeMatchState(param);
                    }
                }
                break;
        }
    }
    #endregion

    /// <summary>
    /// 具体模块实现这个函数，注册UI
    /// </summary>
    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(1, "HuangYeUI", typeof(HuangYeMainUI)));
        this.RegistUI(new UIRegisttryData(2, "LiuDaoLunHui", typeof(LiuDaoLunHuiUI)));
    }
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineHuangYe.MODULE_ID; }
    }

    public override string ModuleName
    {
        get
        {
            return "HuangYe";
        }
    }
}
