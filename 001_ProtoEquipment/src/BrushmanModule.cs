/// <summary>
/// Registers the module's six UI screens and forwards module-level commands to whichever of those
/// screens is open. ModuleID and ModuleName identify the module. RegistUIs pairs each UI id with a
/// name and a type. ProcessCustomCommand looks up the open main or clip UI and passes the command's
/// payload to a refresh method on it. If that UI is not open, the command does nothing.
/// </summary>
public class BrushmanModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineBrushMan.MODULE_ID; }
    }

    public override string ModuleName
    {
        get
        {
            return "Brushman";
        }
    }

    public BrushmanModule()
        : base()
    {
    }

    protected override void RegistUIs()
    {
        // Each UI id registered here is the id that GetOpennedUi and the module manager's OpenUI
        // and IsOpen calls use elsewhere.
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBrushMan.UI_MAIN, "BrushmanMainUI", typeof(BrushmanMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBrushMan.UI_CLIP, "BrushmanClipUI", typeof(BrushmanClipUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBrushMan.UI_GET_NEW_BRUSH, "GetNewBrushManUI", typeof(GetNewBrushManUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBrushMan.UI_RISE_STAR_COST, "RiseStareCostUI", typeof(RiseStareCostUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBrushMan.UI_TIP, "BrushManTip", typeof(BrushManTip), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBrushMan.UI_StarUpSucc, "BurshManStarUpSuccUI", typeof(BrushManStarUpSucc), false));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Operation codes that no case matches fall through with no effect. A refresh sent while
        // its UI is closed is dropped and not queued.
        switch (operation)
        {
            case XBModuleDefine.DefineBrushMan.UPDATE_ITEM_DATA:
                {
                    BrushmanMainUI mainui = GetOpennedUi(XBModuleDefine.DefineBrushMan.UI_MAIN) as BrushmanMainUI;
                    if (mainui != null)
                    {
                        // param is cast with as, so a payload of another type reaches the main UI
                        // as null.
                        mainui.RefreshBrushManData(param as RoleIceceptItem);
                    }
                    break;
                }
            case XBModuleDefine.DefineBrushMan.UPDATE_EXP_DATA:
                {
                    BrushmanMainUI mainui = GetOpennedUi(XBModuleDefine.DefineBrushMan.UI_MAIN) as BrushmanMainUI;
                    if (mainui != null)
                    {
                        mainui.AddEXPUpdate(param as RoleIceceptItem);
                    }
                    break;
                }
            case XBModuleDefine.DefineBrushMan.UPDATE_Clip_Data:
                {
                    BrushmanClipUI clipui = GetOpennedUi(XBModuleDefine.DefineBrushMan.UI_CLIP) as BrushmanClipUI;
                    if (clipui != null)
                    {
                        // Unlike the other cases, param is unboxed with a direct cast, so it must
                        // be a boxed int, such as the iceceptId sent from
                        // GetNewBrushManUI.ClickClose.
                        clipui.UpdateContents((int)param);
                    }
                    break;
                }
        }
    }
}
