
public class SmallMapModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return (int)XBModuleDefine.DefineSmallMap.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "SmallMap"; }
    }

    /// <summary>
    /// Each op is forwarded to the matching UI only if that UI is open. When it is not open, the
    /// command has no effect.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        SmallMapMainUI smallMapMainUI = null;
        switch (operation)
        {
            case (int)SmallMap.ESmallMapOp.ShowMonsterPos:
                smallMapMainUI = GetOpennedUi((int)SmallMap.SmallMapUIID.MonitorSmaillMap) as SmallMapMainUI;
                if (smallMapMainUI != null)
                {
                    smallMapMainUI.ShowMonsterPos(param);
                }
                break;
            case (int)SmallMap.ESmallMapOp.ResetCurLineState:
                smallMapMainUI = GetOpennedUi((int)SmallMap.SmallMapUIID.MonitorSmaillMap) as SmallMapMainUI;
                if (smallMapMainUI != null)
                {
                    smallMapMainUI.RestCurLineState(param);
                }

                break;
            // WorldMapUI holds the scene id picked before the confirm popup, so the teleport is
            // sent from there.
            case (int)SmallMap.ESmallMapOp.SendTrans:
                var worldMap = GetOpennedUi((int)SmallMap.SmallMapUIID.WorldMap) as WorldMapUI;
                if (worldMap != null)
                {
                    worldMap.SendTrans();
                }
                break;
            // This unloads the whole SmallMap module and every UI registered below.
            case (int)SmallMap.ESmallMapOp.UnloadModule:
                SteinModuleManager.GetInstance().UnloadModule((int)XBModuleDefine.DefineSmallMap.MODULE_ID);
                break;
            case (int)SmallMap.ESmallMapOp.ShowNearPlayer:
                smallMapMainUI = GetOpennedUi((int)SmallMap.SmallMapUIID.MonitorSmaillMap) as SmallMapMainUI;
                smallMapMainUI.ShowNearPlayer(param);
                break;

        }

    }


    /// <summary>
    /// The ids registered here are the ones that ProcessCustomCommand, WorldConfirmUI and
    /// PeriodEvent open and close.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int)SmallMap.SmallMapUIID.MonitorSmaillMap, "SmallMapUI", typeof(SmallMapMainUI), false));
        RegistUI(new UIRegisttryData((int)SmallMap.SmallMapUIID.WorldMap, "WorldMapUI", typeof(WorldMapUI), false));
        RegistUI(new UIRegisttryData((int)SmallMap.SmallMapUIID.WorldConfirm, "WorldConfirmUI", typeof(WorldConfirmUI), false));
        RegistUI(new UIRegisttryData((int)SmallMap.SmallMapUIID.PeriodEvent, "PeriodEvent", typeof(PeriodEvent), false));
    }
}
