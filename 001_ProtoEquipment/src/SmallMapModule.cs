
/// <summary>
/// Small map module: it registers its four UIs by id, prefab name and type, and routes custom
/// commands to whichever of them is open. Callers such as the transfer confirm dialog reach the
/// small map or world map through the module manager instead of holding a UI reference.
/// </summary>
public class SmallMapModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineSmallMap.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "SmallMap"; }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        SmallMapMainUI smallMapMainUI = null;
        // In the first three cases the target UI is fetched with GetOpennedUi, and the call is
        // skipped when that UI is not open, so such a command is dropped while the map is closed.
        switch (operation)
        {
            case XBModuleDefine.DefineSmallMap.OP_SHOW_MONSTER_POS:
                smallMapMainUI = GetOpennedUi(XBModuleDefine.DefineSmallMap.UI_MAIN) as SmallMapMainUI;
                if (smallMapMainUI != null)
                {
                    smallMapMainUI.ShowMonsterPos(param);
                }
                break;
            case XBModuleDefine.DefineSmallMap.OP_RESET_LINE_STATE:
                smallMapMainUI = GetOpennedUi(XBModuleDefine.DefineSmallMap.UI_MAIN) as SmallMapMainUI;
                if (smallMapMainUI != null)
                {
                    smallMapMainUI.RestCurLineState(param);
                }

                break;
            // Sent by the transfer confirm dialog. WorldMapUI.SendTrans uses the map id it saved
            // from the last map the player clicked.
            case XBModuleDefine.DefineSmallMap.OP_SEND_TRANS:
                var worldMap = GetOpennedUi(XBModuleDefine.DefineSmallMap.UI_WorldMap) as WorldMapUI;
                if (worldMap != null)
                {
                    worldMap.SendTrans();
                }
                break;
            // This UI id doubles as an operation code and unloads the whole module, closing all of
            // its UIs.
            case XBModuleDefine.DefineSmallMap.UI_Terminate:
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSmallMap.MODULE_ID);
                break;
            case XBModuleDefine.DefineSmallMap.UI_NearPlayer:
                smallMapMainUI = GetOpennedUi(XBModuleDefine.DefineSmallMap.UI_MAIN) as SmallMapMainUI;
                smallMapMainUI.ShowNearPlayer(param);
                break;

        }

    }


    protected override void RegistUIs()
    {
        // OpenUI, CloseUI and GetOpennedUi use the ids registered here; for example, PeriodEvent
        // closes itself by UI_Period.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSmallMap.UI_MAIN, "SmallMapUI", typeof(SmallMapMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSmallMap.UI_WorldMap, "WorldMapUI", typeof(WorldMapUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSmallMap.UI_WorldTransConfirm, "WorldConfirmUI", typeof(WorldConfirmUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSmallMap.UI_Period, "PeriodEvent", typeof(PeriodEvent), false));
    }
}
