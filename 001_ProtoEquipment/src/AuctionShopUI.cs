/*
 * Drives a full-screen shop panel made of a column of shop tabs, a grid of goods and a detail pane
 * for buying one good. InitPlaza builds the tabs from the market manager's shop groups that match
 * the shop info's entryType and the role's level, subscribes to buy and red-point events, and
 * calls RefreshPlaza. RefreshPlaza selects the tab for the message's shopId, fills the grid from
 * mMsg0470 and preselects a good. Item events from the grid set mCurBuyItem and redraw the detail
 * pane, while the count setter keeps the count within limits and redraws the total price. The buy
 * button sends message 471, and buy-count events patch the stored list and redraw the limits;
 * OnStop removes every subscription made by OnStart and InitPlaza.
 */
using ProtoShop;
using Albenor.Commons.Network;
using UnityEngine;

public class AuctionShopUI : ASteinUIBase
{
    private ContainerWidget mShopContain;
    private ContainerWidget mItemsContainer;
    
    private GameObject mBuyBtn;
    private GameObject mBuyPart;
    private GameObject mBuyMinBtn;
    private GameObject mBuyMaxBtn;
    private GameObject mBuyMinusBtn;
    private GameObject mBuyAddBtn;

    private GameObject mTokenPart;
    private UILabel mItemOriPrice;
    private UILabel mItemRealPrice;
    private UILabel mItemTottalPrice;
    private UISprite mItemOriPriceType;
    private UISprite mItemRealPriceType;
    private UISprite mItemTottalPriceType;
    private UIIcon mItemOriPriceType2;
    private UIIcon mItemRealPriceType2;
    private UIIcon mItemTottalPriceType2;

    private UILabel mItemName;
    private UILabel mDiscount;
    private UILabel mItemBuyLimit;
    private UILabel mItemTimeLimit;
    private UILabel mItemDesc;
    private UILabel mItemBuyCount;
    private UIInput mBuyCountInput;
    private int _buyItemCount = 1;
    /// <summary>
    /// Setting the count only takes effect while a good is selected; otherwise the value is dropped
    /// and the stored count keeps its old value. The value is clamped to 1..100 and then capped at
    /// the good's remaining purchases, after which the count label and total price are redrawn.
    /// </summary>
    private int mBuyItemCount
    {
        set
        {
            if (null != mCurBuyItem)
            {
                ShopItemInfoItem item = mCurBuyItem.mGoodsData;
                value = Mathf.Clamp(value, 1, 100);
                // Remaining purchases are maxTimes minus buyedTimes. With maxTimes 5 and
                // buyedTimes 3, a request for 100 becomes 2; with none left, the count becomes 0
                // or less, which OnClickBuyBtn rejects.
                if (null != item.buyTimes && value > item.buyTimes.maxTimes - item.buyTimes.buyedTimes)
                {
                    value = item.buyTimes.maxTimes - item.buyTimes.buyedTimes;
                }
                _buyItemCount = value;
                mItemBuyCount.text = value.ToString();
                RefreshBuyTottalPrice();
            }
        }
        get
        {
            return _buyItemCount;
        }
    }

    private GameObject mGoodsPart;
    private ContainerWidget mGoodsContain;

    public UIToggle mLastToggle;

    private GameObject mSpecialCost;
    private UIIcon mSpecialCostIcon;
    private UILabel mSpecialCostValue;

    /// <summary>
    /// Holds the shop info for the shop on show. It is set by InitPlaza and by module operation 17,
    /// and read by every refresh and by HandleShopBuyInvoke, which writes buy counts back into its
    /// list.
    /// </summary>
    public C0470_ShopInfoRespMessage mMsg0470;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param = null)
    {
        // Grid item events drive which good the detail pane shows; this handler is removed again
        // in OnStop.
        mItemsContainer.container.OnItemEvent += PlazaItemHandleItemEvent;
        InitPlaza(param);
    }

    public override int[] BackBgUI
    { 
        get 
        { 
            return new int[]{45, 0};
        }
    }
    public override void OnOpenBegin()
    {}

    #region UI的资源加载和释放
    /// <summary>
    /// Removes the grid, buy and red-point handlers added in OnStart and InitPlaza, and empties the
    /// goods grid.
    /// </summary>
    public override void OnStop(object param = null)
    {
        mItemsContainer.container.OnItemEvent -= PlazaItemHandleItemEvent;
        mItemsContainer.container.Clear();

        var market = GameMainMarketAndOpertionManager.GetInstance();
        market.HandleShopBuyRespInvok -= HandleShopBuyInvoke; 
		RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;
    }

    /// <summary>
    /// Loads the three item prefabs and installs them on the tab, goods and cost containers, which
    /// must already have been bound by OnPostWidgetAssemble.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        var handle1 = Module.LoadGameObject("AuctionShopTypeTemplate");
        AuctionShopTypeTemplate typeTemplate = 
            SteinGeneralUtils.EnsureComponent<AuctionShopTypeTemplate>(handle1);
        mShopContain.SetPrefab(typeTemplate);

        var handle2 = Module.LoadGameObject("AuctionShopGoodsTemplate");
        AuctionShopGoodsTemplate goodsTemplate = 
            SteinGeneralUtils.EnsureComponent<AuctionShopGoodsTemplate>(handle2);
        mItemsContainer.SetPrefab(goodsTemplate);

        var handle3 = Module.LoadGameObject("ShopNeedItem");
        AuctionShopNeedTemplate needTemplate = 
            SteinGeneralUtils.EnsureComponent<AuctionShopNeedTemplate>(handle3);
        mGoodsContain.SetPrefab(needTemplate);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    #endregion

    /// <summary>
    /// Widgets are bound by GameObject name, and the buy and count buttons get their click handlers
    /// here. "ItemCount" carries both the count label and the input field, and typing in it runs
    /// UpdateCountLabel.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ShopContain":
                mShopContain=widget as ContainerWidget;
                break;
            case "ItemGroup":
                mItemsContainer=widget as ContainerWidget;
                break;
            case "BuyButton":
                mBuyBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickBuyBtn;
                break;
            case "BuyPart":
                mBuyPart = widget.widgetGo;
                break;
            case "BuyMin":
                mBuyMinBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickBuyMinBtn;
                break;
            case "BuyMinuse":
                mBuyMinusBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickBuyMinusBtn;
                break;
            case "BuyAdd":
                mBuyAddBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickBuyAddBtn;
                break;
            case "BuyMax":
                mBuyMaxBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickBuyMaxBtn;
                break;
            case "Token":
                mTokenPart = widget.widgetGo;
                break;
            case "ItemOriPrice":
                mItemOriPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemRealPrice":
                mItemRealPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemTottalPrice":
                mItemTottalPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemOriPriceType":
                mItemOriPriceType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ItemRealPriceType":
                mItemRealPriceType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ItemTottalPriceType":
                mItemTottalPriceType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ItemOriPriceType2":
                mItemOriPriceType2 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "ItemRealPriceType2":
                mItemRealPriceType2 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "ItemTottalPriceType2":
                mItemTottalPriceType2 = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mItemName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Limit":
                mItemBuyLimit = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TimeLimit":
                mItemTimeLimit = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemDes":
                mItemDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ItemCount":
                mItemBuyCount = widget.widgetGo.GetComponent<UILabel>();
                mBuyCountInput = widget.widgetGo.GetComponent<UIInput>();
                EventDelegate.Add(mBuyCountInput.onChange, UpdateCountLabel);
                break;
            case "Discount":
                mDiscount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Goods":
                mGoodsPart = widget.widgetGo;
                break;
            case "GoodsContain":
                mGoodsContain = widget as ContainerWidget;
                break;
        }
    }

    private void OnClickCloseBtn(GameObject pObj)
    {
        //传空的param表示关闭时什么都不做 直接关闭 如果有带参数则关闭时切到对应UI
        SelfClose(null);
    }

    public void InitPlaza(object param)
    {
        // The message drives both the tab filter and the rest of the refresh, and the tabs are
        // rebuilt from scratch on every call.
        mMsg0470 = param as C0470_ShopInfoRespMessage;
        mShopContain.container.Clear();
        for (int i = 0; i < GameMainMarketAndOpertionManager.GetInstance().mShopGroups.Count; i++)
        {
            ShopMallItem group = GameMainMarketAndOpertionManager.GetInstance().mShopGroups[i];
            // A group is listed only when its entryType equals the message's and its openRoleLevel
            // is not above the role's level; for example, a group opening at level 30 is hidden
            // from a level 29 role.
            if (group.entryType != mMsg0470.entryType)
            {
                continue;
            }
            if (group.openRoleLevel > RoleCharacter.GetInstance().Level)
            {
                continue;
            }
            mShopContain.container.AddItem(group);
        }
        mShopContain.container.Reposition();
        
        var market = GameMainMarketAndOpertionManager.GetInstance();
        // These subscriptions are added each time InitPlaza runs and are removed in OnStop.
        market.HandleShopBuyRespInvok += HandleShopBuyInvoke;
		RedPointSystem.GetInstance ().onNormalPointChangeInvoke += OnRedPointChangeInVoke;

        RefreshPlaza();
    }

    public void RefreshPlaza()
    {
        //更新左侧的商店分类 tokens数量
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID, 18, mMsg0470);
        // The first tab whose shopId matches the message is switched on and kept as mLastToggle,
        // which AuctionShopTypeTemplate turns back on when another tab is clicked. If no tab
        // matches, mLastToggle keeps its earlier value.
        for (int i = 0; i < mShopContain.container.Count; i++)
        {
            AuctionShopTypeTemplate template = mShopContain.container.GetItem(i) as AuctionShopTypeTemplate;
            if (template.mGroup.shopId == mMsg0470.shopId)
            {
                template.mBtn.Set(true);
                mLastToggle = template.mBtn;
                break;
            }
        }

        //更新中间的商品
        mItemsContainer.container.Clear();
        // The selection is cleared before the grid is refilled, so the count setter ignores
        // changes until a new good is chosen. The grid is then scrolled back to its start.
        mCurBuyItem = null;
        mItemsContainer.SetContents(mMsg0470.shopItemInfoItemList.ToArray());
        mItemsContainer.container.Reposition();
        UIScrollView scroll = this.mItemsContainer.widgetGo.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);

        ContainerWidget containerWidget = mItemsContainer;

        //判断是否有物品定位 指引上的 
        if (mMsg0470.locationGoodsId <= 0)
        {
            // A locationGoodsId of 0 or less means no located good, so the first item in the grid
            // is selected.
            AuctionShopGoodsTemplate template = containerWidget.container.GetItem(0) as AuctionShopGoodsTemplate;
            template.ClickGoodItem(null);
        }
        else
        {
            // The list and the grid share indexes because the grid was filled from this same list,
            // so index i picks the template for the matching good.
            for (int i = 0; i < mMsg0470.shopItemInfoItemList.Count; i++)
            {
                ShopItemInfoItem item = mMsg0470.shopItemInfoItemList[i];
                if (item.goodsBaseItem.item.commonItem.goodsId == mMsg0470.locationGoodsId)
                {
                    AuctionShopGoodsTemplate template = containerWidget.container.GetItem(i) as AuctionShopGoodsTemplate;
                    template.ClickGoodItem(null);

                    if (i < 8)//不用滑动 一屏显示两列 滑动两行后开始滑
                    {
                        scroll.SetDragAmount(0, 0, false);
                    }
                    else
                    {
                        // Later goods scroll to their row over half the count, both by integer
                        // division: i 10 in 20 goods gives 5 / 10 = 0.5. Any result of 0.8 or more
                        // jumps to the end, so i 17 in 20 gives 8 / 10 = 0.8 and scrolls to 1.
                        float pos = i / 2 * 1.0f / (mMsg0470.shopItemInfoItemList.Count / 2);
                        if (pos >= 0.8f)
                        {
                            pos = 1;
                        }
                        scroll.SetDragAmount(0, pos, false);
                    }
                    return;//定位只有无需遍历continue
                }
            }
            //指引定位不可用时 选第一个
            AuctionShopGoodsTemplate clickTemplate = containerWidget.container.GetItem(0) as AuctionShopGoodsTemplate;
            clickTemplate.ClickGoodItem(null);
        }
    }

    /// <summary>
    /// The purchase is sent only when a good is selected and the count is above 0. The request
    /// carries the shop id, the good's itemId and the count, which the setter has already limited
    /// to 1..100 and to the remaining purchases.
    /// </summary>
    private void OnClickBuyBtn(GameObject pObj)
    {
        if (null == mCurBuyItem || mBuyItemCount <= 0)
        {
            //选择购买物品领取 或者购买个数数量 0个
            AlertHelper.Text(ManualLangCommon.GetString(713));
            return;
        }
        C0471_ShopGoodsBuyReqMessage message = new C0471_ShopGoodsBuyReqMessage();
        message.shopId = mMsg0470.shopId;
        message.itemId = mCurBuyItem.mGoodsData.itemId;
        message.buyNumber = mBuyItemCount;
        Notification t = GameServerHelper.GetInstance().GetMessage(471);
        ProtobufMessageExtensions.SetData(t, message);
        GameServerHelper.GetInstance().SendMessage(t);
    }

    /// <summary>
    /// Min and Max set 1 and 100, and the setter then lowers Max to the remaining purchases. Minus
    /// and Add step by one from the current count, with the setter keeping the result in range, so
    /// Minus at 1 stays 1 and Add at 100 stays 100.
    /// </summary>
    private void OnClickBuyMinBtn(GameObject pObj)
    {
        mBuyItemCount = 1;
    }
    private void OnClickBuyMaxBtn(GameObject pObj)
    {
        mBuyItemCount = 100;
    }
    private void OnClickBuyMinusBtn(GameObject pObj)
    {
        mBuyItemCount--;
    }
    private void OnClickBuyAddBtn(GameObject pObj)
    {
        mBuyItemCount++;
    }
    private void UpdateCountLabel()
    {
        // Non-numeric text resets both the field and the count to 1. Numbers are forced into
        // 1..100 and written back to the field before the setter applies the remaining-purchase
        // cap, which may lower the count further.
        if (!CommonTools.IsNumic(mBuyCountInput.value))
        {
            mBuyCountInput.value = "1";
            mBuyItemCount = 1;
            return;
        }
        int value = int.Parse(mBuyCountInput.value);
        if (value > 100)
        {
            value = 100;
        }
        if (value <= 0)
        {
            value = 1;
        }
        mBuyCountInput.value = value.ToString();
        mBuyItemCount = value;
    }

    /// <summary>
    /// Any item event from the grid, whatever its eventOp, makes that item the good shown in the
    /// detail pane. A non-goods item leaves mCurBuyItem null and the pane unchanged.
    /// </summary>
    private void PlazaItemHandleItemEvent(int eventOp, ASUIItemBase item)
    {
        mCurBuyItem = item as AuctionShopGoodsTemplate;
        RefreshBuyItemInfo();
    }

    AuctionShopGoodsTemplate mCurBuyItem;
    /// <summary>
    /// 滑动列表某一某项
    /// </summary>
    private void RefreshBuyItemInfo()
    {
        if (null == mCurBuyItem)
        {  
            return;
        }

        // Resetting the count to 1 also redraws the total price for the new good, through the
        // setter.
        mBuyItemCount = 1;
        ShopItemInfoItem item = mCurBuyItem.mGoodsData;
        ItemCell config = CommonTools.GetItemCell(item.goodsBaseItem.item);
        mItemName.text = config.data.name;
          
        mItemDesc.text = CommonTools.General_Black + config.data.desc;
        //滚动条调整为顶部 防止被沿用上次查看的无条目位置
        UIScrollView scroll = this.mItemDesc.transform.parent.GetComponent<UIScrollView>();
        if (null != scroll)
        {
            scroll.SetDragAmount(0, 0, false);
        }
        RefreshBuyTime(item);

        // The price comes from the first entry in consumeTokens only. Goods costs are used only
        // when there is no token cost, and with neither the pane keeps whichever part was last
        // shown.
        if (null != item.consumeTokens && item.consumeTokens.Count > 0)
        {
            mTokenPart.SetActive(true);
            mGoodsPart.SetActive(false);

            // The buy controls sit at y -170 under the token prices and at y -230 under the goods
            // list.
            mBuyPart.transform.localPosition = new Vector3(mBuyPart.transform.localPosition.x, -170, mBuyPart.transform.localPosition.z);
            mItemOriPriceType2.gameObject.SetActive(false);
            mItemRealPriceType2.gameObject.SetActive(false);
            mItemTottalPriceType2.gameObject.SetActive(false);
            mItemOriPriceType.gameObject.SetActive(true);
            mItemRealPriceType.gameObject.SetActive(true);
            mItemTottalPriceType.gameObject.SetActive(true);

            CommonTools.SetTokenTypeSmallIcon(mItemOriPriceType, item.consumeTokens[0].tokenId);
            CommonTools.SetTokenTypeSmallIcon(mItemRealPriceType, item.consumeTokens[0].tokenId);
            CommonTools.SetTokenTypeSmallIcon(mItemTottalPriceType, item.consumeTokens[0].tokenId);

            mItemOriPrice.text = string.Format("[s]{0}[/s]", item.consumeTokens[0].primePrice.ToString());
            mItemRealPrice.text = item.consumeTokens[0].price.ToString();
            // When the original price differs from the actual price, the struck-through original
            // is shown with a discount text. Otherwise the original is hidden and a different text
            // is shown.
            if (item.consumeTokens[0].primePrice != item.consumeTokens[0].price)
            {
                mDiscount.text = ManualLangCommon.GetString(70005);
                mItemOriPrice.gameObject.SetActive(true);
            }
            else
            {
                mDiscount.text = ManualLangCommon.GetString(45512);
                mItemOriPrice.gameObject.SetActive(false);
            }
        }
        else if (null != item.consumeGoods && item.consumeGoods.Count > 0)
        {
            mTokenPart.SetActive(false);
            mGoodsPart.SetActive(true);

            mBuyPart.transform.localPosition = new Vector3(mBuyPart.transform.localPosition.x, -230, mBuyPart.transform.localPosition.z);
            mGoodsContain.SetContents(item.consumeGoods.ToArray());
            mGoodsContain.container.Reposition();
        }
    }

    /// <summary>
    /// Builds two texts for the detail pane: a timed-listing line for itemState 1 or 2 when time is
    /// left, and a limit block from buyTimes and unmet conditions. Any other itemState, or no time
    /// left, leaves the time text empty.
    /// </summary>
    private void RefreshBuyTime(ShopItemInfoItem data)
    {
        string itemState = string.Empty;
        //限时上架
        if (data.itemState == 1
            && data.timeLengthSecond > 0)
        {
            itemState = CommonTools.General_Black;
            // Times of 60 seconds or more are passed to ConvertToHMS7 in whole minutes, so 150
            // seconds becomes 2; shorter times are shown as seconds with a unit string. The two
            // states differ only in the string appended after the time.
            itemState += data.timeLengthSecond >= 60 ?
                CommonTools.ConvertToHMS7(data.timeLengthSecond / 60) :
                data.timeLengthSecond +
                ManualLangCommon.GetString(52110);
            itemState += ManualLangCommon.GetString(70024) + "\n";
        }
        if (data.itemState == 2
            && data.timeLengthSecond > 0)
        {
            itemState = CommonTools.General_Black;
            itemState += data.timeLengthSecond >= 60 ?
                CommonTools.ConvertToHMS7(data.timeLengthSecond / 60) :
                data.timeLengthSecond +
                ManualLangCommon.GetString(52110);
            itemState += ManualLangCommon.GetString(70019) + "\n";
        }
        mItemTimeLimit.text = itemState;



        string itemLimit = string.Empty;
        if (null != data.buyTimes)
        {
            itemLimit = CommonTools.General_Black;
            // Each timesType picks its own format string, filled with remaining and maximum
            // purchases; maxTimes 5 and buyedTimes 2 give 3 and 5. Type 4 and any unknown type
            // share the last string.
            switch (data.buyTimes.timesType)
            {
                case 1:
                    itemLimit += string.Format(ManualLangCommon.GetString(70020), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
                    break;
                case 2:
                    itemLimit += string.Format(ManualLangCommon.GetString(70021), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
                    break;
                case 3:
                    itemLimit += string.Format(ManualLangCommon.GetString(70022), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
                    break;
                case 4:
                default:
                    itemLimit += string.Format(ManualLangCommon.GetString(70023), data.buyTimes.maxTimes - data.buyTimes.buyedTimes, data.buyTimes.maxTimes);
                    break;
            }
            itemLimit += "\n";
        }
        //次数读取判断后 开始判断条件读取
        if (null != data.conds)
        {
            string cond = string.Empty;
            // Only unmet conditions are listed, one per line, and the whole list is wrapped in
            // NGUI's red colour tags.
            for (int i = 0; i < data.conds.Count; i++)
            {
                if(data.conds[i].meet)//满足条件不加
                {
                    continue;
                }
                cond += data.conds[i].condName;
                cond += "\n";
            }
            if (!string.IsNullOrEmpty(cond))
            {
                itemLimit += "[ff0000]" + cond + "[-]";
            }
        }

        // The limit label is hidden when there is neither a purchase limit nor an unmet condition.
        if (string.IsNullOrEmpty(itemLimit))
        {
            mItemBuyLimit.gameObject.SetActive(false);
        }
        else
        {
            mItemBuyLimit.gameObject.SetActive(true);
            mItemBuyLimit.text = itemLimit;
        }
    }

    private void RefreshBuyTottalPrice()
    {
        if (null == mCurBuyItem)
        {
            return;
        }

        ShopItemInfoItem item = mCurBuyItem.mGoodsData;
        if (null != item.consumeTokens && item.consumeTokens.Count > 0)
        {
            // Token costs show the first token's price times the count, so price 30 and count 4
            // give 120. Goods costs are instead passed to each cost template, which redraws for
            // the count.
            mItemTottalPrice.text = ( item.consumeTokens[0].price * mBuyItemCount ).ToString();
        }
        else if (null != item.consumeGoods && item. consumeGoods.Count > 0)
        {
            for (int i = 0; i < mGoodsContain.container.Count; i++)
            {
                AuctionShopNeedTemplate shopTemplate = mGoodsContain.container.GetItem(i) as AuctionShopNeedTemplate;
                shopTemplate.RefreshBuyCount(mBuyItemCount);
            }
        }
    }

    /// <summary>
    /// The time argument is stored as the new buyedTimes, replacing the old value rather than
    /// adding to it, for every listed good with that itemId that has a purchase limit. If that good
    /// is the one on show, its limit text and the template's grey state are redrawn.
    /// </summary>
    private void HandleShopBuyInvoke(int id,int time)
    {
        for (int i = 0; i < mMsg0470.shopItemInfoItemList.Count; i++)
        {
            if(mMsg0470.shopItemInfoItemList[i].itemId == id && null != mMsg0470.shopItemInfoItemList[i].buyTimes)
            {
                mMsg0470.shopItemInfoItemList[i].buyTimes.buyedTimes = time;
            }
        }

        if (id == mCurBuyItem.mGoodsData.itemId)
        {
            RefreshBuyTime(mCurBuyItem.mGoodsData);
            mCurBuyItem.RefreshIconGray();
        }
    }
	
    //红点更改的回调
    public void OnRedPointChangeInVoke( int id,int uiID, bool bAdd)
    {		
        // Only red point 74 is handled, and only the first tab's red point is refreshed from
        // RedPointSystem; with no tabs, the change is ignored.
        if (id == 74) 
        {
			if(mShopContain.container.Count <= 0)
			{
				return;
			}
			AuctionShopTypeTemplate typeTempalte = mShopContain.container.GetItem(0) as AuctionShopTypeTemplate;
			typeTempalte.mRedPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(74));
		}
    }
}
