/*
 * Drives the lobby panel for the four-team ranking match. OnStart stores the panel message and
 * hides other UI. OnOpenComplete fills honour, reward count, description and goods from that
 * message, and starts the activity countdown through RefreshInfo. The match button sends an apply
 * or a cancel request depending on mIsMatch. Server results come back through the public Refresh
 * methods, which switch the matching state, start the enter countdown or fill the season reward
 * list. Three timers share the panel message and labels, and OnStop detaches and discards all of
 * them.
 */
using System.Collections.Generic;
using System.Text;
using Albenor.Commons.Network;
using UnityEngine;
using Albenor;
using ProtoApply;
using ProtoMeleeFour;

/// <summary>
/// 芳华争锋主界面
/// </summary>
public class Team4MainUI : ASteinUIBase
{
    /// <summary>
    /// 每日次数显示
    /// </summary>
    private ContainerWidget mGoodsContain;
    /// <summary>
    /// 奖励次数
    /// </summary>
    private UILabel mAwardCountLabel;
    /// <summary>
    /// 赛季奖励面板
    /// </summary>
    private GameObject mAwardPanel;
    /// <summary>
    /// 赛季奖励
    /// </summary>
    private ContainerWidget mAwardAllContain;
    /// <summary>
    /// 奖励面板关闭区域
    /// </summary>
    private GameObject mAwardPanelBG;
    /// <summary>
    /// 活动说明
    /// </summary>
    private UILabel mDesLabel;
    /// <summary>
    /// 匹配信息
    /// </summary>
    private UILabel mMatchLabel;
    /// <summary>
    /// 荣誉
    /// </summary>
    private UILabel mHonor1Label;
    /// <summary>
    /// 当日荣誉
    /// </summary>
    private UILabel mHonor2Label;
    /// <summary>
    /// 活动进行时间
    /// </summary>
    private UILabel mPlayTimeLabel;
    /// <summary>
    /// 匹配时间
    /// </summary>
    private UILabel mTimeLabel;
    /// <summary>
    /// 匹配成功
    /// </summary>
    private UILabel mMatchSuccessLabel;
    /// <summary>
    /// 匹配按钮
    /// </summary>
    private UIButton mMatchBtn;

    /// <summary>
    /// 是否正在匹配中
    /// </summary>
    private bool mIsMatch;
    /// <summary>
    /// 匹配计时器
    /// </summary>
    private SteinTimer mMatchTimer;
    /// <summary>
    /// 记录最新匹配时间
    /// </summary>
    private int mMatchTime;
    /// <summary>
    /// 倒计时计时器
    /// </summary>
    private SteinTimer mEnterTimer;
    /// <summary>
    /// 活动结束计时器
    /// </summary>
    private SteinTimer mEndTimer;
    /// <summary>
    /// 芳华争锋的面板数据
    /// </summary>
    private C1520_MeleeFourPanelRespMessage mMsg1520;

    public Team4MainUI()
    {

    }

    /// <summary>
    /// Called for each assembled child widget. The GameObject name picks which field receives the
    /// widget, and names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            // Label
            case "Des":
                mDesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MATCH_LABEL":
                mMatchLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TIMER_LABEL":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MATCH_SUCCESS":
                mMatchSuccessLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HONOR_VALUE":
                mHonor1Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HONOR_VALUE2":
                mHonor2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "AwardCount":
                mAwardCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PLAY_TIME":
                mPlayTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            // Button
            case "BTN_MATCH":
                mMatchBtn = (widget as SUIButtonWidget).button;
                break;
            // Contian
            case "GoodsContain":
                mGoodsContain = widget as ContainerWidget;
                break;
            case "AwardPanel":
                mAwardPanel = widget.widgetGo;
                break;
            case "AwardAllContain":
                mAwardAllContain = widget as ContainerWidget;
                break;
            case "AwardPanelBG":
                mAwardPanelBG = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Assigns the tile prefabs: goods tiles for the daily goods container, and ranking-reward rows
    /// for the season reward container. This must happen before either container's SetContents.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // 奖励item
        BattleGoodsTemplate item = SteinGeneralUtils.EnsureComponent<BattleGoodsTemplate>(
            Module.LoadGameObject("GOODS_ITEM"));
        mGoodsContain.SetPrefab(item);
        // 赛季item
        Team4AwardTemplate item2 = SteinGeneralUtils.EnsureComponent<Team4AwardTemplate>(
            Module.LoadGameObject("Team4AwardTemplate"));
        mAwardAllContain.SetPrefab(item2);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.PopUpOpen; }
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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Hides the shared UI and the activity module's UI for as long as this panel is open; OnStop
    /// shows them again.
    /// </summary>
    public override void OnStart(object param = null)
    {
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);

        // With a null param the previous mMsg1520 is kept. OnOpenComplete reads it without a
        // check, so a panel message must have been stored by then.
        if (param != null)
        {
            mMsg1520 = param as C1520_MeleeFourPanelRespMessage;
        }

        // 赛季面板隐藏
        mAwardPanel.SetActive(false);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // RefreshInfo runs first, so the activity time and matching state are set before the
        // remaining fields are filled.
        RefreshInfo();

        mHonor1Label.text = ManualLangCommon.GetString((int)SkyLangType.HonorCount) + "  " + mMsg1520.honor;
        mHonor2Label.text = ManualLangCommon.GetString((int)SkyLangType.NowCount) + "  " + mMsg1520.todayHonor;

        // Both branches build prefix, LeftAward text, rewardCount, a slash and maxRewardCount.
        // With no rewards left, a color tag is inserted before the numbers: 0 of 5 shows a tagged
        // "0/5", while 3 of 5 shows a plain "3/5".
        if (mMsg1520.rewardCount > 0)
        {
            mAwardCountLabel.text = CommonTools.General_Black + ManualLangCommon.GetString((int)SkyLangType.LeftAward) + mMsg1520.rewardCount + "/" + mMsg1520.maxRewardCount;
        }
        else
        {
            mAwardCountLabel.text = CommonTools.General_Black + ManualLangCommon.GetString((int)SkyLangType.LeftAward) + "[ff0000]" + mMsg1520.rewardCount + "/" + mMsg1520.maxRewardCount;
        }

        mDesLabel.text = CommonTools.General_Black + mMsg1520.desc;

        List<ItemCell> list = CommonTools.GetItemCell(mMsg1520.goodsItem);
        // A null or empty goods list clears the container, so tiles from an earlier fill do not
        // remain.
        if (list == null || list.Count <= 0)
        {
            mGoodsContain.container.Clear();
        }
        else
        {
            mGoodsContain.SetContents(list.ToArray());
            mGoodsContain.container.Reposition();
        }

        // The guide hookup comes last, after RefreshInfo has set the match button's state.
        GuideEvent();
    }

    /// <summary>
    /// 新手引导
    /// </summary>
    private void GuideEvent()
    {
        // The match button is registered with the guide manager only while this guide step is
        // open, with OnClickMatch passed as the action for that step.
        if (PlayerGuideManager.GetInstance().GuideIsOpen((int)GuideMainType.Team4, (int)Team4GuideType.MatchGuide))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMatchBtn.gameObject, OnClickMatch, (int)GuideMainType.Team4,
                                                                 (int)Team4GuideType.MatchGuide);
        }
    }

    /// <summary>
    /// Each timer has its handler removed, is stopped and is then set to null. No tick reaches this
    /// panel after it stops, and the next open creates new timers.
    /// </summary>
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);

        if (mMatchTimer != null)
        {
            mMatchTimer.OnSteinTimerEvent -= RefreshMatchTimer;
            mMatchTimer.StopTimer();
            mMatchTimer = null;
        }

        if (mEnterTimer != null)
        {
            mEnterTimer.OnSteinTimerEvent -= RefreshEnterTimer;
            mEnterTimer.StopTimer();
            mEnterTimer = null;
        }

        if (mEndTimer != null)
        {
            mEndTimer.OnSteinTimerEvent -= RefreshEndTimer;
            mEndTimer.StopTimer();
            mEndTimer = null;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// 赛季奖励
    /// </summary>
    public void OnClickAward()
    {
        // The season list is requested once. If the container already holds rows from
        // RefreshAward, the panel is just shown again without a new request.
        if (mAwardAllContain.container.Count > 0)
        {
            mAwardPanel.SetActive(true);
            return;
        }
        // The message number matches the request type. The panel itself is opened by RefreshAward,
        // which fills the rows from the response message.
        C1521_MeleeFourRewardPanelReqMessage msg = new C1521_MeleeFourRewardPanelReqMessage();
        Notification ntf = GameServerHelper.GetInstance().GetMessage(1521);
        ntf.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);
    }

    /// <summary>
    /// 关闭赛季奖励面板
    /// </summary>
    public void OnClickAwardClose()
    {
        mAwardPanel.SetActive(false);
    }

    /// <summary>
    /// 排名战规则
    /// </summary>
    public void OnClickHelp()
    {
        // Sends the rule description request; nothing on this panel changes here.
        C1522_MeleeFourDescReqMessage msg = new C1522_MeleeFourDescReqMessage();
        Notification ntf = GameServerHelper.GetInstance().GetMessage(1522);
        ntf.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);
    }

    /// <summary>
    /// 点击匹配
    /// </summary>
    public void OnClickMatch()
    {
        // mIsMatch chooses the message: while matching, a click cancels with message 141;
        // otherwise it applies with message 140. Both carry the same type value. The visible state
        // changes only when SetMatch is called, not here.
        if (mIsMatch)
        {
            // 取消匹配
            C0141_ApplyCancelReqMessage msg = new C0141_ApplyCancelReqMessage();
            msg.type = 7;
            Notification ntf = GameServerHelper.GetInstance().GetMessage(141);
            ntf.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(ntf);
        }
        else
        {
            // 匹配
            C0140_ApplyReqMessage msg = new C0140_ApplyReqMessage();
            msg.type = 7;
            Notification ntf = GameServerHelper.GetInstance().GetMessage(140);
            ntf.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(ntf);
        }
    }

    /// <summary>
    /// 刷新1520信息
    /// </summary>
    public void RefreshInfo()
    {
        // 添加活动结束刷新面板
        if (mMsg1520.remainTime == 0)
        {
            // A remainTime of exactly 0 shows the server's timeDesc text and forces matching off,
            // without touching the end timer.
            mPlayTimeLabel.text = mMsg1520.timeDesc;
            SetMatch(false);
            return;
        }

        if (mMsg1520.remainTime > 0)
        {
            // The end timer is created once and reused; each call restarts it from the latest
            // remainTime.
            if (mEndTimer == null)
            {
                mEndTimer = SteinTimer.GenerateCountDownTimer();
                mEndTimer.OnSteinTimerEvent += RefreshEndTimer;
            }
            mEndTimer.StartTimer(mMsg1520.remainTime, 1);
            mPlayTimeLabel.text = ManualLangCommon.GetString(1000511) + CommonTools.ConvertToHMS(mMsg1520.remainTime);
        }
        else
        {
            // A negative remainTime shows a fixed formatted text instead of a countdown, and still
            // falls through to the matching state below.
            mPlayTimeLabel.text = string.Format(ManualLangCommon.GetString(493), ManualLangCommon.GetString(491));
        }

        // A positive matchTime puts the panel into the matching state; 0 or less turns it off.
        SetMatch(mMsg1520.matchTime > 0);
    }

    /// <summary>
    /// 设置匹配状态
    /// </summary>
    /// <param name="isMatch"></param>
    public void SetMatch(bool isMatch)
    {
        // Every call shows the match label and button again, since RefreshEnterSuccess may have
        // hidden the button, and clears the success text.
        mIsMatch = isMatch;
        mMatchLabel.text = ManualLangCommon.GetString(isMatch ? (int)SkyLangType.CancleMatch : (int)SkyLangType.StartMatch);
        NGUITools.SetActive(mMatchLabel.gameObject, true);
        NGUITools.SetActive(mMatchBtn.gameObject, true);
        NGUITools.SetActive(mTimeLabel.gameObject, isMatch);
        // 每次改变匹配匹配成功文字归零
        mMatchSuccessLabel.text = string.Empty;
        if (mIsMatch)
        {
            if (mMatchTimer == null)
            {
                // The countdown timer is used only for its ticks. RefreshMatchTimer adds one to
                // mMatchTime per tick, so the elapsed time starts from the panel data's matchTime;
                // for example, 12 becomes 13 after one tick.
                mMatchTimer = SteinTimer.GenerateCountDownTimer();
                mMatchTimer.OnSteinTimerEvent += RefreshMatchTimer;
            }
            mMatchTimer.StartTimer(60 * 1000, 1);
            mMatchTime = mMsg1520.matchTime;
            mTimeLabel.text = ManualLangCommon.GetString((int)SkyLangType.MatchTime) +
                              StringUtils.GetTimeStr(mMatchTime, false);
        }
        else
        {
            if (mMatchTimer != null)
            {
                mMatchTimer.StopTimer();
            }
            // Resetting mMsg1520.matchTime as well keeps a later RefreshInfo from switching
            // matching back on from the old value.
            mMatchTime = 0;
            mMsg1520.matchTime = 0;
            mTimeLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// 匹配计时器
    /// </summary>
    /// <param name="eventType"></param>
    /// <param name="paramArray"></param>
    public void RefreshMatchTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.SteinTimerEvent_Tick:
                // Only ticks are handled; other timer events leave the label alone.
                mMatchTime++;
                mTimeLabel.text = ManualLangCommon.GetString((int)SkyLangType.MatchTime) +
                                  StringUtils.GetTimeStr(mMatchTime, false);
                break;
        }
    }

    /// <summary>
    /// 刷新匹配成功
    /// </summary>
    /// <param name="param"></param>
    public void RefreshEnterSuccess(object param)
    {
        if (param == null)
        {
            return;
        }
        // time is both the number shown in the success text and the length of the enter countdown.
        C1525_MeleeFourMatchNotifyMessage msg = param as C1525_MeleeFourMatchNotifyMessage;
        int time = msg.time;
        NGUITools.SetActive(mMatchBtn.gameObject, false);
        mMatchSuccessLabel.text = string.Format(ManualLangCommon.GetString((int)SkyLangType.MatchSuccess), time);
        // The elapsed-match count stops once a match is found. The match button stays hidden until
        // SetMatch runs again.
        if (mMatchTimer != null)
        {
            mMatchTimer.StopTimer();
        }
        if (mEnterTimer == null)
        {
            mEnterTimer = SteinTimer.GenerateCountDownTimer();
            mEnterTimer.OnSteinTimerEvent += RefreshEnterTimer;
        }
        mEnterTimer.StartTimer(time, 1);
    }

    /// <summary>
    /// 刷新倒计时
    /// </summary>
    /// <param name="eventType"></param>
    /// <param name="paramArray"></param>
    public void RefreshEnterTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.SteinTimerEvent_Tick:
                // LeftTime is truncated to a whole number. At 0 or below, the success text is
                // replaced by the end text.
                int lastTime = (int)mEnterTimer.LeftTime;
                if (lastTime > 0)
                {
                    mMatchSuccessLabel.text = string.Format(ManualLangCommon.GetString((int)SkyLangType.MatchSuccess), lastTime);
                }
                else
                {
                    mMatchSuccessLabel.text = ManualLangCommon.GetString((int)SkyLangType.MathEnd);
                }
                break;
        }
    }

    public void RefreshEndTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.SteinTimerEvent_Tick:
                // When the remaining time truncates to 0, the timer is stopped and remainTime is
                // zeroed. RefreshInfo then redraws the ended state, which also turns matching off.
                int lastTime = (int)mEndTimer.LeftTime;
                if (lastTime > 0)
                {
                    mPlayTimeLabel.text = ManualLangCommon.GetString(1000511) + CommonTools.ConvertToHMS(lastTime);
                }
                else
                {
                    mEndTimer.StopTimer();
                    mMsg1520.remainTime = 0;
                    RefreshInfo();
                }
                break;
        }
    }

    /// <summary>
    /// 刷新赛季奖励
    /// </summary>
    public void RefreshAward(object param)
    {
        // The response rows become Team4AwardTemplate items. Because they stay in the container,
        // later OnClickAward calls reuse them.
        C1521_MeleeFourRewardPanelRespMessage msg = param as C1521_MeleeFourRewardPanelRespMessage;
        mAwardAllContain.SetContents(msg.items.ToArray());
        mAwardAllContain.container.Reposition();
        mAwardPanel.SetActive(true);
    }
}
