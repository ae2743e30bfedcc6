/*
 * Routes auction and shop server replies to whichever auction panels are open, and registers those
 * panels under numeric ids. ProcessCustomCommand takes an operation number and a payload, casts
 * the payload to the reply type that operation expects and, on success, hands it to the matching
 * panel found with GetOpennedUi. For operations 10 to 15, every case except 14 shows the reply's
 * failureInfo through AlertHelper when the reply reports failure. The ids passed to GetOpennedUi
 * are the ones RegistUIs assigns: 0 main panel, 1 booth view, 2 own booths, 3 buy dialog and 7
 * shop. Operations 17 and 18 keep the main panel's currency display in step with the shop's token
 * types.
 */
using System.Collections.Generic;
using ProtoAuction;
using Albenor.Commons.Network;

public class AuctionModule : ASteinModuleBase
{
    /// <summary>
    /// The operation number decides how param is cast, because each case reads a different payload
    /// type. For 10 to 15 the reply's success flag chooses between updating a panel and alerting.
    /// When the lookup yields no open panel of the expected type, the update is skipped without
    /// error.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 10:
            {
                var message = param as C0851_AuctionQueryRespMessage;
                if (message.success)
                {
                    var ui = base.GetOpennedUi(1) as ViewBoothPanel;
                    if (null != ui)
                    {
                        ui.UpdateActionItemsPanel(param);
                    }
                }
                else
                {
                    AlertHelper.Text(message.failureInfo);
                }
                break;
            }
            case 11:
            {
                var message = param as C0853_AuctionMyselfRespMessage;
                if (message.success)
                {
                    var ui = base.GetOpennedUi(2) as MyBoothPanel;
                    if (null != ui)
                    {
                        ui.UpdateBoothPanel(param);
                    }
                }
                else
                {
                    AlertHelper.Text(message.failureInfo);
                }
                break;
            }
            case 12:
            {
                var message = param as C0855_AuctionDownRespMessage;
                if (message.success)
                {
                    var ui = base.GetOpennedUi(2) as MyBoothPanel;
                    if (null != ui)
                    {
                        ui.UpdateDownShelveInfo(param);
                    }
                }
                else
                {
                    AlertHelper.Text(message.failureInfo);
                }
                break;
            }
            case 13:
            {
                var message = param as C0852_AuctionBuyRespMessage;
                if (message.success)
                {
                    var viewPanel = base.GetOpennedUi(1) as ViewBoothPanel;
                    if (null != viewPanel)
                    {
                        viewPanel.RefreshViewPanel(param);
                    }
                }
                else
                {
                    AlertHelper.Text(message.failureInfo);
                }
                // The buy dialog is closed whether the purchase succeeded or failed, after the
                // booth view has been refreshed or the failure text shown.
                var buyPanel = base.GetOpennedUi(3) as AuctionBuyPanel;
                if (null != buyPanel)
                {
                    buyPanel.ClosePanel();
                }
                break;
            }
            case 14:
            {
                var message = param as C0854_AuctionUpRespMessage;
                // Unlike the other reply cases, a failed listing reply shows no alert, and only a
                // successful one reaches the own-booth panel.
                if (message.success)
                {
                    var ui = base.GetOpennedUi(2) as MyBoothPanel;
                    if (null != ui)
                    {
                        ui.UpdateAuctionItem(message);
                    }
                }
                break;
            }
            case 15:
            {
                var message = param as C0856_AuctionYellRespMessage;
                if (message.success)
                {
                    var ui = base.GetOpennedUi(2) as MyBoothPanel;
                    if (null != ui)
                    {
                        ui.UpdateBoothItemBtn(message);
                    }
                }
                else
                {
                    AlertHelper.Text(message.failureInfo);
                }
                break;
            }
            case 16:
            {
                // Here param is an int id rather than a reply. It selects that button in the booth
                // view, which then re-sends its query for the current page and sort rule, with an
                // empty string and true as the remaining arguments.
                var ui = base.GetOpennedUi(1) as ViewBoothPanel;
                if (null != ui)
                {
                    ui.SetSelectedBtnById((int)param);
                    ui.SendAuctionMessage(ui.mCurrentPage, string.Empty, (int)ui.mCurrentSortRule, true);
                }
                break;
            }
            case 17:
            {
                var message = param as ProtoShop.C0470_ShopInfoRespMessage;
                // The shop panel stores the new shop info and rebuilds from it. The main panel's
                // currency display is then set from that same stored message, so it is only
                // updated when the shop panel is open too.
                var ui = base.GetOpennedUi(7) as AuctionShopUI;
                if (null != ui)
                {
                    ui.mMsg0470 = message;
                    ui.RefreshPlaza();
                }
                var mainPanel = base.GetOpennedUi(0) as AuctionMainPanel;
                if (null != mainPanel && null != ui)
                {
                    mainPanel.currencyHelper.Init(ui.mMsg0470.showTokenTypes);
                }
                break;
            }
            case 18:
            {
                var mainPanel = base.GetOpennedUi(0) as AuctionMainPanel;
                if (null != mainPanel)
                {
                    // With a shop info message, the currency display shows its showTokenTypes.
                    // With null it falls back to a fixed list of four token ids, in the order
                    // given.
                    if (null != param)
                    {
                        var message = param as ProtoShop.C0470_ShopInfoRespMessage;
                        mainPanel.currencyHelper.Init(message.showTokenTypes);
                    }
                    else
                    {
                        var list = new List<int>();
                        list.Add(5);
                        list.Add(4);
                        list.Add(2);
                        list.Add(3);
                        mainPanel.currencyHelper.Init(list);
                    }
                }
                break;
            }
        }
    }
    
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineAuction.MOUDLE_ID;
        }
    }
    
    public override string ModuleName
    {
        get
        {
            return "Auction";
        }
    }

    /// <summary>
    /// Each registration pairs the numeric id used by GetOpennedUi with a resource name and the
    /// panel class. The resource names are used exactly as written here.
    /// </summary>
    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(0, "AuctioMainPanel",       typeof(AuctionMainPanel),   false));
        this.RegistUI(new UIRegisttryData(1, "ViewBoothPanel",        typeof(ViewBoothPanel),     false));
        this.RegistUI(new UIRegisttryData(2, "MyBooths",              typeof(MyBoothPanel),       false));
        this.RegistUI(new UIRegisttryData(3, "AuctionBuyItemUI",      typeof(AuctionBuyPanel),    false));
        this.RegistUI(new UIRegisttryData(5, "SureAdded",             typeof(SureAdded),          false));
        this.RegistUI(new UIRegisttryData(7, "AuctionShopUI",         typeof(AuctionShopUI),      false));
    }
}
