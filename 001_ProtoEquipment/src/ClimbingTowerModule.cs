/*
 * Registers the tower's six UIs and routes refresh commands to whichever tower window is open.
 * ProcessCustomCommand casts the untyped parameter to the message each command expects. It
 * forwards the message only when the target UI is open, so a refresh that arrives while no window
 * is showing is dropped. The gate refresh is the one command that reaches either the main or the
 * new tower UI.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// 爬塔
/// </summary>
public class ClimbingTowerModule : ASteinModuleBase
{
    #region 外部接口方法


    public ClimbingTowerModule()
    {
        
    }
    /// <summary>
    /// 主分发方法表
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Each case looks up its UI through GetOpennedUi, and the `as` cast gives null when that
        // UI is not open or is another type.
        switch (operation)
        {
            // The main UI wins here: the new tower UI gets the gate list only when the main UI is
            // not open, so neither UI ever receives it twice.
            case XBModuleDefine.DefineClimbingTower.REFRESH_GATES:
                {
                    ClimbingTowerUI ui = GetOpennedUi(XBModuleDefine.DefineClimbingTower.UI_MAIN) as ClimbingTowerUI;
                    // A parameter of any other type becomes null and is passed on as null.
                    List<ProtoClimb.RewardItem> item = param as List<ProtoClimb.RewardItem>;
                    if (ui != null)
                    {
                        ui.RefreshGates(item);
                    }
                    else
                    {
                        NewTowerUI towerUi = GetOpennedUi(XBModuleDefine.DefineClimbingTower.UI_NEW) as NewTowerUI;
                        if (towerUi != null)
                        {
                            towerUi.RefreshGates(item);
                        }
                    }
                    break;
                }
            // Reset and model refreshes go only to the main UI, and the new tower UI never
            // receives them.
            case XBModuleDefine.DefineClimbingTower.REFRESH_RESET:
                {
                    ClimbingTowerUI ui = GetOpennedUi(XBModuleDefine.DefineClimbingTower.UI_MAIN) as ClimbingTowerUI;
                    ProtoClimb.PanelItem item = param as ProtoClimb.PanelItem;
                    if (ui != null)
                    {
                        ui.RefreshInfo(item);
                    }
                    
                    break;
                }
            case XBModuleDefine.DefineClimbingTower.REFRESH_MODEL:
                {
                    ClimbingTowerUI ui = GetOpennedUi(XBModuleDefine.DefineClimbingTower.UI_MAIN) as ClimbingTowerUI;
                    ProtoClimb.RightItem item = param as ProtoClimb.RightItem;
                    if (ui != null)
                    {
                        ui.RefreshFellow(item);
                    }
                    break;
                }
            // The detail refresh hands the raw parameter through uncast, so
            // NewTowerUI.RefreshDetail decides how to read it.
            case XBModuleDefine.DefineClimbingTower.REFRESH_NEW_DETAIL:
                {
                    NewTowerUI ui = GetOpennedUi(XBModuleDefine.DefineClimbingTower.UI_NEW) as NewTowerUI;
                    if (ui != null)
                    {
                        ui.RefreshDetail(param);
                    }
                    break;
                }
            case XBModuleDefine.DefineClimbingTower.REFRESH_NEW_RESET:
                {
                    NewTowerUI ui = GetOpennedUi(XBModuleDefine.DefineClimbingTower.UI_NEW) as NewTowerUI;
                    if (ui != null)
                    {
                        // The cast is done only after the UI is known to be open, so nothing is
                        // converted when the message is dropped.
                        ProtoClimb.PanelNewItem item = param as ProtoClimb.PanelNewItem;
                        ui.RefreshPanelInfo(item);
                    }
                    break;
                }
        }
    }

    #endregion 


    #region implements

    /// <summary>
    /// Each registration binds a UI id from the tower definitions to the resource name and the
    /// class that drives it.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(
            new UIRegisttryData(XBModuleDefine.DefineClimbingTower.UI_MAIN,
                "ClimbingTowerUI",
                typeof(ClimbingTowerUI),
                false)
            );
        RegistUI(
            new UIRegisttryData(XBModuleDefine.DefineClimbingTower.UI_RESULT,
                "ClimbingTowerResultUI",
                typeof(ClimbingTowerResultUI),
                false)
            );
        RegistUI(
            new UIRegisttryData(XBModuleDefine.DefineClimbingTower.UI_SWEEP,   // 扫荡中
                "ClimbingTowerSweepUI",
                typeof(ClimbingTowerSweepUI),
                false)
            );
        RegistUI(
            new UIRegisttryData(XBModuleDefine.DefineClimbingTower.UI_SWEEP_RESULT,
                "ClimbingTowerSweepResultUI",
                typeof(ClimbingTowerSweepResultUI),
                false)
            );
        RegistUI(
            new UIRegisttryData(XBModuleDefine.DefineClimbingTower.UI_GATE_AWARD,
                "ClimbingTowerGateAwardUI",
                typeof(ClimbingTowerGateAwardUI),
                false)
            );
        RegistUI(
            new UIRegisttryData(XBModuleDefine.DefineClimbingTower.UI_NEW,
                "NewTowerUI",
                typeof(NewTowerUI),
                false)
            );
    }

    public override int ModuleID
    {
        // The same id is assigned to _moduleId by ClimbingTowerGateReward before it loads prefabs
        // through its owner module.
        get { return XBModuleDefine.DefineClimbingTower.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "ClimbingTower"; }
    }
    #endregion
}
