/*
 * Routes Shape module messages to its windows. ProcessCustomCommand looks up the open fashion,
 * book and main windows and hands the parameter to the one the operation concerns. When that
 * window is not open the message is dropped. RegistUIs ties each window id constant to a window
 * name and class, and other code opens windows and sends messages through SteinModuleManager using
 * these same ids.
 */
using ProtoFashion;

public class ShapeModule : ASteinModuleBase
{
    /// <summary>
    /// Window ids used with OpenUI, CloseUI and GetOpennedUi, and registered in RegistUIs.
    /// </summary>
    public const int SHAPE_MAIN = 0;
    public const int SHAPE_BOOK = 1;
    public const int FASHION_MAIN = 2;
    public const int WARDROBE_MAIN = 4;
    public const int WARDROBE_UPGRADE = 5;
    public const int WARDROBE_SELECT = 6;
    public const int WARDROBE_ATTRI = 7;

    /// <summary>
    /// Operation codes for ProcessCustomCommand: 10 to 14 go to the fashion window, 20 to 26 to the
    /// book window, and 99 to the main window for guides.
    /// </summary>
    public const int MSG_FASHION_WEAR = 10;
    public const int MSG_FASHION_DETAIL = 11;
    public const int MSG_FASHION_BUY = 12;
    public const int MSG_FASHION_UPGRADE = 13;
    public const int MSG_FASHION_TRY_TIMEOUT = 14;
    public const int MSG_TRAIN_SELECT = 20;
    public const int MSG_BOOK_SELECT = 21;
    public const int MSG_TRAIN_PANEL = 22;
    public const int MSG_TRAIN_PROTOCOL = 23;
    public const int MSG_WEAR_PROTOCOL = 24;
    public const int MSG_ACTIVE_PROTOCOL = 25;
    public const int MSG_BOOK_REFRESH_PROTOCOL = 26;
    public const int CALLER_GUIDE = 99;

    public override void ProcessCustomCommand(int operation, object param)
    {
        // All three lookups happen before the switch, so each is null when its window is closed
        // and the matching case does nothing.
        FashionUI fashionUI = base.GetOpennedUi(FASHION_MAIN) as FashionUI;
        ShapeUI bookUI = base.GetOpennedUi(SHAPE_BOOK) as ShapeUI;
        ShapeMainUI homeUI = base.GetOpennedUi(SHAPE_MAIN) as ShapeMainUI;
        switch (operation)
        {
            case MSG_FASHION_WEAR:
                if (fashionUI != null)
                {
                    // The as cast yields null for a parameter of another type, and that null is
                    // passed on to the window.
                    fashionUI.RefreshWear(param as C0613_FashionWearRespMessage);
                }
                break;
            case MSG_FASHION_DETAIL:
                if (fashionUI != null)
                {
                    fashionUI.RefreshDetail(param as C0611_FashionPanelRespMessage);
                }
                break;
            case MSG_FASHION_BUY:
                if (fashionUI != null)
                {
                    fashionUI.RefreshBuy(param as C0612_FashionActivateRespMessage);
                }
                break;
            case MSG_FASHION_UPGRADE:
                if (fashionUI != null)
                {
                    fashionUI.RefreshUpgrade(param as C0614_FashionLevelUpRespMessage);
                }
                break;
            case MSG_FASHION_TRY_TIMEOUT:
                if (fashionUI != null)
                {
                    // This case and the wear, active, refresh and guide cases unbox an int, so a
                    // parameter of any other type throws.
                    fashionUI.RefreshTryTimeout((int)param);
                }
                break;
            case MSG_TRAIN_SELECT:
                if (bookUI != null)
                {
                    bookUI.RefreshTrainSelect(param);
                }
                break;
            case MSG_BOOK_SELECT:
                if (bookUI != null)
                {
                    bookUI.RefreshBookSelect(param);
                }
                break;
            case MSG_TRAIN_PANEL:
                if (bookUI != null)
                {
                    bookUI.RefreshTrainPanel(param);
                }
                break;
            case MSG_TRAIN_PROTOCOL:
                if (bookUI != null)
                {
                    bookUI.UpdateTrainResult(param);
                }
                break;
            case MSG_WEAR_PROTOCOL:
                if (bookUI != null)
                {
                    bookUI.RefreshWear((int)param);
                }
                break;
            case MSG_ACTIVE_PROTOCOL:
                if (bookUI != null)
                {
                    bookUI.RefreshActive((int)param);
                }
                break;
			case MSG_BOOK_REFRESH_PROTOCOL:
				if (bookUI != null)
				{
					bookUI.RefreshBookPanel((int)param);
				}
				break;
			case CALLER_GUIDE:
				if (homeUI != null)
				{
					homeUI.PlayGuide((int)param);
				}
				break;
            // A levelup refreshes two windows independently. The upgrade window gets the upgrade
            // item and the wardrobe main window redraws without an argument, whichever of them is
            // open.
            case XBModuleDefine.DefineShape.WARDROBE_LEVELUP:
                WardrobeUpgradeUI wardrobeUpgradeUI = base.GetOpennedUi(WARDROBE_UPGRADE) as WardrobeUpgradeUI;
                if (wardrobeUpgradeUI != null)
                {
                    ProtoWardrobe.WardrobeUpgradeItem msg = param as ProtoWardrobe.WardrobeUpgradeItem;
                    wardrobeUpgradeUI.Refresh(msg);
                }
                WardrobeUI ui = base.GetOpennedUi(WARDROBE_MAIN) as WardrobeUI;
                if (ui != null)
                {
                    ui.Refresh();
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        // Each entry ties an id constant to a window name and class; SHAPE_BOOK maps to ShapeUI,
        // the window the book and main templates reach through that id.
        RegistUI(new UIRegisttryData(SHAPE_MAIN, "ShapeMainUI", typeof(ShapeMainUI), false));
        RegistUI(new UIRegisttryData(SHAPE_BOOK, "ShapeUI", typeof(ShapeUI), false));
        RegistUI(new UIRegisttryData(FASHION_MAIN, "FashionUI", typeof(FashionUI), false));

        RegistUI(new UIRegisttryData(WARDROBE_MAIN, "WardrobeUI", typeof(WardrobeUI), false));
        RegistUI(new UIRegisttryData(WARDROBE_UPGRADE, "WardrobeUpgradeUI", typeof(WardrobeUpgradeUI), false));
        RegistUI(new UIRegisttryData(WARDROBE_SELECT, "WardrobeSelectUI", typeof(WardrobeSelectUI), false));
        RegistUI(new UIRegisttryData(WARDROBE_ATTRI, "WardrobeAttriUI", typeof(WardrobeAttriUI), false));
    }

    public override int ModuleID
    {
        get
        {
            // Callers address this module through XBModuleDefine.DefineShape.MODULE_ID, so this
            // value must match it.
            return XBModuleDefine.DefineShape.MODULE_ID;
        }
    }
    public override string ModuleName
    {
        get
        {
            return "Shape";
        }
    }
}
