/*
 * Routes numbered commands from elsewhere in the game to whichever of this module's UIs is open,
 * and declares the nine UIs the module owns. ProcessCustomCommand maps each operation code to a
 * registered UI id, fetches that UI with GetOpennedUi and passes the param on unchanged to one
 * refresh method. If the target UI is not open, the command is dropped. RegistUIs binds ids 0 to 8
 * to prefab names and types, and GetOpennedUi looks up those same ids, so the two methods must
 * stay in step.
 */
using SteinGate;
public class BossDPSModule : ASteinModuleBase
{
    /// <summary>
    /// Operation codes mostly equal the target UI id, but not always: 3 updates both UI 2 and UI 7,
    /// 6 toggles UI 2, and 8 goes to UI 7. A code with no branch does nothing, and no code reaches
    /// UIs 3, 6 or 8.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // COMMAND_INIT_PANEL is 0, so this branch refreshes the main panel registered with id 0.
        if (operation == BossDpsMainUI.COMMAND_INIT_PANEL)
        {
            BossDpsMainUI openedUi = this.GetOpennedUi(0) as BossDpsMainUI;
            if (openedUi != null)
            {
                openedUi.refreshPanel(param);
            }
        }
        else if (operation == 1)
        {
            InBossDpsUI openedUi = this.GetOpennedUi(1) as InBossDpsUI;
            if (openedUi != null)
            {
                openedUi.refreshRankingList(param);
            }
        }
        else if (operation == 2)
        {
            OpenBoxUI openedUi = this.GetOpennedUi(2) as OpenBoxUI;
            if (openedUi != null)
            {
                openedUi.RefreshTime(param);
            }
        }
        else if (operation == 3)
        {
            // The remaining-box count goes to both chest views, so whichever of UI 2 or UI 7 is
            // open receives it.
            OpenBoxUI openedUi = this.GetOpennedUi(2) as OpenBoxUI;
            if (openedUi != null)
            {
                openedUi.RefreshNum(param);
            }
            OpenBoxNewUI openedUi1 = this.GetOpennedUi(7) as OpenBoxNewUI;
            if (openedUi1 != null)
            {
                openedUi1.RefreshLeftBox(param);
            }
        }
        else if (operation == 4)
        {
            InBossDpsInsprite openedUi = this.GetOpennedUi(4) as InBossDpsInsprite;
            if (openedUi != null)
            {
                openedUi.RefreshInsprite(param);
            }
        }
        else if (operation == 5)
        {
            BossDpsBox openedUi = this.GetOpennedUi(5) as BossDpsBox;
            if (openedUi != null)
            {
                openedUi.RefreshBox(param);
            }
        }
        else if (operation == 6)
        {
            // param must be a boxed bool here; any other value makes the cast throw.
            OpenBoxUI openedUi = this.GetOpennedUi(2) as OpenBoxUI;
            if (openedUi != null)
            {
                openedUi.gameObject.SetActive((bool)param);
            }
        }
        else if (operation == 7)
        {
            OpenBoxNewUI openedUi = this.GetOpennedUi(7) as OpenBoxNewUI;
            if (openedUi != null)
            {
                openedUi.RefreshMe(param);
            }
        }
        else if(operation == 8)
        {
            OpenBoxNewUI openedUi = this.GetOpennedUi(7) as OpenBoxNewUI;
            if (openedUi != null)
            {
                openedUi.RefreshSpc(param);
            }
        }
    }
    protected override void RegistUIs()
    {
        // The first number is the id that GetOpennedUi, and any code opening these UIs, uses.
        this.RegistUI(new UIRegisttryData(1, "InBossDpsUI", typeof(InBossDpsUI), false));
        this.RegistUI(new UIRegisttryData(0, "BossDpsMainUI", typeof(BossDpsMainUI), false));
        this.RegistUI(new UIRegisttryData(2, "OpenBoxUI", typeof(OpenBoxUI), false));
        this.RegistUI(new UIRegisttryData(3, "OpenBoxMainUI", typeof(OpenBoxMainUI), false));
        this.RegistUI(new UIRegisttryData(4, "InBossDpsInspriteUI", typeof(InBossDpsInsprite), false));
        this.RegistUI(new UIRegisttryData(5,"BossDpsBoxUI",typeof(BossDpsBox),false));
        this.RegistUI(new UIRegisttryData(6, "EvilInvadeUI", typeof(EvilInvadeUI), false));
        this.RegistUI(new UIRegisttryData(7, "OpenBoxNewUI", typeof(OpenBoxNewUI), false));
        this.RegistUI(new UIRegisttryData(8, "OpenBoxRankUI", typeof(OpenBoxRankUI), false));
    }

    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineBossDPS.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "BossDPS";
        }
    }
}
