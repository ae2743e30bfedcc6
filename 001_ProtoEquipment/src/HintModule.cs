/*
 * Registers HintMainUI as UI index 1 under the DefineHint module id, and leaves
 * ProcessCustomCommand empty, so every custom operation is ignored.
 */
using UnityEngine;

public class HintModule : ASteinModuleBase
{
    /// <summary>
    /// 具体模块实现这个函数，注册UI
    /// </summary>
    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(1, "HintMainUI", typeof(HintMainUI)));
    }

    /// <summary>
    /// 具体模块重写这个函数来实现命令处理
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
    }

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineHint.MODULE_ID; }
    }

    public override string ModuleName
    {
        get
        {
            return "Hint";
        }
    }
}
