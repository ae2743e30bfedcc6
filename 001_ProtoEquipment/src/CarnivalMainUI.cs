/*
 * Builds the carnival main screen: a scrollable list of day buttons, an all-target progress panel,
 * and a detail area that switches between a rank panel and a reach panel. CarnivalMainUI receives
 * the 0930 panel response in OnStart, fills the button list in OnOpenComplete and then clicks one
 * button itself. That button's OnClickBtn writes shop and red-dot state back into the open
 * CarnivalMainUI and sends request 931 for its item. The 931 and 929 responses are applied through
 * RefreshRank and RefreshReach, which record the item and go ids that later requests reuse. The
 * other two classes are list cells for a rank row and an item icon, and each wires its child
 * widgets by GameObject name.
 */
using UnityEngine;

/// <summary>
/// Cell for one entry in the day button list. It keeps its item data public so CarnivalMainUI can
/// find and edit it by itemId.
/// </summary>
public class CarnivalBtnItem : ASUIItemBase
{

    private UIButton m_pBtn;
    private UILabel m_pDay;
    private UILabel m_pName;
    private UILabel m_pDay1;
    private UILabel m_pName1;
    private GameObject m_lock;
    public GameObject m_red;
    UISprite m_pBg;
    public UIToggle mToggle;
    /// <summary>
    /// Set by SetContentImpl and changed later by CarnivalMainUI.RefreshBtnRed. OnClickBtn reads
    /// hasHint from here, so a cleared hint stays cleared on later clicks.
    /// </summary>
    public ProtoCarnival.CarnivalItem m_pItemData;
    /// <summary>
    /// Called once per child widget. The switch keys on the GameObject name, so renaming a child in
    /// the prefab leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Btn":
                m_pBtn = widget.widgetGo.GetComponent<UIButton>();
                // The toggle and the button are on the same "Btn" object, so the button's selected
                // look follows mToggle.value.
                mToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Day":
                m_pDay = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_pName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Day1":
                m_pDay1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name1":
                m_pName1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lock":
                m_lock = widget.widgetGo;
                break;
            case "Bg":
                m_pBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Red":
                m_red = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        m_pItemData = content as ProtoCarnival.CarnivalItem;
        m_pDay.text = m_pItemData.dayStr;
        m_pName.text = m_pItemData.name;
        // Day1/Name1 repeat the same text as Day/Name, so either label pair shows the same values.
        m_pDay1.text = m_pItemData.dayStr;
        m_pName1.text = m_pItemData.name;
        m_red.SetActive(m_pItemData.hasHint);
        mToggle.enabled = true;
        // Status 0 is open but unselected, 1 is open and selected, and 2 is locked: grey sprite,
        // lock icon shown, toggle turned off and disabled. Any other value matches no case, so the
        // sprite, the lock and the toggle value keep whatever an earlier content set on this cell.
        switch (m_pItemData.status)
        {
            case 0:
                m_pBg.spriteName = "tg_lanniu";
                NGUITools.SetActive(m_lock, false);
                mToggle.value = false;
                mToggle.enabled = true;
                break;
            case 1:
                m_pBg.spriteName = "tg_lanniu";
                NGUITools.SetActive(m_lock, false);
                mToggle.value = true;
                mToggle.enabled = true;
                break;
            case 2:
                m_pBg.spriteName = "tg_lanniu_huipng";
                NGUITools.SetActive(m_lock, true);
                mToggle.value = false;
                mToggle.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Ignores locked (status 2) items. Otherwise it selects this cell and pushes its state into
    /// the open CarnivalMainUI. It reads ui.mMsg0930.carnivalId, so it only works after that UI's
    /// OnStart has stored the 0930 message.
    /// </summary>
    public void OnClickBtn()
    {
        if (m_pItemData.status == 2)
        {
            return;
        }
        mToggle.value = true;
        // Looks up the carnival module's first opened UI and casts it to CarnivalMainUI, so the
        // reach red dot and the shop button refer to the main screen that is currently open.
        var ui = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineCarnival.MODULE_ID).GetOpennedUi(0) as CarnivalMainUI;
        ui.mReachRed.SetActive(m_pItemData.hasHint);
        // mShopID is what CarnivalMainUI.OnClickShop later sends; the button is shown only for a
        // positive shop id.
        ui.mShopID = m_pItemData.shopId;
        if (m_pItemData.shopId > 0)
            ui.mShopBtn.SetActive(true);
        else
            ui.mShopBtn.SetActive(false);
        // Asks the server for this item's details. The 931 response carries the rank data that
        // RefreshRank shows.
        ProtoCarnival.C0931_CarnivalDetailReqMessage msg = new ProtoCarnival.C0931_CarnivalDetailReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(931);
        msg.carnivalId = ui.mMsg0930.carnivalId;
        msg.itemId = m_pItemData.itemId;
        notification.SetData<ProtoCarnival.C0931_CarnivalDetailReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
/// <summary>
/// Row for one rank entry: a medal sprite for ranks 1 to 4 and a plain number for any other rank.
/// </summary>
public class CarnivalContantItem : ASUIItemBase
{
    private UILabel mName;
    private UISprite mRankSpr;
    private UILabel mRankLabel;
    private UILabel mValue;
    private ProtoCarnival.CarnivalRoleRankItem mRank;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankSpr":
                mRankSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Value":
                mValue = widget.widgetGo.GetComponent<UILabel>();
                break;
        }

    }
    public override void SetContentImpl(object content)
    {
        mRank = content as ProtoCarnival.CarnivalRoleRankItem;

        // The index picks the sprite "jnh-" plus the rank for 1 to 4, so rank 3 shows "jnh-3" with
        // the number label hidden. Rank 7 hides the sprite and shows the text "7".
        switch (mRank.index)
        {
            case 1:
                mRankSpr.gameObject.SetActive(true);
                mRankLabel.gameObject.SetActive(false);
                mRankSpr.spriteName = "jnh-1";
                break;
            case 2:
                mRankSpr.gameObject.SetActive(true);
                mRankLabel.gameObject.SetActive(false);
                mRankSpr.spriteName = "jnh-2";
                break;
            case 3:
                mRankSpr.gameObject.SetActive(true);
                mRankLabel.gameObject.SetActive(false);
                mRankSpr.spriteName = "jnh-3";
                break;
            case 4:
                mRankSpr.gameObject.SetActive(true);
                mRankLabel.gameObject.SetActive(false);
                mRankSpr.spriteName = "jnh-4";
                break;
            default:
                mRankSpr.gameObject.SetActive(false);
                mRankLabel.gameObject.SetActive(true);
                mRankLabel.text = mRank.index.ToString();
                break;
        }


        // An entry with no name counts as an empty rank slot: it shows the localized string
        // 1000598 and leaves the value blank instead of printing targetValue.
        if (string.IsNullOrEmpty(mRank.name))
        {
            mName.text = ManualLangCommon.GetString(1000598);
            mValue.text = string.Empty;
        }
        else
        {
            mName.text = mRank.name;
            mValue.text = mRank.targetValue.ToString();
        }
    }
}
/// <summary>
/// Icon cell for one ItemCell: frame quality, image, count, level, effect and a chip flag, all set
/// through CommonTools.
/// </summary>
public class CarnivalGoodsItem:ASUIItemBase
{
    private UISprite qualitySprite;
    private UIIcon icon;
    private UILabel numLabel;
    private UILabel levelLabel;
    private GameObject effectObj;
    private UISprite chip;
    private ItemCell mCell;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                // These cases call GetComponent on the widget itself, while the other classes here
                // call it on widget.widgetGo.
                qualitySprite = widget.GetComponent<UISprite>();
                break;
            case "num":
                numLabel = widget.GetComponent<UILabel>();
                break;
            case "icon":
                icon = widget.GetComponent<UIIcon>();
                break;
            case "LEVEL":
                levelLabel = widget.GetComponent<UILabel>();
                break;
            case "EFFECT":
                effectObj = widget.widgetGo;
                break;
            case "Chip":
                chip = widget.GetComponent<UISprite>();
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        // The cast result is stored in mCell so that OnClickGoods can open tips for the same item
        // later.
        mCell = content as ItemCell;
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetQuality(qualitySprite, mCell.data.qualityType);
        icon.IconID = mCell.data.imageId;
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(effectObj, mCell.data.effectId);
        CommonTools.SetChipFlag(chip, mCell);
    }


    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
/// <summary>
/// Full-screen carnival panel. mMsg0930 is its shared state: OnStart sets it, OnOpenComplete
/// renders it, and the click handlers and the award refresh read or change it.
/// </summary>
public class CarnivalMainUI : ASteinUIBase
{
    ParticleEffectProxy pEffect;
    private ContainerWidget mBtnContainer;
    private UIScrollView mScrollview;

    private GameObject mAllTargetPanel;
    private UILabel mAllTargetProgress;
    private ProgressBarWidget mAllTargetProgressBar;
    ParticleEffectProxy txEffect;
    TweenPosition mTw;

    private GameObject mRankPanel;
    private ContainerWidget mAwardContain;
    private UILabel mMyRank;
    private UILabel mNoRank;
    private UILabel mMyValueTitle;
    private UILabel mMyValue;
    private UILabel mGoDes;

    private GameObject mReachPanel;
    private ContainerWidget mReachContain;
    public GameObject mReachRed;

    private UIToggle mRankBtn;
    private UILabel mEndTime;
    private UISprite mImage;
    public GameObject mShopBtn;
    /// <summary>
    /// Holds the 0930 panel response passed to OnStart. carnivalId and the reach counts are read
    /// from it, and award is changed in place by RefreshAllAwardGet.
    /// </summary>
    public ProtoCarnival.C0930_CarnivalPanelRespMessage mMsg0930;
    /// <summary>
    /// Item id from the last 931 response. OnClickReach and OnClickOpenRank send it, and
    /// RefreshBtnRed compares against it.
    /// </summary>
    public int mItemID;
    public int mGoID;
    /// <summary>
    /// True right after RefreshRank, so the next OnClickReach sends request 929 for the new item
    /// instead of only switching panels.
    /// </summary>
    public bool mIsRefreshReach;
    public int mShopID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            // The button grid gets its CarnivalBtnItem prefab here. Its parent object holds the
            // scroll view that OnOpenComplete scrolls.
            case "BtnGrid":
                mBtnContainer = widget as ContainerWidget;
                var item = Module.LoadGameObject("CarnivalBtn").EnsureComponent<CarnivalBtnItem>();
                mBtnContainer.SetPrefab(item);
                mScrollview = mBtnContainer.widgetGo.transform.parent.GetComponent<UIScrollView>();
                break;
            case "ProgressValue":
                mAllTargetProgress = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ProgressBar":
                mAllTargetProgressBar = widget as ProgressBarWidget;
                break;
            case "AllAwardPanel":
                mAllTargetPanel = widget.widgetGo;
                break;
            case "RankPanel":
                mRankPanel = widget.widgetGo;
                break;
            case "AwardContain":
                mAwardContain = widget as ContainerWidget;
                var rankitem = Module.LoadGameObject("CarnivalRankItem").EnsureComponent<CarnivalRankItem>();
                mAwardContain.SetPrefab(rankitem);
                break;
            case "MyRank":
                mMyRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NoRank":
                mNoRank= widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyValueTitle":
                mMyValueTitle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyValue":
                mMyValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoDes":
                mGoDes = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ReachPanel":
                mReachPanel = widget.widgetGo;
                break;
            case "ReachContain":
                mReachContain = widget as ContainerWidget;
                var reachitem = Module.LoadGameObject("CarnivalReachItem").EnsureComponent<CarnivalReachItem>();
                mReachContain.SetPrefab(reachitem);
                break;
            case "ReachRed":
                mReachRed = widget.widgetGo;
                break;
            case "RankBtn":
                mRankBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "EndTime":
                mEndTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Image":
                mImage = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ShopBtn":
                mShopBtn = widget.widgetGo;
                // The null check keeps the effect proxy from being created twice if this widget is
                // assembled again. It is still re-attached and replayed each time.
                if (pEffect == null)
                {
                    pEffect = new ParticleEffectProxy(widget.widgetGo);
                }
                pEffect.SetAttachToPanel(true);
                pEffect.Play("UI_GOODSALE", false);
                pEffect.SetActive(true);
                break;
        }
    }
    public override void OnStart(object param = null)
    {
        // Stored only. Every later method reads mMsg0930, so OnStart must run before
        // OnOpenComplete.
        mMsg0930 = param as ProtoCarnival.C0930_CarnivalPanelRespMessage;
    }
    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // While the target is not yet reached, the label shows a count and the bar shows a
        // fraction. For example, 3 of 10 gives "3/10" and 0.3. The float casts keep 3/10 from
        // dividing to 0.
        if (mMsg0930.curReachCount < mMsg0930.maxReachCount)
        {
            mAllTargetProgress.text = mMsg0930.curReachCount + "/" + mMsg0930.maxReachCount;
            mAllTargetProgressBar.Value = (float)mMsg0930.curReachCount / (float)mMsg0930.maxReachCount;
        }
        else
        {
            // Target reached: the bar is full and the label shows string 471 once the award is
            // claimed, or 475 before that.
            mAllTargetProgressBar.Value = 1;
            mAllTargetProgress.text = mMsg0930.award ?
                ManualLangCommon.GetString(471) : ManualLangCommon.GetString(475);
            if (!mMsg0930.award)
            {
                // While the award is unclaimed, the panel bobs 10 units up and back in a ping-pong
                // tween. OnClickAllAward later sets that tween to play once.
                mTw = TweenPosition.Begin(mAllTargetPanel.gameObject, 0.3f, new Vector3(mAllTargetPanel.transform.localPosition.x,
                    mAllTargetPanel.transform.localPosition.y + 10, 0));
                mTw.style = UITweener.Style.PingPong;
            }
        }
        // Cells are created in itemList order, so container index i matches itemList[i] in the
        // loop below.
        mBtnContainer.SetContents(mMsg0930.itemList.ToArray());
        mBtnContainer.container.Reposition();
        bool f = false;
        for (int i = 0; i < mMsg0930.itemList.Count; i++)
        {
            // The first item with status 1 becomes the starting selection. Clicking it sends its
            // 931 request.
            if (mMsg0930.itemList[i].status == 1)
            {
                f = true;
                // Only items from index 5 on are scrolled to. The scrollbar value is the index
                // over the last index, so i = 6 in 11 cells gives 6/10 = 0.6.
                if (i >= 5)
                {
                    mScrollview.UpdateScrollbars(true);
                    mScrollview.verticalScrollBar.value = (float)i / (float)(mBtnContainer.container.Count - 1);
                }
                var selected = mBtnContainer.container.GetItem(i) as CarnivalBtnItem;
                selected.OnClickBtn();
                break;
            }
        }
        // With no status-1 item, the first cell is clicked instead, even if its status is 2, in
        // which case OnClickBtn returns without sending anything.
        if (!f)
        {
            var first = mBtnContainer.container.GetItem(0) as CarnivalBtnItem;
            first.OnClickBtn();
        }
        txEffect = new ParticleEffectProxy(mAllTargetPanel);
        txEffect.Play("UI_JIANGLIJINGLING", false);
    }

    public override void OnStop(object param = null)
    {
        // Only the reference is cleared; the tween component is left as it is.
        if (mTw != null)
        {
            mTw = null;
        }
    }



    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
        }
    }

    public override string Displayer { get { return XBModuleDefine.DISPLAYER_MAIN; } }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // All three lists are cleared on close, so the next open rebuilds them from new data.
        mBtnContainer.container.Clear();
        mAwardContain.container.Clear();
        mReachContain.container.Clear();
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// Stops the progress panel's ping-pong and opens the target UI with the same 0930 message. The
    /// award request 932 is sent only when the target is reached and not yet claimed.
    /// </summary>
    public void OnClickAllAward()
    {
        if (mTw != null)
        {
            mTw.style = UITweener.Style.Once;
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.UI_TARGET, mMsg0930);
        if (!mMsg0930.award && mMsg0930.curReachCount >= mMsg0930.maxReachCount)
        {
            ProtoCarnival.C0932_CarnivalAwardReqMessage msg = new ProtoCarnival.C0932_CarnivalAwardReqMessage();
            var notification = GameServerHelper.GetInstance().GetMessage(932);
            msg.carnivalId = mMsg0930.carnivalId;
            notification.SetData<ProtoCarnival.C0932_CarnivalAwardReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }

    /// <summary>
    /// Applies a 931 detail response. It switches to the rank panel and stores itemId and goId for
    /// the reach, rank and go requests.
    /// </summary>
    public void RefreshRank(ProtoCarnival.C0931_CarnivalDetailRespMessage msg)
    {
        if (msg == null)
        {
            return;
        }
        // The reach list shown before now belongs to the previous item, so it is marked for
        // reloading.
        mIsRefreshReach = true;
        mRankBtn.value = true;
        mRankPanel.SetActive(true);
        mReachPanel.SetActive(false);
        mItemID = msg.itemId;
        mGoID = msg.goId;
        // The sprite name is the numeric image id as text, for example 12 becomes "12".
        mImage.spriteName = msg.imageId.ToString();
        mEndTime.text = msg.endTime;
        mAwardContain.SetContents(msg.rankItems.ToArray());
        mAwardContain.container.Reposition();
        // A rank of 0 or below counts as unranked and shows the no-rank label. Otherwise the rank
        // is followed by string 350006.
        if (msg.myRank > 0)
        {
            mNoRank.gameObject.SetActive(false);
            mMyRank.gameObject.SetActive(true);
            mMyRank.text = msg.myRank.ToString() + ManualLangCommon.GetString(350006);
        }
        else
        {
            mNoRank.gameObject.SetActive(true);
            mMyRank.gameObject.SetActive(false);
        }
        mMyValueTitle.text = msg.myRankDesc;
        mMyValue.text = msg.myRankValue.ToString();
        mGoDes.text = msg.goDesc;
        var scroll = mAwardContain.container.transform.parent.GetComponent<UIScrollView>();
        // Scrolls the rank list back to the top for each newly selected item.
        scroll.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Applies a 929 response: it shows the reach panel and fills it with the returned items.
    /// </summary>
    public void RefreshReach(ProtoCarnival.C0929_CarnivalReachRespMessage msg)
    {
        if (msg == null)
        {
            return;
        }
        mRankPanel.SetActive(false);
        mReachPanel.SetActive(true);
        mReachContain.SetContents(msg.items.ToArray());
        mReachContain.container.Reposition();
    }

    public void OnClickRank()
    {
        mRankPanel.SetActive(true);
        mReachPanel.SetActive(false);
    }

    /// <summary>
    /// Sends request 929 only once per RefreshRank. Later clicks just show the reach panel that is
    /// already filled, without a server trip.
    /// </summary>
    public void OnClickReach()
    {
        if (mIsRefreshReach)
        {
            mIsRefreshReach = false;
            ProtoCarnival.C0929_CarnivalReachReqMessage msg = new ProtoCarnival.C0929_CarnivalReachReqMessage();
            var notification = GameServerHelper.GetInstance().GetMessage(929);
            msg.carnivalId = mMsg0930.carnivalId;
            msg.itemId = mItemID;
            notification.SetData<ProtoCarnival.C0929_CarnivalReachReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            mRankPanel.SetActive(false);
            mReachPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Asks for the full ranking of the current item. It uses mItemID, so it has no effect on
    /// content until a 931 response has arrived.
    /// </summary>
    public void OnClickOpenRank()
    {
        ProtoCarnival.C0934_CarnivalRankReqMessage msg = new ProtoCarnival.C0934_CarnivalRankReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(934);
        msg.itemId = mItemID;
        notification.SetData<ProtoCarnival.C0934_CarnivalRankReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickGo()
    {
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = mGoID;
        notification.SetData<ProtoProceed.C1021_ProceedGoReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Marks the award as claimed in the shared message so OnOpenComplete and OnClickAllAward treat
    /// it as claimed. Then it shows the full bar and hands the message to the module's refresh-all
    /// call.
    /// </summary>
    public void RefreshAllAwardGet()
    {
        mMsg0930.award = true;
        mAllTargetProgressBar.Value = 1;
        mAllTargetProgress.text = ManualLangCommon.GetString(471);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, XBModuleDefine.DefineCarnival.CALL_REFRESH_ALL, mMsg0930);
    }

    /// <summary>
    /// Finds the first reach cell with the given reachId and resets its button. It skips cells that
    /// are not CarnivalReachItem or have no reach data.
    /// </summary>
    public void RefreshReachAwardGet(int reachID)
    {
        var len = mReachContain.container.Count;
        for (int i = 0; i < len; i++)
        {
            var item = mReachContain.container.GetItem(i) as CarnivalReachItem;
            if (item == null || item.mReach == null)
            {
                continue;
            }
            if (item.mReach.reachId == reachID)
            {
                item.SetBtn(0, false);
                break;
            }
        }
    }

    /// <summary>
    /// Clears the hint both in the button's data and on its red dot, so a later OnClickBtn does not
    /// bring the dot back. The reach red dot is hidden only when that item is the one on display.
    /// </summary>
    public void RefreshBtnRed(int itemID)
    {
        var len = mBtnContainer.container.Count;
        for (int i = 0; i < len; i++)
        {
            var item = mBtnContainer.container.GetItem(i) as CarnivalBtnItem;

            if (item.m_pItemData.itemId == itemID)
            {
                item.m_pItemData.hasHint = false;
                NGUITools.SetActive(item.m_red, false);
                if (mItemID == itemID)
                {
                    mReachRed.SetActive(false);
                }
                break;
            }
        }
    }
    public void OnClickShop()
    {
        CommonTools.SendShopReq(mShopID);
    }
}
