/*
 * Main entry panel of the happy clear match-three activity. It shows the description, remaining
 * times, the first reward and per-piece score values, plus an enter button that applies for
 * matching or cancels it. OnStart fills everything from a C1790 panel response and starts or stops
 * the match timer from its matchTime. A click sends an apply request while the timer is idle and a
 * cancel request while it runs. HappyClearModule calls StartMatch with 1 or 0 as the replies
 * arrive, so the timer's state drives both the button text and which request the next click sends.
 * The timer is created once in ManualAssembleUI and stopped in OnCloseComplete.
 */
using UnityEngine;
using ProtoBase;
using Albenor.Commons.Network;

public class HappyClearMainUI : ASteinUIBase
{

    GameObject mEnterBtn;
    UILabel mEnterBtnLabel;
    GameObject mMask;
    UILabel mDesc;
    GameObject mTipBtn;
    GameObject mRankBtn;

    GameObject mPigs;
    UILabel mTime;

    ContainerWidget mRewardContainer;

    /// <summary>
    /// The realtime moment the wait is counted from, set back by the seconds passed to StartMatch.
    /// </summary>
    float mCurMatchTimerTick = 0;
    /// <summary>
    /// Infinite interval timer. Its IsCounting flag decides both the enter button text and whether
    /// a click applies or cancels.
    /// </summary>
    SteinTimer mMatchTimer = null;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "enterBtn":
                {
                    mEnterBtn = widget.widgetGo;
                    mEnterBtnLabel = widget.widgetGo.GetComponentInChildren<UILabel>(true);
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickEnterBtn;
                }
                break;
            case "mask":
                {
                    mMask = widget.widgetGo;
                    // Clicking the mask behind the panel closes it.
                    UIEventListener.Get(widget.widgetGo).onClick = o => {
                        SelfClose();
                    };
                }
                break;
            case "desc":
                {
                    mDesc = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "tipsBtn":
                {
                    mTipBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickTipBtn;
                }
                break;
            case "RankBtn":
                {
                    mRankBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickRankBtn;
                }
                break;
            case "FristRewardGrid":
                {
                    mRewardContainer = widget as ContainerWidget;
                    // Each reward cell uses the RewardGoods object, with a HappyClearGoodsItem
                    // component added if it has none.
                    HappyClearGoodsItem item = SteinGeneralUtils.EnsureComponent<HappyClearGoodsItem>(Module.LoadGameObject("RewardGoods"));
                    mRewardContainer.SetPrefab(item);
                }
                break;
            case "Pigs":
                {
                    mPigs = widget.widgetGo;
                }
                break;
            case "Time":
                {
                    mTime = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            default:
                break;

        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        if (mMatchTimer == null)
        {
            // Created only once. The handler is attached and the timer stopped right away, so
            // nothing counts until StartMatch runs.
            mMatchTimer = SteinTimer.GenerateInfinitIntervalTimer();
            mMatchTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            mMatchTimer.StopTimer();
        }
    }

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

    /// <summary>
    /// Maps piece ids 1 to 4 to sprite names; any other id gives an empty name.
    /// </summary>
    string GetPigImg(int id)
    {
        switch (id)
        {
            case 4:
                {
                    return "tg_pig10";
                }
            case 3:
                {
                    return "tg_pig8";
                }
            case 2:
                {
                    return "tg_pig9";
                }
            case 1:
                {
                    return "tg_pig7";
                }
        }
        return string.Empty;
    }

    /// <summary>
    /// Maps piece ids 1 to 4 to localised names; any other id gives an empty string.
    /// </summary>
    string GetPigName(int id)
    {
        switch (id)
        {
            case 4:
                {
                    return ManualLangCommon.GetString(99130);
                }
            case 3:
                {
                    return ManualLangCommon.GetString(99131);
                }
            case 2:
                {
                    return ManualLangCommon.GetString(99132);
                }
            case 1:
                {
                    return ManualLangCommon.GetString(99133);
                }
        }
        return string.Empty;
    }

    ProtoMatchThree.C1790_MatchThreePanelRespMessage mMsg;
    public override void OnStart(object param)
    {
        mMsg = param as ProtoMatchThree.C1790_MatchThreePanelRespMessage;

        mDesc.text = mMsg.desc;

        // The count is shown as times/totalTimes, with a different NGUI colour tag when times is
        // zero.
        if (mMsg.times == 0)
        {
            mTime.text = string.Format("[AA0000]{0}/{1}", mMsg.times, mMsg.totalTimes);
        }
        else
        {
            mTime.text = string.Format("[00AA00]{0}/{1}", mMsg.times, mMsg.totalTimes);
        }

        mRewardContainer.container.Clear();
        // Only the first reward entry is shown, and only when that entry and its item exist.
        // Otherwise the grid stays empty after the Clear above.
        if (mMsg.rewardItem.Count > 0 && mMsg.rewardItem[0] != null && mMsg.rewardItem[0].item != null)
        {
            mRewardContainer.SetContents(CommonTools.GetItemCell(mMsg.rewardItem[0].item).ToArray());
        }

        int i = 0;
        // Pairs the children of mPigs with scoreInfo by index. Child i shows entry i, children
        // past the end of the list are hidden, and entries past the last child are not shown. For
        // example, 4 children and 2 entries leave children 2 and 3 hidden.
        foreach (Transform item in mPigs.transform)
        {
            if (i < mMsg.scoreInfo.Count)
            {
                item.gameObject.SetActive(true);
                item.Find("Sprite").GetComponent<UISprite>().spriteName = GetPigImg(mMsg.scoreInfo[i].key);
                item.Find("num").GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(99157), GetPigName(mMsg.scoreInfo[i].key), mMsg.scoreInfo[i].value);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
            ++i;
        }
        // A matchTime above zero resumes a count that is already that many seconds in; zero or
        // less stops the timer.
        StartMatch(mMsg.matchTime);
    }

    void OnClickEnterBtn(GameObject pObj)
    {
        // While the timer counts, a click cancels the application; otherwise it applies. Both
        // requests carry the panel's applyType and param.
        if (mMatchTimer.IsCounting)
        {
            ProtoApply.C0141_ApplyCancelReqMessage msg = new ProtoApply.C0141_ApplyCancelReqMessage();
            msg.type = mMsg.applyType;
            msg.param = mMsg.param;
            Notification notification = GameServerHelper.GetInstance().GetMessage(141);
            notification.SetData<ProtoApply.C0141_ApplyCancelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            ProtoApply.C0140_ApplyReqMessage msg = new ProtoApply.C0140_ApplyReqMessage();
            msg.type = mMsg.applyType;
            msg.param = mMsg.param;
            Notification notification = GameServerHelper.GetInstance().GetMessage(140);
            notification.SetData<ProtoApply.C0140_ApplyReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }

    void OnClickTipBtn(GameObject pObj)
    {
        // Opens this module's UI 3, the rank rewards popup, and passes it the same panel message.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHappyClear.MODULE_ID, 3, mMsg);
    }

    void OnClickRankBtn(GameObject pObj)
    {
        var message = new ProtoRank.C0810_RankLayoutReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(810);
        // Asks for the rank layout of the panel's rankInfoId.
        message.rankId = mMsg.rankInfoId;
        notification.SetData<ProtoRank.C0810_RankLayoutReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void StartMatch(int time)
    {
        if (time > 0)
        {
            // Sets the start back so that elapsed time begins at time seconds. With time 1 at
            // realtime 100, the tick becomes 99.
            mCurMatchTimerTick = Time.realtimeSinceStartup - time;
            mMatchTimer.StartTimer(mCurMatchTimerTick, 1.0f);
        }
        else
        {
            mMatchTimer.StopTimer();
        }
        // Refreshes the label right away instead of waiting for the first timer update.
        ShowMatchLabel();
    }

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            // Only Update events redraw the label; other timer events are ignored.
            case SteinTimerEvent.Update:
                {
                    ShowMatchLabel();
                }
                break;
        }
    }

    public void ShowMatchLabel()
    {
        if (mMatchTimer.IsCounting)
        {
            // Adding 0.99 before rounding raises the shown value. With the tick at 99, realtime
            // 100 gives RoundToInt(1.99) = 2, and realtime 100.6 gives 3.
            int second = Mathf.RoundToInt(Time.realtimeSinceStartup + 0.99f - mCurMatchTimerTick);
            mEnterBtnLabel.text = StringUtils.GetTimeStr(second) + "\n" + ManualLangCommon.GetString(390001);
        }
        else
        {
            // When idle, the button shows the enter text instead of the elapsed time.
            mEnterBtnLabel.text = ManualLangCommon.GetString(14027);
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Stops counting once the panel has closed. The timer object is kept for the next open.
        if (mMatchTimer != null)
        {
            mMatchTimer.StopTimer();
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.SandglassLeft;
        }
    }
}
