/*
 * Opens the immediate-equip panel on request. Custom command 0 takes a list of ItemCell and opens
 * UI 0 of this module with that list, but only if three things hold: the new-equipment manager
 * allows showing, the list is not empty, and that UI is not already open. RegistUIs binds UI 0 to
 * its prefab name and EquipmentImmediatelyMainUI. The module stays loaded when all UIs close.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 立即装备模块
/// </summary>
public class EquipmentImmediatelyModule : ASteinModuleBase
{

    /// <summary>
    /// 自定义命令逻辑
    /// </summary>
    /// <param name="operation">操作类型</param>
    /// <param name="param">操作参数</param>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 0:
                {
                    // When the manager refuses display, command 0 is dropped and the list is not
                    // kept for later.
                    if (!GetNewEuuipmentManager.GetInstance().IsCanShow())
                    {

                        return;
                    }
                    List<ItemCell> goodsDic = param as List<ItemCell>;
                    // The IsOpen check keeps a repeated command from reopening the panel already
                    // on screen, and an empty list opens nothing.
                    if (goodsDic.Count > 0 && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineEquipmentImmediately.MODULE_ID, 0))
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineEquipmentImmediately.MODULE_ID, 0, goodsDic);
                    }

                }
                break;
        }
    }


    /// <summary>
    /// 当UI需要在装配后进行注册，实现此方法
    /// </summary>
    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(0, "EquipmentImmediatelyUI", typeof(EquipmentImmediatelyMainUI), false));
    }

    /// <summary>
    /// 模块ID
    /// </summary>
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineEquipmentImmediately.MODULE_ID; }
    }

    /// <summary>
    /// 模块名
    /// </summary>
    public override string ModuleName
    {
        get { return "EquipmentImmediately"; }
    }

    /// <summary>
    /// 取消所有UI时是否卸载本模块
    /// </summary>
    public override bool UnLoadWhenCloseAll
    {
        get { return false; }
    }

}
