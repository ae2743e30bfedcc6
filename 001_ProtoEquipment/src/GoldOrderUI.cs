/*
 * Drives a levelled reward panel with a free and a paid track. OnStart either renders a panel
 * response passed in as param or asks the server for one. RefreshRewardPanel fills end time,
 * level, experience and button states, pads the reward container to ten cells and requests the
 * first reward page. RefreshRewardList writes a page of ten normal/gold reward pairs into those
 * cells. OnMomentumMove, hooked to the scroll view's momentum, requests the neighbouring page of
 * ten when the content is dragged past an edge. CurrentRewardLevel anchors the current page, and
 * mIsNew blocks further page requests until DelayReset clears it one second after a page is
 * handled.
 */
using System;
using System.Linq;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoGoldOrder;

public class GoldOrderUI : ASteinUIBase
{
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
    UILabel mEndTime;

    UILabel mOrderLevel;

    UIProgressBar mExpBar;

    UILabel mExpLabel;

    ContainerWidget mlevelRewardContain;

    GameObject mOrderLock;

    UISprite mPayOrderSprite;

    UIScrollView mScrollView;

    ButtonWidget mLevelUpBtn;

    ButtonWidget mRewardUpdateBtn;

    C1630_GoldOrderPanelRespMessage mPanelData;
    /// <summary>
    /// A value of -1 means no page has been shown yet. On the first page this makes lastRewardLevel
    /// smaller than any real level, so the view snaps to the start.
    /// </summary>
    public int CurrentRewardLevel = -1;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "endTime":
                mEndTime = (widget as SUILableWidget).lable;
                break;
            case "orderLevel":
                mOrderLevel = (widget as SUILableWidget).lable;
                break;
            case "orderExpProgress":
                mExpBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "orderExpLabel":
                mExpLabel = (widget as SUILableWidget).lable;
                break;
            case "levelRewardContain":
                mlevelRewardContain = widget as ContainerWidget;
                // The scroll view is looked up on the container's parents, and the momentum
                // callback is registered once here, at assembly time.
                mScrollView = widget.widgetGo.transform.GetComponentInParent<UIScrollView>();
                mScrollView.onMomentumMove = OnMomentumMove;
                break;
            case "orderLock":
                mOrderLock = widget.widgetGo;
                break;
            case "payOrderSprite":
                mPayOrderSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "levelUpBtn":
                mLevelUpBtn = widget as ButtonWidget;
                break;
            case "rewardUpdateBtn":
                mRewardUpdateBtn = widget as ButtonWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        GameObject itemGo = Module.LoadGameObject("GoldOrderLevelRewardItem");
        GoldOrderLevelRewardItem tmp = SteinGeneralUtils.EnsureComponent<GoldOrderLevelRewardItem>(itemGo);

        mlevelRewardContain.SetPrefab(tmp);
    }

    public override void OnOpenBegin()
    {
    }
    public override void OnStart(object param = null)
    {
        // The anchor is reset so a reopened panel treats its first page as new.
        CurrentRewardLevel = -1;
        var msg = param as C1630_GoldOrderPanelRespMessage;
        // Without a panel response, only an empty panel request is sent and the widgets stay as
        // they were.
        if (msg != null)
        {
            RefreshRewardPanel(msg);
        }
        else
        {
            RequestRewardPanel();
        }
    }
    private void RequestRewardPanel()
    {
        var msg = new C1630_GoldOrderPanelReqMessage();
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(1630);
        responseMessage.SetData<C1630_GoldOrderPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }

    public void RefreshRewardPanel(C1630_GoldOrderPanelRespMessage msg)
    {
        mPanelData = msg;
        mEndTime.text = msg.overTime;
        mOrderLevel.text = msg.level.ToString();
        mExpLabel.text = msg.curExp.ToString() + "/" + msg.maxExp.ToString();
        // Multiplying by 1f forces float division; for example curExp 30 and maxExp 120 give the
        // label "30/120" and a bar value of 0.25.
        mExpBar.value = msg.curExp * 1f / msg.maxExp;


        // When openGold is true, the pay sprite keeps its colour, the lock is hidden and the
        // reward-upgrade button is disabled; when false, all three are reversed.
        bool isGold = msg.openGold;
        mPayOrderSprite.GraySprite(!isGold);
        mOrderLock.SetActive(!isGold);

        // Level-up stays enabled only while level is below maxLevel.
        if (msg.level < msg.maxLevel)
        {
            mLevelUpBtn.GetComponent<UIButton>().isEnabled = true;
            mLevelUpBtn.GetComponent<UISprite>().GraySprite(false);
        }
        else
        {
            mLevelUpBtn.GetComponent<UIButton>().isEnabled = false;
            mLevelUpBtn.GetComponent<UISprite>().GraySprite(true);
        }
        if (isGold)
        {
            mRewardUpdateBtn.GetComponent<UIButton>().isEnabled = false;
            mRewardUpdateBtn.GetComponent<UISprite>().GraySprite(true);
        }
        else
        {
            mRewardUpdateBtn.GetComponent<UIButton>().isEnabled = true;
            mRewardUpdateBtn.GetComponent<UISprite>().GraySprite(false);
        }
        // Padding the container to ten cells gives RefreshRewardList cells to fill. The first page
        // is then requested with level -1.
        CommonTools.AddNullItemForContain(mlevelRewardContain, 10);
        RequestRewardList(-1);
    }

    private void RequestRewardList(int index)
    {
        var msg = new C1631_GoldOrderRewardListReqMessage();
        msg.id = GoldOrderManager.GetInstance().GetActivityID();
        // The level is the page anchor: -1 on the first request, otherwise CurrentRewardLevel
        // minus or plus ten from OnMomentumMove.
        msg.level = index;
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(1631);
        responseMessage.SetData<C1631_GoldOrderRewardListReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }
    public void RefreshRewardList(C1631_GoldOrderRewardListRespMessage msg)
    {
        int lastRewardLevel = CurrentRewardLevel;
        // The paging anchor moves before the count check. A short page puts it back, so
        // CurrentRewardLevel stays in step with the cells' old contents.
        CurrentRewardLevel = msg.level;
        // The loop below reads both lists at every cell index, so a page with fewer than ten of
        // either list is dropped. DelayReset is still scheduled so scrolling can ask again.
        if (msg.normalItem.Count < 10 || msg.goldItem.Count < 10)
        {
            CurrentRewardLevel = lastRewardLevel;
            Invoke("DelayReset", 1f);
            return;
        }
        for (int i = 0; i < mlevelRewardContain.container.Count; i++)
        {
            var item = mlevelRewardContain.container.GetItem(i) as GoldOrderLevelRewardItem;
            item.SetFreeReward(msg.normalItem[i]);
            item.SetPayReward(msg.goldItem[i]);
            // Each cell's level is taken from its normal reward entry; GetRewardSuccess later
            // compares against it.
            item.SetLevel(msg.normalItem[i].level);
        }

        mlevelRewardContain.container.Reposition();

        var scrollView = mlevelRewardContain.container.transform.GetComponentInParent<UIScrollView>();
        if (scrollView != null)
        {

            // After ResetPosition, a backward page (for example anchor 21 going to 11) jumps to
            // the far end so the levels nearest the old page are in view. A forward page or the
            // first page jumps to the start.
            scrollView.ResetPosition();

            if (lastRewardLevel > CurrentRewardLevel)
            {
                scrollView.SetDragAmount(1, 1, false);
            }
            else
            {
                scrollView.SetDragAmount(0, 0, false);
            }

        }
        // One second after a page is handled, mIsNew is cleared so another edge drag can request a
        // page; until then, edge drags are ignored.
        Invoke("DelayReset", 1f);
    }

    bool mIsNew = false;
    void DelayReset()
    {
        mIsNew = false;
    }
    void OnMomentumMove()
    {
        if (mScrollView != null)
        {
            // The edge test runs only on every fifth frame and only while no page request is
            // pending.
            if (Time.frameCount % 5 == 0 && mIsNew == false)
            {
                // The constrain offset is how far the content has been pulled outside the panel.
                // Beyond 60 units on the negative side asks for the previous ten levels, and
                // beyond 60 on the positive side asks for the next ten.
                Vector3 constraint = mScrollView.panel.CalculateConstrainOffset(mScrollView.bounds.min, mScrollView.bounds.max);
                if (constraint.x < -60f)
                {
                    int indexLeft = CurrentRewardLevel - 10;
                    // For example, anchor 11 requests 1, but anchor 5 would give -5 and sends
                    // nothing.
                    if (indexLeft < 1)
                    {
                        return;
                    }
                    // The flag is set before sending so later frames do not send the same request
                    // twice.
                    mIsNew = true;
                    RequestRewardList(indexLeft);
                }
                if (constraint.x > 60f)
                {
                    int indexRight = CurrentRewardLevel + 10;
                    // For example, anchor 21 with a max level of 30 gives 31, so nothing is sent.
                    if (indexRight > GoldOrderManager.GetInstance().GetMaxLevel())
                    {
                        return;
                    }
                    mIsNew = true;
                    RequestRewardList(indexRight);
                }
            }
        }
    }
    /// <summary>
    /// Only the cells currently shown are checked; every one whose level is at or below the given
    /// level is marked as claimed.
    /// </summary>
    public void GetRewardSuccess(int level)
    {
        for (int i = 0; i < mlevelRewardContain.container.Count; i++)
        {
            var item = mlevelRewardContain.container.GetItem(i) as GoldOrderLevelRewardItem;
            if (item.GetLevel() <= level)
            {
                item.GetRewardSuccess();
            }
        }
    }

    public void OnRewardCheckClick()
    {
        var msg = new C1633_GoldOrderLookRewardReqMessage();
        msg.id = GoldOrderManager.GetInstance().GetActivityID();
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(1633);
        responseMessage.SetData<C1633_GoldOrderLookRewardReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }

    public void OnRewardUpdateClick()
    {
        var msg = new C1634_GoldOrderUpgradePanelReqMessage();
        msg.id = GoldOrderManager.GetInstance().GetActivityID();
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(1634);
        responseMessage.SetData<C1634_GoldOrderUpgradePanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }

    public void OnLevelUpClick()
    {
        var msg = new C1636_GoldOrderUpLevelPanelReqMessage();
        msg.id = GoldOrderManager.GetInstance().GetActivityID();
        // Each click asks for exactly one level.
        msg.upLevel = 1;
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(1636);
        responseMessage.SetData<C1636_GoldOrderUpLevelPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }
}
