/*
 * Full-screen auction hub with three tabs: a shop, a view for browsing listings and a view of the
 * player's own listings. OnStart reads the cached auction info message from AuctionManager and
 * decodes its int parameter into a start tab or a goods id. OnOpenComplete then sets the toggles
 * and, for the browse tab, sends the first query. Each tab handler records mCurrentPanel, sends
 * its request and closes the other tabs' sub-panels; the close button uses mCurrentPanel to close
 * whichever one is still open. A role bag that is open when this panel opens is closed and then
 * reopened when this panel closes.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoAuction;
using UnityEngine;

public class AuctionMainPanel : ASteinUIBase
{

    /// <summary>
    /// Records which sub-panel is showing so CloseCurrentPanel knows which one to close; any value
    /// other than the two booth views falls through to closing the shop.
    /// </summary>
    private enum AuctionPanelType : uint
    {
        ViewBoothPanel,
        MyBoothPanel,
        Shop
    }
    public CommonTokenHelper currencyHelper;

    private UIToggle mShopToggle;
    private UIToggle mViewBoothToggle;
    private UIToggle mMyBoothToggle;

    private ASteinUIBase mCurrentSecondUI;

    private GameObject mViewSelected;
    private GameObject mViewUnSelected;

    private GameObject mBoothSelected;
    private GameObject mBoothUnSelected;



    private AuctionPanelType mCurrentPanel;

    private List<AuctionInfoItem> mAuctionInfo = null;
    private List<AuctionInfoItem> mAuctionTimeList;
    private C0850_AuctionInfoNotifyMessage NotifyMsg;
    private List<int> mGridVipList;


    /// <summary>
    /// Non-zero only when OnStart received a value above 10. It is then sent as goodsId in every
    /// browse query from this panel.
    /// </summary>
    private int mAuctionGoodsID;

    /// <summary>
    /// Start tab: 1 selects the shop toggle and 2 the browse toggle; values at or below 0 become 1.
    /// </summary>
    private int mToggle;

    private bool mOpenRoleBag = false;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ShopTag":
                mShopToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = ShowShopPanel;
                break;
            case "ViewBoothsTag":
                mViewBoothToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = ShowViewBoothPanel;
                break;
            case "MyBoothsTag":
                mMyBoothToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = ShowMyBoothPanel;
                break;
            case "CloseBtn":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickCloseBtn;
                break;
            case "token_component":
                // The token bar is created at assembly time and given four token ids in this
                // order.
                currencyHelper = widget.widgetGo.AddComponent<CommonTokenHelper>();
                List<int> idList = new List<int>();
                idList.Add(5);
                idList.Add(4);
                idList.Add(2);
                idList.Add(3);

                currencyHelper.Init(idList);
                break;
        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen { get { return true; } }
    public override void OnStart(object param)
    {
        NotifyMsg = AuctionManager.GetInstance().GetAuctionNotifyMsg();
        // Without a cached info message, OnStart returns before reading param, which leaves
        // mToggle at 0 and the two listing tabs' active state unchanged.
        if (NotifyMsg == null)
        {
            return;
        }
        // Both fields refer to the same menuItems list of the message.
        mAuctionInfo = NotifyMsg.menuItems;
        mAuctionTimeList = NotifyMsg.menuItems;
        mGridVipList = NotifyMsg.grids;

        // param is unboxed as an int, so callers must pass an int. For example, 15 becomes goods
        // id 15 with the browse tab (mToggle 2), 0 or -3 become the shop tab (1), and 2 stays 2.
        int toggle = (int)param;

        if (toggle > 10)
        {
            mAuctionGoodsID = toggle;
            mToggle = 2;
        }
        else
        {
            mToggle = toggle;

            if (mToggle <= 0)
            {
                mToggle = 1;
            }
        }

        // Both listing tabs are shown or hidden according to the AUCTION function state; the shop
        // tab is left as it is.
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mViewBoothToggle.gameObject, FunctionDataManager.AUCTION);
        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mMyBoothToggle.gameObject, FunctionDataManager.AUCTION);
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.FADE;
        }
    }


    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        mOpenRoleBag = false;

        // If the role bag UI is open, it is closed now and mOpenRoleBag remembers this so
        // OnClickCloseBtn can reopen it.
        ASteinUIBase mRoleBagUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag);
        if (mRoleBagUI != null)
        {
            mOpenRoleBag = true;

            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, null);

        }

        // Only the shop or browse tab can start selected, and the own-listings tab always starts
        // off. A mToggle of 3 or more selects neither tab, and the else branch still records Shop.
        mShopToggle.Set(mToggle == 1);
        mViewBoothToggle.Set(mToggle == 2);
        mMyBoothToggle.Set(false);

        // The browse handler is called directly with a null sender. It returns early unless the
        // browse toggle is already on, which the Set above ensures when mToggle is 2.
        if (mAuctionGoodsID > 0 || mToggle == 2)
        {
            ShowViewBoothPanel(null);
        }
        else
        {
            mCurrentPanel = AuctionPanelType.Shop;
        }
    }


    private void ShowShopPanel(UnityEngine.GameObject pObj)
    {
        // Each tab handler acts only when its own toggle is now on.
        if (!mShopToggle.value)
        {
            return;
        }
        mCurrentPanel = AuctionPanelType.Shop;

        // Only the first shop group with entryType 2 gets a shop request. If none matches, no
        // request is sent, but the other sub-panels are still closed.
        for (int i = 0; i < GameMainMarketAndOpertionManager.GetInstance().mShopGroups.Count; i++)
        {
            var shop = GameMainMarketAndOpertionManager.GetInstance().mShopGroups[i];
            if (shop.entryType == 2)
            {
                CommonTools.SendShopReq(shop.shopId, 0);
                break;
            }
        }

        Module.CloseUI(XBModuleDefine.DefineAuction.UI_MyBoooths);
        Module.CloseUI(XBModuleDefine.DefineAuction.UI_ViewBoothPanel);
    }

    private void ShowViewBoothPanel(UnityEngine.GameObject pObj)
    {
        if (!mViewBoothToggle.value)
        {
            return;
        }
        mCurrentPanel = AuctionPanelType.ViewBoothPanel;
        C0851_AuctionQueryReqMessage QueryMessage = new C0851_AuctionQueryReqMessage();
        // Always asks for the first page with an empty search key and page context. goodsId is
        // mAuctionGoodsID, which stays 0 unless OnStart received a goods id.
        QueryMessage.curPage = 1;
        QueryMessage.menuId = -1;
        QueryMessage.searchKey = string.Empty;
        QueryMessage.sortFiled = 0;
        QueryMessage.asc = true;
        QueryMessage.goodsId = mAuctionGoodsID;
        QueryMessage.pageContext = string.Empty;
        Notification SendMsg = GameServerHelper.GetInstance().GetMessage(851);
        SendMsg.SetData(QueryMessage);
        GameServerHelper.GetInstance().SendMessage(SendMsg);

        // Own listings is closed only if it is open, while the shop UI is closed unconditionally.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_MyBoooths))
        {
            Module.CloseUI(XBModuleDefine.DefineAuction.UI_MyBoooths);
        }
        // The auction shop panel is closed too.
        Module.CloseUI(XBModuleDefine.DefineAuction.UI_AUCTION_SHOP);
    }
    private void ShowMyBoothPanel(UnityEngine.GameObject pObj)
    {
        if (!mMyBoothToggle.value)
        {
            return;
        }
        mCurrentPanel = AuctionPanelType.MyBoothPanel;
        C0853_AuctionMyselfReqMessage request = new C0853_AuctionMyselfReqMessage();
        Notification SendMsg = GameServerHelper.GetInstance().GetMessage(853);
        SendMsg.SetData(request);
        GameServerHelper.GetInstance().SendMessage(SendMsg);

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_ViewBoothPanel))
        {
            Module.CloseUI(XBModuleDefine.DefineAuction.UI_ViewBoothPanel);
        }
        Module.CloseUI(XBModuleDefine.DefineAuction.UI_AUCTION_SHOP);
    }

    private void OnClickCloseBtn(UnityEngine.GameObject sender)
    {
        SelfClose(null);

        CloseCurrentPanel();

        if (mOpenRoleBag)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.UI_RoleBag, null);
        }
    }

    private void CloseCurrentPanel()
    {
        if (mCurrentPanel == AuctionPanelType.MyBoothPanel)
        {
            Module.CloseUI(XBModuleDefine.DefineAuction.UI_MyBoooths);
        }
        else if (mCurrentPanel == AuctionPanelType.ViewBoothPanel)
        {
            Module.CloseUI(XBModuleDefine.DefineAuction.UI_ViewBoothPanel);
        }
        else
        {
            Module.CloseUI(XBModuleDefine.DefineAuction.UI_AUCTION_SHOP);
        }
    }
}
