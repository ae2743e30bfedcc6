/*
 * Holds the shared state of the union auction: a lazily created single instance keeps the tab menu
 * message and the current search response, and raises delegate events that the screens and rows
 * subscribe to. Setting SearchMsg either replaces or merges a page, stamps the new items with the
 * receipt time, and then opens the main screen or notifies it. RefreshTryBuyMsg and
 * RefreshRemoveBuyMsg apply a bid response to the stored list and raise the events that redraw
 * rows and the bonus panel.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// 公会拍卖管理
/// </summary>
public class UnionAuctionManager
{
    public const int MODULE_ID = 95;
    public const int MAIN_UI_ID = 1;
    public const int BUY_UI_ID = 2;
    public const int RECORD_UI_ID = 3;
    public const string MAIN_UI_PATH = "UnionAuctioMainUI";
    public const string BUY_UI_PATH = "UnionAuctionBuyItemUI";
    public const string RECORD_UI_PATH = "UnionAuctionRecordUI";
    public const string ITEM_PATH = "UnionAuctionGoodsItem";

    static UnionAuctionManager mInstance;

    public ProtoGoodsCommon.GoodsBaseNumItem mGoodItem;

    /// <summary>
    /// 标签信息
    /// </summary>
    ProtoBid.C0350_BidMenuNotifyMessage mMenuMsg;

    /// <summary>
    /// 搜索信息通知
    /// </summary>
    public SteinSimpleDele OnRefreshMsgInvoke;

    /// <summary>
    /// 分页搜索通知
    /// </summary>
    public SteinSimpleDele OnRefreshMsgInvoke2;

    /// <summary>
    /// 搜索信息
    /// </summary>
    ProtoBid.C0351_BidQueryRespMessage mSearchMsg;

    /// <summary>
    /// 货币刷新
    /// </summary>
    public SteinSimpleDele OnGetMoneyChangeInvoke;

    /// <summary>
    /// 出价后通知
    /// </summary>
    public SteinStringDele OnTryBuyInvok;

    /// <summary>
    /// 移除后不刷新货币
    /// </summary>
    public SteinSimpleDele OnMustBuyInvoke;

    public UnionAuctionManager()
    {

    }

    public static UnionAuctionManager GetInstance()
    {
        if (null == mInstance)
        {
            mInstance = new UnionAuctionManager();
        }
        return mInstance;
    }

    public ProtoBid.C0350_BidMenuNotifyMessage MenuMsg
    {
        set
        {
            mMenuMsg = value;
        }
        get
        {
            return mMenuMsg;
        }
    }

    /// <summary>
    /// Scratch set of uniqueIds, filled and cleared within one merge in the SearchMsg setter.
    /// </summary>
    Dictionary<String, ProtoBid.BidQueryItem> mList = new Dictionary<string, ProtoBid.BidQueryItem>();

    public ProtoBid.C0351_BidQueryRespMessage SearchMsg
    {
        set
        {
            bool needOpen = true;
            // Page 0, or the first response, replaces the stored message; a later page is merged
            // into it by uniqueId and raises OnRefreshMsgInvoke2 instead of OnRefreshMsgInvoke.
            // With stored A, B and a page 1 holding B, C, the list becomes A, B, C.
            if(value.curPage == 0 || mSearchMsg == null)
            {
                mSearchMsg = value;
            }
            else
            {
                needOpen = false;
                mSearchMsg.curPage = value.curPage;
                foreach(var a in mSearchMsg.queryItems)
                {
                    mList.Add(a.uniqueId, a);
                }

                foreach(var a in value.queryItems)
                {
                    if(mList.ContainsKey(a.uniqueId))
                    {
                        continue;
                    }
                    mSearchMsg.queryItems.Add(a);
                }

                mList.Clear();
            }

            foreach (var a in value.queryItems)
            {
                // Every item of the received page is stamped with the receipt time, truncated to whole seconds.
                // The row countdown measures from this stamp.
                a.curTime = (int)UnityEngine.Time.realtimeSinceStartup;
            }
            // If the main screen is not open, it is opened and no event fires, whatever the page.
            if (!SteinModuleManager.GetInstance().IsOpen(MODULE_ID, MAIN_UI_ID))
            {
                SteinModuleManager.GetInstance().OpenUI(MODULE_ID, MAIN_UI_ID, SearchMsg);
            }
            else
            {
                if(needOpen && OnRefreshMsgInvoke != null)
                {
                    OnRefreshMsgInvoke();
                }
                if(!needOpen && OnRefreshMsgInvoke2 != null)
                {
                    OnRefreshMsgInvoke2();
                }
            }
        }
        get
        {
            return mSearchMsg;
        }
    }

    /// <summary>
    /// 刷新竞标后信息
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefreshTryBuyMsg(ProtoBid.C0352_BidBidRespMessage pMsg)
    {
        // An unknown uniqueId changes nothing and raises no event.
        var item = mSearchMsg.queryItems.Find(o => o.uniqueId == pMsg.uniqueId);
        if (item != null)
        {
            item.bidding = pMsg.bidding;
            item.curPrice = pMsg.curPrice;
            item.bidPrice = pMsg.bidPrice;
            item.reachBidPriceMax = pMsg.reachBidPriceMax;
            // Rows are told the changed id before the bonus panel is refreshed.
            if(OnTryBuyInvok != null)
            {
                OnTryBuyInvok(pMsg.uniqueId);
            }

            if(OnGetMoneyChangeInvoke != null)
            {
                OnGetMoneyChangeInvoke();
            }
        }
    }

    /// <summary>
    /// 刷新一口价后信息
    /// </summary>
    /// <param name="pMsg"></param>
    public void RefreshRemoveBuyMsg(ProtoBid.C0352_BidBidRespMessage pMsg)
    {
        // The money event fires even when the id was not in the list, but OnMustBuyInvoke fires
        // only if an item was removed.
        RemoveSearchItem(pMsg.uniqueId);
        if (OnGetMoneyChangeInvoke != null)
        {
            OnGetMoneyChangeInvoke();
        }
    }

    /// <summary>
    /// 移除物品
    /// </summary>
    /// <param name="id"></param>
    public void RemoveSearchItem(String id)
    {
        // Matching is by uniqueId, and only the first match is removed.
        var item = mSearchMsg.queryItems.Find(o => o.uniqueId == id);
        if (item != null)
        {
            mSearchMsg.queryItems.Remove(item);
            if(OnMustBuyInvoke != null)
            {
                OnMustBuyInvoke();
            }
        }
    }
}
