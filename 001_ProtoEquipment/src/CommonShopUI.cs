/*
 * Runs a full-screen shop window built from a shop-info response. The window has a scrollable
 * goods list on the left, details of the selected goods on the right, a buy-count editor and an
 * optional countdown to the next timed refresh. OnOpenComplete depends on two earlier steps: the
 * widgets cached by OnPostWidgetAssemble and the response stored by OnStart. A list click selects
 * a row by index and redraws the right side from the matching list element, and the buy button
 * sends request 471 with the current count. UpdateShopdata applies one purchase result, UpdateShop
 * applies a whole new shop response, and Update redraws the countdown each frame.
 */
using UnityEngine;
using ProtoCommon;
using ProtoShop;
using Albenor.Commons.Network;

public class CommonShopUI : ASteinUIBase
{
    /// <summary>
    /// Quantity put into the purchase request. ShowRightPart resets it to 1 for each goods shown,
    /// the minus button keeps it at 1 or more, and OnClickBuyAdd and OnClickBuyMax can set it to
    /// the remaining limit. If that limit is 0, the count becomes 0 and OnClickBuyBtn refuses to
    /// send.
    /// </summary>
    public int mBuyCount = 1;
    #region controls
    private UILabel mShopNameLabel;

    private UIScrollView mShopScrollView;
    private ContainerWidget mShopContainer;

    private GameObject mFreshTimeGo;
    private UILabel mFreshTimeLabel;

    private UIIcon mRightItemIcon;
    private UISprite mRightItemFrame;
    private GameObject mRefreshBtn;
    private UILabel mRightItemLevel;
    private GameObject mRightItemEffect;
    private UILabel mRightItemName;
    private UILabel mRightBuyTime;
    private UILabel mItemDeslabel;
    private UILabel mConditionLabel;
    private ContainerWidget mNeedItemContainer;
    private UILabel mConditionNoticeLabel;
    private UILabel mNeedNoticeLabel;

    private GameObject mTopConditionGo;
    private UISprite mTopIcon;
    private UILabel mTopConditionLabel;

    private GameObject mBuyContent;

    private CommonTokenHelper currencyHelper;
    private UIInput mBuyCountInput;
    #endregion

    /// <summary>
    /// Latest shop-info response, replaced by OnStart and UpdateShop. Every view and request reads
    /// the shop id, the goods list and the refresh settings from it.
    /// </summary>
    private C0470_ShopInfoRespMessage mMsg0470;

    /// <summary>
    /// the current selected goods ,null ,means no goods
    /// </summary>
    private ShopItemInfoItem mCurrentShopGoodsInfo;

    /// <summary>
    /// refresh timer,record the time the start refresh
    /// </summary>
    private int mStartTime;
    /// <summary>
    /// true once the timed shop request has been sent for the current countdown
    /// </summary>
    private bool mRefreshRequested;
    /// <summary>
    /// the moment of next refresh,count by second
    /// </summary>
    public int mNextFreshTime;
    /// <summary>
    /// the Item Index which user has selected
    /// </summary>
    private int mCurrentSelected;
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override bool FullScreen
    {
        get { return true; }
    }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.FromBelow; }
    }

    /// <summary>
    /// Seconds left until the next refresh: the server countdown minus the time elapsed since
    /// mStartTime. Example: nextRefresh 300 taken at realtime 1000 and read at realtime 1120 gives
    /// 300 - 1120 + 1000 = 180. Both times are truncated to whole seconds, and the value keeps
    /// falling below zero once it passes 0.
    /// </summary>
    public int LeftTime
    {
        get
        {
            return mNextFreshTime - (int)Time.realtimeSinceStartup + mStartTime;
        }
    }

    public override void OnStart(object param = null)
    {
        // The parameter is cast to the shop-info response and its countdown length is read here,
        // while mStartTime is only set later in OnOpenComplete.
        mMsg0470 = param as C0470_ShopInfoRespMessage;
        mNextFreshTime = mMsg0470.nextRefresh;
        //close the playGuide
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN, false);
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStop(object param = null)
    {
        //open the playGuide
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, XBModuleDefine.DefinePlayerGuide.UI_MAIN, true);
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Each list row and each needed-item row comes from a prefab loaded from the module. The
        // prefab gets its behaviour component and is assembled without auto-assembly before being
        // set as the container's prefab.
        ShopItem shopItem = base.Module.LoadGameObject("ShopItemTemplate").AddComponent<ShopItem>();
        shopItem.AutoAssembleUI(false);
        mShopContainer.SetPrefab(shopItem);
        // Row events carry the row index as eventOp, and HandleItemEvent also uses it as the index
        // into shopItemInfoItemList.
        mShopContainer.container.OnItemEvent += HandleItemEvent;

        ShopNeedItem needItem = base.Module.LoadGameObject("ShopNeedItem").AddComponent<ShopNeedItem>();
        needItem.AutoAssembleUI(false);
        mNeedItemContainer.SetPrefab(needItem);
    }
    private void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        SetSelectedItem(eventOp);
        // This works because ShowLeftPart fills the container from that same list in the same
        // order.
        mCurrentShopGoodsInfo = mMsg0470.shopItemInfoItemList[eventOp];
        ShowRightPart();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Without a location id, the first goods' goodsId is used so that ShowLeftPart preselects
        // it. With an empty list the id stays at 0 or below, and ShowLeftPart falls back to index
        // 0.
        if (mMsg0470.locationGoodsId <= 0 && mMsg0470.shopItemInfoItemList.Count > 0)
        {
            mMsg0470.locationGoodsId = mMsg0470.shopItemInfoItemList[0].goodsBaseItem.item.commonItem.goodsId;
        }
        ShowLeftPart(true);

        // mCurrentSelected was just set by ShowLeftPart's selection. The bounds check skips the
        // right side when the list is empty.
        if (mCurrentSelected >= 0 && mCurrentSelected < mMsg0470.shopItemInfoItemList.Count)
        {
            mCurrentShopGoodsInfo = mMsg0470.shopItemInfoItemList[mCurrentSelected];
            ShowRightPart();
        }

        if (mMsg0470.canRefresh)
        {
            // refresh timeUI
            mStartTime = (int)Time.realtimeSinceStartup;
            mRefreshRequested = false;
            mFreshTimeGo.SetActive(true);
            // The refresh button shows only when a refresh token with a positive num is given. The
            // time label moves to x 200 next to the button, or x 50 without it.
            bool refreshShow = (mMsg0470.refreshToken != null && mMsg0470.refreshToken.num > 0);
            mRefreshBtn.SetActive(refreshShow);
            mFreshTimeLabel.transform.localPosition = new Vector3(refreshShow?200:50, mFreshTimeLabel.transform.localPosition.y, mFreshTimeLabel.transform.localPosition.z);
        }
        else
        {
            //don't show any timeUI
            mFreshTimeGo.SetActive(false);
        }
        currencyHelper.Init(mMsg0470.showTokenTypes);
        mShopNameLabel.text = mMsg0470.shopName;

        // The camera view of the other module is switched off while the shop is open, and
        // OnClickCloseBtn switches it back on.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Show3DCamera, false);

    }
    /// <summary>
    /// set goods at left side
    /// </summary>
    private void SetSelectedItem(int index)
    {
        // The index is stored first so it is kept even before the container is assembled. Then
        // only the row whose id equals the index is highlighted.
        mCurrentSelected = index;
        if (mShopContainer == null)
        {
            return;
        }
        for (int i = 0; i < mShopContainer.container.Count; i++)
        {
            ShopItem item = (mShopContainer.container.GetItem(i) as ShopItem);
            if (item == null)
            {
                continue;
            }
            item.SetSelected(item.id == index);
        }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, so a prefab node with a different name leaves
        // its field unset.
        switch (widget.widgetGo.name)
        {
            case "ShopName":
                mShopNameLabel = (widget as SUILableWidget).lable;
                break;
            case "TimeDes":
                mFreshTimeLabel = (widget as SUILableWidget).lable;
                break;
            case "Name":
                mRightItemName = (widget as SUILableWidget).lable;
                break;
            case "Buytimes":
                mRightBuyTime = (widget as SUILableWidget).lable;
                break;
            case "conditionlabel":
                mConditionLabel = (widget as SUILableWidget).lable;
                break;
            case "ItemDes":
                mItemDeslabel = (widget as SUILableWidget).lable;
                break;
            case "ConditionNoticeLabel":
                mConditionNoticeLabel = (widget as SUILableWidget).lable;
                break;
            case "NeedNoticeLabel":
                mNeedNoticeLabel = (widget as SUILableWidget).lable;
                break;
            case "CurrentCondition":
                mTopConditionLabel = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                mRightItemLevel = (widget as SUILableWidget).lable;
                break;
            case "ScrollView":
                mShopScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "FreshTime":
                mFreshTimeGo = widget.widgetGo;
                //default is false,because no refresh
                mFreshTimeGo.SetActive(false);
                break;
            case "icon":
                mRightItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Frame":
                mRightItemFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "FreshBtn":
                mRefreshBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickFreshBtn;
                break;
            case "BuyButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyBtn;
                break;
            case "TopIcon":
                mTopIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "BtnClick":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTipsBtn;
                break;
            case "TokenType":
                mTopConditionGo = widget.widgetGo;
                break;
            case "BuyContent":
                mBuyContent = widget.widgetGo;
                break;
            case "EFFECT":
                mRightItemEffect = widget.widgetGo;
                break;
            case "ItemGroup":
                mShopContainer = widget as ContainerWidget;
                break;
            case "NeedItemGird":
                mNeedItemContainer = widget as ContainerWidget;
                break;
            case "token_component":
                currencyHelper = widget.widgetGo.AddComponent<CommonTokenHelper>();
                break;
            case "ItemCount":
                mBuyCountInput = (widget as SUIInputWidget).textInput;
                // Each change to the count field is parsed by OnClickInputValue.
                mBuyCountInput.onChange.Add(new EventDelegate(OnClickInputValue));
                break;
        }

    }


    #region listener

    private void OnClickTipsBtn(GameObject go)
    {
        
    }

    /// <summary>
    /// fresh the shop data;
    /// </summary>
    public void OnClickFreshBtn(GameObject go)
    {
        // A manual refresh opens a separate refresh window, which receives the shop id and the
        // token charged for the refresh.
        RefreshShopData data = new RefreshShopData();
        data.ShopId = mMsg0470.shopId;
        data.TokenType = mMsg0470.refreshToken;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_S_REFRESH,data);
    }
    public void OnClickBuyBtn(GameObject go)
    {
        // Nothing is sent without a selected goods. A count of 0 or less shows a localized alert
        // for 3 seconds instead.
        if (mCurrentShopGoodsInfo == null)
        {
            return;
        }
        if (mBuyCount <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(713), 3f);
            return;
        }

        // The request carries the shop id, the goods' itemId and the count. UpdateShopdata handles
        // a C0471 buy response.
        C0471_ShopGoodsBuyReqMessage msg = new C0471_ShopGoodsBuyReqMessage();
        msg.shopId = mMsg0470.shopId;
        msg.itemId = mCurrentShopGoodsInfo.itemId;
        msg.buyNumber = mBuyCount;
        Notification sendNtf = GameServerHelper.GetInstance().GetMessage(471);
        sendNtf.SetData<C0471_ShopGoodsBuyReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(sendNtf);
    }
    #endregion


    /// <summary>
    /// Counts down the refresh timer each frame. A shop request is sent once when LeftTime reaches
    /// exactly 0; any other value, negative included, only redraws the label.
    /// </summary>
    private void Update()
    {
        // mRefreshRequested limits the request to one per countdown, because LeftTime stays 0 on
        // every frame within that second.
        int leftTime = LeftTime;
        if (leftTime == 0)
        {
            //send refresh message to server
            if (!mRefreshRequested)
            {
                mRefreshRequested = true;
                // UpdateShop restarts the countdown and clears this flag whenever a new shop
                // response is applied.
                CommonTools.SendShopReq(mMsg0470.shopId, 0);
            }
            return;
        }
        // The label is rewritten every frame with the localized heading and the formatted
        // remaining time on a second line.
        string strTime = CommonTools.ConvertToHMS(LeftTime);
        mFreshTimeLabel.text = ManualLangCommon.GetString(49102) + "\n" + strTime;
    }

    /// <summary>
    /// refresh the shopInfo;
    /// </summary>
    private void SendRefreshInfo()
    {
        // Sends message 472 carrying only the shop id, using the same get-message, set-data, send
        // sequence as the buy request.
        C0472_ShopRefreshReqMessage msg = new C0472_ShopRefreshReqMessage();
        msg.shopId = mMsg0470.shopId;
        Notification sendNtf = GameServerHelper.GetInstance().GetMessage(472);
        sendNtf.SetData<C0472_ShopRefreshReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(sendNtf);
    }




    #region ShowPart

    private void ShowLeftPart(bool bReset = false)
    {
        // A null list leaves the view and the selection untouched.
        if (mMsg0470.shopItemInfoItemList == null)
        {
            return;
        }
        // The list is refilled from the response first, then a row is chosen.
        mShopContainer.SetContents(mMsg0470.shopItemInfoItemList.ToArray(), -1);
        mShopContainer.container.Reposition();
        if (bReset)
        {
            // Only OnOpenComplete passes true to scroll the list back to its start; UpdateShop
            // keeps the scroll position.
            mShopScrollView.SetDragAmount(0, 0, false);
        }
        if (mMsg0470.locationGoodsId <= 0)
        {
            SetSelectedItem(0);
            return;
        }
        // The selected row is the first one whose itemId, whose goodsId, or any of whose consumed
        // goods' goodsId equals locationGoodsId. Example: locationGoodsId 5, with row 0 consuming
        // goods 5 and row 2 having itemId 5, selects row 0, because each row runs all three tests
        // before the next row is checked.
        for (int i = 0; i < mMsg0470.shopItemInfoItemList.Count; i++)
        {
            ShopItemInfoItem item = mMsg0470.shopItemInfoItemList[i];
            if (item.itemId == mMsg0470.locationGoodsId)
            {
                SetSelectedItem(i);
                return;
            }
            else if (item.goodsBaseItem.item.commonItem.goodsId == mMsg0470.locationGoodsId)
            {
                SetSelectedItem(i);
                return;
            }
                if (item.consumeGoods == null || item.consumeGoods.Count <= 0)
            {
                continue;
            }

            for (int k = 0; k < item.consumeGoods.Count; k++)
            {
                if (item.consumeGoods[k].item.commonItem.goodsId == mMsg0470.locationGoodsId)
                {
                    SetSelectedItem(i);
                    return;
                }

            }
        }
        // If no row matches, the first row is selected.
        SetSelectedItem(0);
    }


    /// <summary>
    /// show the item you've selected
    /// </summary>
    private void ShowRightPart()
    {
        if (mCurrentShopGoodsInfo == null)
        {
            return;
        }
        // The goods is looked up with count 1 to fill the icon, quality frame, level, effect,
        // quality-coloured name and description.
        ItemCell shopCell = CommonTools.GetItemCell(mCurrentShopGoodsInfo.goodsBaseItem.item, 1);
        mRightItemIcon.IconID = shopCell.data.imageId;
        CommonTools.SetQuality(mRightItemFrame, shopCell.data.qualityType);
        CommonTools.SetGoodsLevel(mRightItemLevel, shopCell);
        CommonTools.SetGoodsEffect(mRightItemEffect,shopCell.data.effectId);
        mRightItemName.text = string.Format("{0}{1}", CommonTools.GetColorByQuality(shopCell.data.qualityType), shopCell.data.name);
        mItemDeslabel.text = CommonTools.General_Black + shopCell.data.desc;
        bool bHaveCondition = (mCurrentShopGoodsInfo != null && mCurrentShopGoodsInfo.conds != null && mCurrentShopGoodsInfo.conds.Count > 0);
        bool bHaveConsumeGoods = (mCurrentShopGoodsInfo != null && mCurrentShopGoodsInfo.consumeGoods != null && mCurrentShopGoodsInfo.consumeGoods.Count > 0);
        // The buy area shows only when the goods has conditions or consumed goods.
        NGUITools.SetActive(mBuyContent, bHaveCondition || bHaveConsumeGoods);
        //reset the buycontent
        mBuyCount = 1;
        mBuyCountInput.value = mBuyCount.ToString();

        ShowNeedItem();
        // The first unmet condition's name is shown in red in place of the purchase-limit text,
        // and the method ends there. When every condition is met, the limit text is shown instead.
        if (bHaveCondition)
        {
            for (int i = 0; i < mCurrentShopGoodsInfo.conds.Count; i++)
            {
                bool meet = mCurrentShopGoodsInfo.conds[i].meet;
                if (!meet)
                {
                    mRightBuyTime.text = "[FF0000]"+mCurrentShopGoodsInfo.conds[i].condName;
                    return;
                }
            }
        }
        RefreshBuyTime(mRightBuyTime, mCurrentShopGoodsInfo.buyTimes);
    }


    /// <summary>
    /// refresh the limit buy time
    /// </summary>
    private void RefreshBuyTime(UILabel label,ShopBuyTimesItem data)
    {
        // A null limit shows a localized text in the default colour. Otherwise remaining =
        // maxTimes - buyedTimes, so 5 - 3 shows 2 after a localized prefix, and exactly 0 shows a
        // red localized text.
        if (label == null)
        {
            return;
        }
        if (data == null)
        {
            label.text = CommonTools.General_Black + ManualLangCommon.GetString(282);
            return;
        }
        int leftTime = data.maxTimes - data.buyedTimes;
        if (leftTime == 0)
        {
            label.text = "[FF0000]"+ ManualLangCommon.GetString(280);
        }
        else
        {
            label.text = CommonTools.General_Black + ManualLangCommon.GetString(281)+leftTime;
        }
    }

    /// <summary>
    /// show the item that need to buy it,such as "buy sword need 2 leather"
    /// </summary>
    private bool ShowNeedItem()
    {
        // Returns true only when the goods consumes other goods. In that case the need-item grid
        // is filled from consumeGoods alone, without mBuyCount, and the notice is cleared.
        // Otherwise the grid is hidden and a localized notice is shown.
        if (mCurrentShopGoodsInfo == null )
        {
            return false;
        }
        if (mCurrentShopGoodsInfo.consumeGoods == null || mCurrentShopGoodsInfo.consumeGoods.Count <= 0)
        {
            mNeedNoticeLabel.text = ManualLangCommon.GetString(283);
            NGUITools.SetActive(mNeedItemContainer.widgetGo, false);
            return false;
        }
        else
        {
            NGUITools.SetActive(mNeedItemContainer.widgetGo, true);
            mNeedItemContainer.SetContents(mCurrentShopGoodsInfo.consumeGoods.ToArray(), -1);
            mNeedItemContainer.container.Reposition();
        }
        mNeedNoticeLabel.text = string.Empty;
        return true;
    }

    #endregion

    #region about sendMessage to server
    public void OnClickCloseBtn()
    {
        // Closing switches the other module's camera view back on after OnOpenComplete switched it
        // off.
        SelfClose();
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Show3DCamera, true);
    }
    #endregion

    #region about server message
    /// <summary>
    /// update shop data,but not show it
    /// </summary>
    /// <param name="param"></param>
    public void UpdateShopdata(object param)
    {
        // Only a C0471 buy response is applied; null or any other type is ignored. The right
        // panel's limit is redrawn only when the bought itemId is the goods being shown. Every
        // list row with that itemId receives the new buy times.
        if (param == null)
        {
            return;
        }
        C0471_ShopGoodsBuyRespMessage msg = param as C0471_ShopGoodsBuyRespMessage;
        if (msg == null)
        {
            return;
        }
        int itemId = msg.itemId;
        if (mCurrentShopGoodsInfo.itemId == itemId)
        {
            RefreshBuyTime(mRightBuyTime, msg.buyTimes);
        }

        if (mShopContainer == null)
        {
            return;
        }
        for (int i = 0; i < mShopContainer.container.Count; i++)
        {
            ShopItem item = mShopContainer.container.GetItem(i) as ShopItem;
            if (item == null || item.mIteminfo.itemId != itemId)
            {
                continue;
            }
            item.UpdateShopItemInfo(msg.buyTimes);
            
        }
    }
    /// <summary>
    /// update shop data,and show it
    /// </summary>
    public void UpdateShop(object param)
    {

        // The stored response is replaced and the list refilled without resetting the scroll.
        // ShowLeftPart picks the row from locationGoodsId, which updates mCurrentSelected.
        mMsg0470 = param as C0470_ShopInfoRespMessage;
        //reset the left part
        ShowLeftPart(false);
        //select the previous one
        if (mShopContainer.container.Count > 0 && mCurrentSelected >= 0 && mCurrentSelected < mShopContainer.container.Count)
        {
            ShopItem item = (mShopContainer.container.GetItem(mCurrentSelected) as ShopItem);
            if (item != null)
            {
                item.OnClickItemBtn(item.gameObject);
            }
        }

        //update the fresh or other data
        if (mMsg0470.canRefresh)
        {
            // refresh timeUI
            mFreshTimeLabel.text = CommonTools.ConvertToHMS(mMsg0470.nextRefresh);
            mStartTime = (int)Time.realtimeSinceStartup;
            mRefreshRequested = false;
            mFreshTimeGo.SetActive(true);
            mNextFreshTime = mMsg0470.nextRefresh;
            bool bRefreshShow = (mMsg0470.refreshToken != null && mMsg0470.refreshToken.num > 0);
            mRefreshBtn.SetActive(bRefreshShow);
            mFreshTimeLabel.transform.localPosition = new Vector3(bRefreshShow ? 200 : 50, mFreshTimeLabel.transform.localPosition.y, mFreshTimeLabel.transform.localPosition.z);
        }
        else
        {
            //don't show any timeUI
            mFreshTimeGo.SetActive(false);
        }

        mShopNameLabel.text = mMsg0470.shopName;
    }

    #endregion

    #region about buy Commodities at right bottom


    public void OnClickBuyMin()
    {
        mBuyCount = 1;
        RefreshBuyCount();
    }
    public void OnClickBuyMinuse()
    {
        // Decrements the count without going below 1.
        mBuyCount--;
        if (mBuyCount <= 0)
        {
            mBuyCount = 1;
        }
        RefreshBuyCount();
    }
    public void OnClickBuyAdd()
    {
        // Clamped to 100 when there is no limit, otherwise to maxTimes - buyedTimes. Example: a
        // limit of 5 with 4 already bought turns 2 into 1.
        mBuyCount++;
        if (mCurrentShopGoodsInfo.buyTimes == null)
        {
            if (mBuyCount > 100)
            {
                mBuyCount = 100;
            }
        }
        else
        {
            int leftTime = mCurrentShopGoodsInfo.buyTimes.maxTimes - mCurrentShopGoodsInfo.buyTimes.buyedTimes;
            if (mBuyCount > leftTime)
            {
                mBuyCount = leftTime;
            }
        }
        RefreshBuyCount();
    }
    public void OnClickBuyMax()
    {
        // Sets the count to 100 without a limit, otherwise to the remaining purchases, which may
        // be 0.
        if (mCurrentShopGoodsInfo.buyTimes == null)
        {
            mBuyCount = 100;
            RefreshBuyCount();
            return;
        }
        mBuyCount = mCurrentShopGoodsInfo.buyTimes.maxTimes - mCurrentShopGoodsInfo.buyTimes.buyedTimes;
        RefreshBuyCount();
    }
    /// <summary>
    /// Writes the count into the input field and redraws the need-item grid.
    /// </summary>
    public void RefreshBuyCount()
    {
        mBuyCountInput.value = mBuyCount.ToString();
        ShowNeedItem();
    }
    public void OnClickInputValue()
    {
        // Non-numeric text shows an alert and restores the last accepted count. Zero or a negative
        // number silently restores it. Any positive value is taken without the 100 or limit clamp
        // that the buttons apply.
        string strValue = mBuyCountInput.value;
        if (!CommonTools.IsNumic(strValue))
        {
            AlertHelper.Text(ManualLangCommon.GetString(830), 3f);
            mBuyCountInput.value = mBuyCount.ToString();
            return;
        }
        int value = int.Parse(strValue);
        if (value <= 0)
        {
            mBuyCountInput.value = mBuyCount.ToString();
            return;
        }
        mBuyCount = value;
        RefreshBuyCount();

    }
    #endregion
}
