/*
 * Runs the full-screen union auction screen: a tab list built from the manager's menu message, a
 * paged goods grid built from its search response, the union bonus panel, and buttons that send
 * record, my-bids and refresh requests to the game server. It sends requests but holds no auction
 * data of its own, and redraws when the manager raises its events. It subscribes to those events
 * when opening completes and drops them when closing completes. Page 0 responses arrive through
 * OnRefreshMsgInvoke and reset the page counter and scroll, while later pages arrive through
 * OnRefreshMsgInvoke2 and keep both.
 */
using System;
using System.Linq;
using Albenor.Commons.Network;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 公会拍卖主界面
/// </summary>
public class UnionAuctionMainUI : ASteinUIBase
{
    UnityEngine.GameObject mCloseBtn;
    CommonCurrencyHelper mMoneyHelper;
    UIScrollView mGoodsView;
    ContainerWidget mGoodsGrid;
    UIScrollView mTabGroup;
    ContainerWidget mTabGrid;
    UnityEngine.GameObject mTittleItem;
    UnityEngine.GameObject mSaleRecord;
    UnityEngine.GameObject mMyPay;
    UnityEngine.GameObject mUnionInfo;
    UILabel mUnionGetMoney;
	UISprite mUnionGetMoneyType;
    UnityEngine.GameObject mRefreshBtn;
    UnityEngine.GameObject mNoGoods;

    /// <summary>
    /// Last page index requested; OnScrollEndUpdate raises it and Refresh sets it back to 0, so the
    /// first scroll to the end after a page-0 response asks for page 1.
    /// </summary>
    int curPage = 0;

    override public void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CloseBtn":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "money_component":
                mMoneyHelper = SteinGeneralUtils.EnsureComponent<CommonCurrencyHelper>(widget.widgetGo);
                mMoneyHelper.Init();
                break;
            case "GoodsGroup":
                mGoodsView = widget.widgetGo.GetComponent<UIScrollView>();
                mGoodsView.onDragFinished += OnScrollEndUpdate;
                break;
            case "GoodsGrid":
                mGoodsGrid = widget as ContainerWidget;
                // The grid prefab is the loaded goods item object with a UnionAuctionItem
                // component ensured on it.
                UnionAuctionItem item = SteinGeneralUtils.EnsureComponent<UnionAuctionItem>(Module.LoadGameObject(UnionAuctionManager.ITEM_PATH));
                mGoodsGrid.SetPrefab(item);
                break;
            case "TabGroup":
                mTabGroup = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "TabGrid":
                mTabGrid = widget as ContainerWidget;
                break;
            case "TitleItem":
                mTittleItem = widget.widgetGo;
                // The title item is only a template for tabs, so it stays hidden; ManualAssembleUI
                // turns it into the tab grid prefab.
                mTittleItem.SetActive(false);
                break;
            case "SaleRecord":
                mSaleRecord = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnSaleRecordClick;
                break;
            case "MyPay":
                mMyPay = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnMyPayClick;
                break;
            case "UnionInfo":
                mUnionInfo = widget.widgetGo;
				mUnionGetMoneyType = widget.widgetGo.transform.Find("UnionGetMoneyType").GetComponent<UISprite>();
                break;
            case "UnionGetMoney":
                mUnionGetMoney = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Refresh":
                mRefreshBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnRefreshClick;
                break;
            case "NoGoods":
                mNoGoods = widget.widgetGo;
                break;
        }
    }

    override public void OnStart(object param = null)
    {
        // MenuMsg must be set on the manager before the screen starts, because the tabs come from
        // its menuItems.
        mTabGrid.SetContents(UnionAuctionManager.GetInstance().MenuMsg.menuItems.ToArray());
        Refresh();
    }
    
    override public UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.FullScreen; }
    }

    override public void OnOpenBegin()
    {

    }

    override public void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Each handler added here has a matching removal in OnCloseComplete, and both page events
        // also refresh the tabs' state.
        UnionAuctionManager.GetInstance().OnMustBuyInvoke += RefreshSearchMsg;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke += Refresh;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke += RefreshTittleItem;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke2 += Refresh2;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke2 += RefreshTittleItem;
        UnionAuctionManager.GetInstance().OnGetMoneyChangeInvoke += RefreshUnionMyInfo;
    }

    override public void OnCloseComplete()
    {
        base.OnCloseComplete();
        // The goods rows are cleared on close; RefreshSearchMsg rebuilds them from the manager's
        // list on the next refresh.
        mGoodsGrid.container.Clear();
        UnionAuctionManager.GetInstance().OnMustBuyInvoke -= RefreshSearchMsg;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke -= Refresh;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke -= RefreshTittleItem;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke2 -= Refresh2;
        UnionAuctionManager.GetInstance().OnRefreshMsgInvoke2 -= RefreshTittleItem;
        UnionAuctionManager.GetInstance().OnGetMoneyChangeInvoke -= RefreshUnionMyInfo;
    }

    override protected void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        //set item
        UnionAuctionTitleItem item = SteinGeneralUtils.EnsureComponent<UnionAuctionTitleItem>(mTittleItem);
        item.AutoAssembleUI(false);
        mTabGrid.SetPrefab(item);
    }

    override public string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    override public string Displayer
    {
        get
        {
            return "Main";
        }
    }

    override public bool FullScreen
    {
        get
        {
            return true;
        }
    }

    override public void OnStop(object param = null)
    {

    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="pObj"></param>
    void OnCloseClick(UnityEngine.GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// 请求竞价记录
    /// </summary>
    /// <param name="pObj"></param>
    void OnSaleRecordClick(UnityEngine.GameObject pObj)
    {
        // Only sends an empty request; this method changes nothing on screen.
        var msg = new ProtoBid.C0355_BidRecordsReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(355);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 请求我的竞价
    /// </summary>
    /// <param name="pObj"></param>
    void OnMyPayClick(UnityEngine.GameObject pObj)
    {
        var msg = new ProtoBid.C0353_BidSelfBidInfoReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(353);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void Refresh()
    {
        // Used for page-0 responses: resets the page counter, rebuilds the grid, sets the goods
        // view's drag amount back to 0, its start, and then updates the bonus panel.
        curPage = 0;
        RefreshSearchMsg();
        mGoodsView.SetDragAmount(0, 0, false);
        RefreshUnionMyInfo();
    }

    void Refresh2()
    {
        // Used after a later page is merged: rebuilds the grid with the whole merged list but
        // keeps curPage and the scroll position.
        RefreshSearchMsg();
        RefreshUnionMyInfo();
    }

    void RefreshSearchMsg()
    {
        // The grid is cleared and refilled with the full list each time, not appended to, because
        // the manager's list already holds every loaded page; NoGoods shows only when that list is
        // empty.
        mGoodsGrid.container.Clear();
        mGoodsGrid.SetContents(UnionAuctionManager.GetInstance().SearchMsg.queryItems.ToArray());
        mNoGoods.SetActive(UnionAuctionManager.GetInstance().SearchMsg.queryItems.Count == 0);
    }


    /// <summary>
    /// 刷新公会信息
    /// </summary>
    void RefreshUnionMyInfo()
    {
        // A negative bonus hides the union panel, so -1 hides it while 0 shows it with 0; the
        // label and token icon are updated either way.
        if (UnionAuctionManager.GetInstance().SearchMsg.bonus < 0)
        {
            mUnionInfo.SetActive(false);
        }
        else
        {
            mUnionInfo.SetActive(true);
        }
        mUnionGetMoney.text = UnionAuctionManager.GetInstance().SearchMsg.bonus.ToString();
		CommonTools.SetTokenTypeSmallIcon (mUnionGetMoneyType,UnionAuctionManager.GetInstance().SearchMsg.bonusTokenType);
    }

    /// <summary>
    /// 点击刷新
    /// </summary>
    /// <param name="pObj"></param>
    void OnRefreshClick(UnityEngine.GameObject pObj)
    {
        ProtoBid.C0351_BidQueryReqMessage msg = new ProtoBid.C0351_BidQueryReqMessage();
        // Refresh always asks for page 0 of the current menu, so the response replaces the list
        // and Refresh resets paging.
        msg.curPage = 0;
        msg.menuId = UnionAuctionManager.GetInstance().SearchMsg.menuId;
        var notification = GameServerHelper.GetInstance().GetMessage(351);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);

    }

    /// <summary>
    /// 刷新标签
    /// </summary>
    void RefreshTittleItem()
    {
        // Entries that are not UnionAuctionTitleItem are skipped.
        for (int i = 0; i < mTabGrid.container.Count; i++)
        {
            var item = mTabGrid.container.GetItem(i) as UnionAuctionTitleItem;
            if (item == null)
            {
                continue;
            }
            item.RefreshState();
        }
    }

    /// <summary>
    /// 滑动到底部刷新
    /// </summary>
    void OnScrollEndUpdate()
    {
        // Only when the vertical constrain offset for the content's lower bound is under 5 is the
        // list treated as scrolled to the end; any other drag end returns without a request.
        var co = mGoodsView.panel.CalculateConstrainOffset(mGoodsView.bounds.min, mGoodsView.bounds.min);
        if (co.y < 5)
        {
            curPage++;
        }
        else
        {
            return;
        }
        ProtoBid.C0351_BidQueryReqMessage msg = new ProtoBid.C0351_BidQueryReqMessage();
        // The next page is requested for the current menu, and the manager merges its response
        // into the stored list.
        msg.curPage = curPage;
        msg.menuId = UnionAuctionManager.GetInstance().SearchMsg.menuId;
        var notification = GameServerHelper.GetInstance().GetMessage(351);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
