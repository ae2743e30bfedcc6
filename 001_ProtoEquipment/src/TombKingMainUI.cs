/*
 * Runs the main panel of a staged ranked event. Refresh takes the panel response, records its
 * phase in the TombKingData singleton and, by phaseId and phaseStatus, shows a waiting screen, the
 * preliminary tab with matchmaking, or the final tab with group rows and an enter button. Three
 * SteinTimers run alongside: a wait countdown and a phase countdown, which both request the panel
 * again when they complete, and an open-ended matchmaking clock that counts up. Both tabs share
 * one rank list, which is filled from the preliminary top list or from whichever final group row
 * raises an event. OnCloseComplete unhooks and stops the timers and ends both particle effects.
 */
using System;
using System.Collections.Generic;
using Ionic.Zip;
using ProtoApply;
using ProtoBase;
using ProtoFourSeas;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;
using UnityEngine;

public class TombKingMainUI : ASteinUIBase
{
    /// <summary>
    /// NGUI colour markup prefix; every use closes it with "[-]" after the value it colours.
    /// </summary>
    public static string TOKEN_COLOR = "[71f704]";

    private UITexture mTexture;
    private UILabel mMyInfoLabel;
    private UILabel mWaitHintLabel;
    private UILabel mWaitTimeLabel;
    private SteinTimer mWaitTimer;
    /// <summary>
    /// Seconds last passed to the wait countdown. Ticks read the timer's LeftTime instead, so this
    /// value only feeds the first label text.
    /// </summary>
    private int mWaitTime;

    private GameObject mMain;
    private UIToggle mPreBtn;
    private UIToggle mFinalBtn;
    private GameObject mFinalNotBtn;

    private GameObject mRankPanel;
    private ContainerWidget mRankContain;
    private UILabel mRankTitleLabel;
    private UILabel mPhaseTimeLabel;
    private SteinTimer mPhaseTimer;
    private int mPhaseTime;

    private GameObject mPrePanel;
    private GameObject mMatchBtn;
    private UILabel mMatchLabel;
    private UILabel mMatchTimeLabel;
    private SteinTimer mMatchTimer;
    /// <summary>
    /// 0 means idle and 1 means searching; OnClickMatch uses it to choose between an apply request
    /// and a cancel request.
    /// </summary>
    private int mMatchState;
    /// <summary>
    /// Seconds shown as searching time: StartMatch seeds it, and each match timer tick adds one.
    /// </summary>
    private int mMatchTime;
    private UILabel mPreHintLabel;

    private GameObject mFinalPanel;
    private ContainerWidget mFinalContain;
    private GameObject mEnterBtn;
    private ParticleEffectProxy mEnterEffect;

    private GameObject mEffectObj;
    private ParticleEffectProxy mEffect;

    /// <summary>
    /// Last panel response. Most refresh methods and SendPanelMessage read it, so Refresh must
    /// store it before they run.
    /// </summary>
    private C2100_FourSeasPanelRespMessage mMsg2100;
    /// <summary>
    /// Final group chosen by the last row event. Until it is set, OnClickRankMore sends nothing for
    /// the final tab.
    /// </summary>
    private FourSeasChaosDetailItem mSelectChaos;

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.UIANI_MIDDLE2BIG; }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    /// <summary>
    /// Widgets are matched by their GameObject name, so a child renamed in the prefab leaves its
    /// field unset.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "BgTextrue":
                mTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Main":
                mMain = widget.widgetGo;
                break;
            case "PreTab":
                mPreBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "FinalTab":
                mFinalBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "FinalNotBtn":
                mFinalNotBtn = widget.widgetGo;
                break;
            case "MyInfo":
                mMyInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            //Rank
            case "RankPanel":
                mRankPanel = widget.widgetGo;
                break;
            case "RankContain":
                mRankContain = widget as ContainerWidget;
                break;
            case "RankTitle":
                mRankTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PhaseTime":
                mPhaseTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            //Pre
            case "MatchBtn":
                mMatchBtn = widget.widgetGo;
                break;
            case "MatchLabel":
                mMatchLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MatchTime":
                mMatchTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PrePanel":
                mPrePanel = widget.widgetGo;
                break;
            case "PreHint":
                mPreHintLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            //Final
            case "FinalPanel":
                mFinalPanel = widget.widgetGo;
                break;
            case "FinalContain":
                mFinalContain = widget as ContainerWidget;
                break;
            case "WaitHint":
                mWaitHintLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WaitTime":
                mWaitTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EnterBtn":
                mEnterBtn = widget.widgetGo;
                break;
            case "Effect":
                mEffectObj = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Both containers get their row prefab here, which has to happen before Refresh calls
    /// SetContents on them.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        TombKingMainRankTemplate rankItem =
            SteinGeneralUtils.EnsureComponent<TombKingMainRankTemplate>(Module.LoadGameObject("TombKingMainRankTemplate"));
        mRankContain.SetPrefab(rankItem);
        TombKingMainFinalTemplate finalItem =
            SteinGeneralUtils.EnsureComponent<TombKingMainFinalTemplate>(Module.LoadGameObject("TombKingMainFinalTemplate"));
        mFinalContain.SetPrefab(finalItem);
    }

    /// <summary>
    /// The background effect proxy is created on the first start and reused afterwards; Refresh
    /// then lays out the panel from param.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (mEffect == null)
        {
            mEffect = new ParticleEffectProxy(mEffectObj);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1.0f);
        mEffect.Play(26243.ToString(), false);
        Refresh(param);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Each timer is unsubscribed, stopped and nulled, so a later open builds a fresh one
        // through the null checks in RefreshWaitTime, RefreshPhaseTime and StartMatch. Effects are
        // nulled for the same reason, so OnStart and SetEnterBtn can recreate them.
        if (mMatchTimer != null)
        {
            mMatchTimer.OnSteinTimerEvent -= HandleOnMatchTimerEvent;
            mMatchTimer.StopTimer();
            mMatchTimer = null;
        }
        if (mPhaseTimer != null)
        {
            mPhaseTimer.OnSteinTimerEvent -= HandleOnPhaseTimerEvent;
            mPhaseTimer.StopTimer();
            mPhaseTimer = null;
        }
        if (mWaitTimer != null)
        {
            mWaitTimer.OnSteinTimerEvent -= HandleOnWaitTimerEvent;
            mWaitTimer.StopTimer();
            mWaitTimer = null;
        }
        mFinalContain.container.OnItemEvent -= FinalContainInvoke;
        //清除资源
        if (mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
        if (mEnterEffect != null)
        {
            mEnterEffect.Terminate();
            mEnterEffect = null;
        }
    }

    public override void OnStop(object param = null)
    {

    }


    public void Refresh(object param)
    {
        // param must be a C2100_FourSeasPanelRespMessage, because the next line reads its phaseId
        // without a null check.
        mMsg2100 = param as C2100_FourSeasPanelRespMessage;
        TombKingData.GetInstance().mCurPhaseID = mMsg2100.phaseId;
        TombKingData.GetInstance().mPunishScore = mMsg2100.exitReduScore;
        // This button is active only while the current phase is 1; clicking it shows a timed
        // alert.
        mFinalNotBtn.SetActive(TombKingData.GetInstance().mCurPhaseID == 1);
        // Phases -2 and 0 hide the main area and show only a wait line and the honour line. Phase
        // 1 opens the preliminary tab, and phases 2 to 4 open the final tab. Phase -1 shows the
        // final tab with a fixed message. Any other value leaves the layout as it was.
        switch (mMsg2100.phaseId)
        {
            //即将开始/闭赛
            case -2:
                LoadBgTexture("TombKingBG1");
                mMain.SetActive(false);
                RefreshWaitTime(mMsg2100.phaseTips, 0);
                // The weekly part is added only when maxHonor is positive. For example, weekHonor
                // 30 and maxHonor 100 give "30/100" before the total honour.
                mMyInfoLabel.text = (mMsg2100.maxHonor > 0 ? ManualLangCommon.GetString(94206, true) + string.Format(TOKEN_COLOR + "{0}/{1}[-]    ", mMsg2100.weekHonor, mMsg2100.maxHonor) : string.Empty) + ManualLangCommon.GetString(94207, true) + string.Format(TOKEN_COLOR + "{0}[-]", mMsg2100.honor);
                break;
            //赛季暂未开启
            case 0:
                RefreshComingSoon();
                break;
            //阶段一
            case 1:
                //默认选中预选赛
                mPreBtn.Set(true);
                RefreshPrePanel();
                //PK中
                if (mMsg2100.stopOnPhaseId > 0)
                {
                    RefreshWaitTime(mMsg2100.phaseTips, mMsg2100.remainSecond);
                    mMatchBtn.SetActive(false);
                    CancelMatch(null);
                    RefreshPhaseTime(0);
                    return;
                }
                switch (mMsg2100.phaseStatus)
                {
                    //匹配中
                    case 1:
                    {
                        RefreshWaitTime(string.Empty, 0);
                        RefreshPhaseTime(mMsg2100.remainSecond);
                        // A stored match time resumes the searching display from that many
                        // seconds. It is then reset to 0, so a later refresh does not restart the
                        // search clock.
                        if (TombKingData.GetInstance().mMatchTime > 0)
                        {
                            StartMatch(TombKingData.GetInstance().mMatchTime);
                        }
                        TombKingData.GetInstance().mMatchTime = 0;
                        break;
                    }
                    //等待开始
                    case 2:
                        RefreshWaitTime(mMsg2100.phaseTips, mMsg2100.remainSecond);
                        mMatchBtn.SetActive(false);
                        CancelMatch(null);
                        RefreshPhaseTime(0);
                        break;
                }
                break;
            //阶段二/三/四
            case 2:
            case 3:
            case 4:
                //默认选中混战赛
                mFinalBtn.Set(true);
                RefreshFinalPanel();
                //PK中
                if (mMsg2100.stopOnPhaseId > 0)
                {
                    // Unlike phase 1, this wait line gets time 0, so no countdown is started that
                    // would request the panel again.
                    RefreshWaitTime(mMsg2100.phaseTips, 0);
                    SetEnterBtn(false);
                    RefreshPhaseTime(0);
                    return;
                }
                switch (mMsg2100.phaseStatus)
                {
                    //进行中
                    case 1:
                        RefreshWaitTime(string.Empty, 0);
                        SetEnterBtn(true);
                        RefreshPhaseTime(mMsg2100.remainSecond);
                        break;
                    //等待开始
                    case 2:
                        RefreshWaitTime(mMsg2100.phaseTips, mMsg2100.remainSecond);
                        SetEnterBtn(false);
                        RefreshPhaseTime(0);
                        break;
                }
                break;
            //非连服成员
            case -1:
                // No countdown is started in this case, so nothing here schedules a new panel
                // request.
                mFinalBtn.Set(true);
                RefreshFinalPanel();
                RefreshWaitTime(ManualLangCommon.GetString(65019, false), 0);
                SetEnterBtn(false);
                RefreshPhaseTime(0);
                break;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickHelp()
    {
        C0026_FunctionDescReqMessage msg = new C0026_FunctionDescReqMessage();
        msg.funcName = "FOUR_SEAS";
        Notification notify = GameServerHelper.GetInstance().GetMessage(26);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void OnClickAward()
    {
        C2104_FourSeasRewardInfoReqMessage msg = new C2104_FourSeasRewardInfoReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(2104);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void OnClickHistory()
    {
        C2106_FourSeasHistoryRankReqMessage msg = new C2106_FourSeasHistoryRankReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(2106);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    /// <summary>
    /// Same layout as phase -2, except that the text is a fixed string and the countdown runs from
    /// remainSecond, so the panel is requested again when it ends.
    /// </summary>
    private void RefreshComingSoon()
    {
        LoadBgTexture("TombKingBG1");
        mMain.SetActive(false);
        RefreshWaitTime(ManualLangCommon.GetString(700028, false), mMsg2100.remainSecond);
        mMyInfoLabel.text = (mMsg2100.maxHonor > 0 ? ManualLangCommon.GetString(94206, true) + string.Format(TOKEN_COLOR + "{0}/{1}[-]    ", mMsg2100.weekHonor, mMsg2100.maxHonor) : string.Empty) + ManualLangCommon.GetString(94207, true) + string.Format(TOKEN_COLOR + "{0}[-]", mMsg2100.honor);
    }

    /// <summary>
    /// A time of zero or less shows the text alone, stops any running countdown and hides the
    /// effect. A positive time reuses or creates the countdown, restarts it from that time and
    /// shows the effect. Phases 0 and 1 use one format string and all other phases another; each
    /// gets the seconds after a colour markup prefix.
    /// </summary>
    private void RefreshWaitTime(string text, int time)
    {
        if (time <= 0)
        {
            if (mWaitTimer != null)
            {
                mWaitTimer.StopTimer();
            }
            mWaitHintLabel.text = text;
            mWaitTimeLabel.text = string.Empty;
            mEffectObj.SetActive(false);
            return;
        }
        mWaitHintLabel.text = text;
        mWaitTime = time;
        if (mWaitTimer == null)
        {
            mWaitTimer = SteinTimer.GenerateCountDownTimer();
            mWaitTimer.OnSteinTimerEvent += HandleOnWaitTimerEvent;
        }
        mWaitTimer.StartTimer(mWaitTime, 1);
        if (TombKingData.GetInstance().mCurPhaseID == 0 || TombKingData.GetInstance().mCurPhaseID == 1)
        {
            mWaitTimeLabel.text = string.Format(ManualLangCommon.GetString(94229, false), "[49DD2D]" + mWaitTime);
        }
        else
        {
            mWaitTimeLabel.text = string.Format(ManualLangCommon.GetString(94233, false), "[49DD2D]" + mWaitTime);
        }
        mEffectObj.SetActive(true);
    }

    /// <summary>
    /// A tick redraws the label from the timer's remaining time cut to whole seconds, so 12.7 shows
    /// as 12. Completion clears the label and requests the panel again. A missing label stops the
    /// timer instead.
    /// </summary>
    private void HandleOnWaitTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (mWaitTimeLabel == null)
        {
            mWaitTimer.StopTimer();
            return;
        }
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_TICK:
                int leftTime = (int) mWaitTimer.LeftTime;
                if (TombKingData.GetInstance().mCurPhaseID == 0 || TombKingData.GetInstance().mCurPhaseID == 1)
                {
                    mWaitTimeLabel.text = string.Format(ManualLangCommon.GetString(94229, false), "[49DD2D]" + leftTime);
                }
                else
                {
                    mWaitTimeLabel.text = string.Format(ManualLangCommon.GetString(94233, false), "[49DD2D]" + leftTime);
                }
                break;
            case SteinTimerEvent.TIMER_COMPLETE:
                mWaitTimeLabel.text = string.Empty;
                mWaitTimer.StopTimer();
                SendPanelMessage();
                break;
        }
    }

    /// <summary>
    /// Requests the panel for the same activity id as the stored response; both countdowns call
    /// this when they complete.
    /// </summary>
    private void SendPanelMessage()
    {
        C2100_FourSeasPanelReqMessage msg = new C2100_FourSeasPanelReqMessage();
        msg.activityId = mMsg2100.activityId;
        Notification notify = GameServerHelper.GetInstance().GetMessage(2100);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void OnClickPreTab()
    {
        RefreshPrePanel();
    }

    public void OnClickFinalTab()
    {
        RefreshFinalPanel();
    }

    public void OnClickFinalNot()
    {
        AlertHelper.Text(ManualLangCommon.GetString(94236, false), 3f);
    }

    /// <summary>
    /// On the preliminary tab, asks for more of phase 1 for the player's career group. On the final
    /// tab, uses the selected group's phase and group, and returns without sending if no group has
    /// been selected.
    /// </summary>
    public void OnClickRankMore()
    {
        if (mPreBtn.value)
        {
            C2101_FourSeasRankMoreReqMessage msg = new C2101_FourSeasRankMoreReqMessage();
            msg.phaseId = 1;
            msg.groupId = RoleCharacter.GetInstance().PlayerModel.Career;
            Notification notify = GameServerHelper.GetInstance().GetMessage(2101);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
        else
        {
            if (mSelectChaos == null)
            {
                return;
            }
            C2101_FourSeasRankMoreReqMessage msg = new C2101_FourSeasRankMoreReqMessage();
            msg.phaseId = mSelectChaos.phaseId;
            msg.groupId = mSelectChaos.myGroup;
            Notification notify = GameServerHelper.GetInstance().GetMessage(2101);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }

    /// <summary>
    /// Works like RefreshWaitTime: a time of zero or less clears the label and stops the timer;
    /// otherwise the label shows the phase name and the time formatted by ConvertToHMS.
    /// </summary>
    private void RefreshPhaseTime(int time)
    {
        if (time <= 0)
        {
            if (mPhaseTimer != null)
            {
                mPhaseTimer.StopTimer();
            }
            mPhaseTimeLabel.text = string.Empty;
            return;
        }
        mPhaseTime = time;
        if (mPhaseTimer == null)
        {
            mPhaseTimer = SteinTimer.GenerateCountDownTimer();
            mPhaseTimer.OnSteinTimerEvent += HandleOnPhaseTimerEvent;
        }
        mPhaseTimer.StartTimer(mPhaseTime, 1);
        mPhaseTimeLabel.text = GetPhaseName(mMsg2100.phaseId) + "\n[49DD2D]" + CommonTools.ConvertToHMS(mPhaseTime);
    }

    private void HandleOnPhaseTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (mPhaseTimeLabel == null)
        {
            mPhaseTimer.StopTimer();
            return;
        }
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_TICK:
                int leftTime = (int) mPhaseTimer.LeftTime;
                mPhaseTimeLabel.text = GetPhaseName(mMsg2100.phaseId) + "\n[49DD2D]" + CommonTools.ConvertToHMS(leftTime);
                break;
            case SteinTimerEvent.TIMER_COMPLETE:
                mPhaseTimeLabel.text = string.Empty;
                mPhaseTimer.StopTimer();
                SendPanelMessage();
                break;
        }
    }

    /// <summary>
    /// The texture loads asynchronously. The callback drops the result on an error, or when the UI
    /// at mUIIndex is no longer open, so a load that finishes after close is ignored.
    /// </summary>
    public void LoadBgTexture(string name)
    {
        IAsyncResult<Texture> result = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.Texture.ToString() + "/" + name);
        result.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", name, r.Error);
                return;
            }
            if (Module.GetOpennedUi(mUIIndex) == null)
            {
                return;
            }
            mTexture.mainTexture = r.Result;
        });
    }

    /// <summary>
    /// Phase names use consecutive text ids starting at 94222 for phase 1, so phase 3 reads id
    /// 94224.
    /// </summary>
    private string GetPhaseName(int phase)
    {
        return ManualLangCommon.GetString(94222 + phase - 1, false);
    }

    /// <summary>
    /// An empty or null list clears the container before the padding call. The padding call gets 1
    /// for final rankings and 3 for preliminary ones, and the title wording also depends on
    /// isFinal.
    /// </summary>
    private void RefreshRank(List<FourSeasRankItem> list, bool isFinal)
    {
        if (list == null || list.Count <= 0)
        {
            mRankContain.container.Clear();
        }
        else
        {
            mRankContain.SetContents(list.ToArray());
        }
        if (isFinal)
        {
            CommonTools.AddNullItemForContain(mRankContain, 1);
        }
        else
        {
            CommonTools.AddNullItemForContain(mRankContain, 3);
        }
        mRankContain.container.Reposition();

        if (isFinal)
        {
            mRankTitleLabel.text = ManualLangCommon.GetString(94227, false);
        }
        else
        {
            mRankTitleLabel.text = string.Format(ManualLangCommon.GetString(94228, false), CommonTools.GetCareerName(RoleCharacter.GetInstance().PlayerModel.Career));
        }
    }

    public void RefreshPrePanel()
    {
        // Returns without changing the view when the response has no preliminary data. The info
        // line adds the player's score and rank, and a rank of 0 or below shows a fixed string.
        var data = mMsg2100.phasePre;
        if (data == null)
        {
            return;
        }
        LoadBgTexture("TombKingBG1");
        mMain.SetActive(true);
        RefreshRank(data.topNItem, false);
        mMyInfoLabel.text = (mMsg2100.maxHonor > 0 ? ManualLangCommon.GetString(94206, true) + string.Format(TOKEN_COLOR + "{0}/{1}[-]    ", mMsg2100.weekHonor, mMsg2100.maxHonor) : string.Empty) + ManualLangCommon.GetString(94207, true) + string.Format(TOKEN_COLOR + "{0}[-]    ", mMsg2100.honor) + ManualLangCommon.GetString(94208, true) + string.Format(TOKEN_COLOR + "{0}[-]    ", data.score) + ManualLangCommon.GetString(94209, true) + string.Format(TOKEN_COLOR + "{0}[-]", data.rank <= 0 ? ManualLangCommon.GetString(53013, false) : data.rank.ToString());
        //突破区间
        mPreHintLabel.text = string.Format(ManualLangCommon.GetString(94202, false), data.topNToNext);
        // The match button is visible only in phase 1, even if this tab is opened by click in
        // other phases.
        mMatchBtn.SetActive(mMsg2100.phaseId == 1);
        mMatchTimeLabel.text = string.Empty;
    }

    public void OnClickMatch()
    {
        // State 0 sends an apply request and any other value sends a cancel; both use type 16. The
        // state itself changes only in StartMatch and CancelMatch.
        if (mMatchState == 0)
        {
            C0140_ApplyReqMessage msg = new C0140_ApplyReqMessage();
            msg.type = 16;
            Notification notify = GameServerHelper.GetInstance().GetMessage(140);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
        else
        {
            C0141_ApplyCancelReqMessage msg = new C0141_ApplyCancelReqMessage();
            msg.type = 16;
            Notification notify = GameServerHelper.GetInstance().GetMessage(141);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }

    public void StartMatch(int time)
    {
        mMatchTime = time;
        mMatchState = 1;
        // The timer and its handler are created once, so calling StartMatch again restarts the
        // same timer without adding a second subscription.
        if (mMatchTimer == null)
        {
            mMatchTimer = SteinTimer.GenerateInfinitIntervalTimer();
            mMatchTimer.OnSteinTimerEvent += HandleOnMatchTimerEvent;
        }
        mMatchTimer.StartTimer(0, 1);
        mMatchLabel.text = ManualLangCommon.GetString(84001, false);
        mMatchTimeLabel.text = string.Format("{0} {1}", ManualLangCommon.GetString(84002, false), CommonTools.ConvertToHMS(mMatchTime));
    }

    /// <summary>
    /// Resets to idle, clears the time, stops the count-up and notifies the role head module
    /// through CallModule.
    /// </summary>
    public void CancelMatch(object param)
    {
        mMatchState = 0;
        mMatchTimeLabel.text = string.Empty;
        mMatchLabel.text = ManualLangCommon.GetString(84000, false);
        if (mMatchTimer != null)
        {
            mMatchTimer.StopTimer();
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
    }

    /// <summary>
    /// Only ticks are handled. Each tick adds one to mMatchTime rather than reading the timer, so
    /// the shown time is the starting value plus the ticks since StartMatch.
    /// </summary>
    private void HandleOnMatchTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (mMatchTimeLabel == null)
        {
            mMatchTimer.StopTimer();
            return;
        }
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_TICK:
                mMatchTime++;
                mMatchTimeLabel.text = string.Format("{0} {1}",
                    ManualLangCommon.GetString(84002, false), CommonTools.ConvertToHMS(mMatchTime));
                break;
        }
    }

    public void RefreshFinalPanel()
    {
        // Returns without change when there are no final groups.
        var data = mMsg2100.phaseChaos;
        if (data == null || data.details == null || data.details.Count <= 0)
        {
			return;
		}
        LoadBgTexture("TombKingBG2");
        mMain.SetActive(true);
        mMyInfoLabel.text = (mMsg2100.maxHonor > 0 ? ManualLangCommon.GetString(94206, true) + string.Format(TOKEN_COLOR + "{0}/{1}[-]  ", mMsg2100.weekHonor, mMsg2100.maxHonor) : string.Empty) + ManualLangCommon.GetString(94207, true) + string.Format(TOKEN_COLOR + "{0}[-]", mMsg2100.honor);
        // The handler is removed before it is added, so repeated refreshes keep exactly one
        // subscription; the container is then refilled with one row per group.
        mFinalContain.container.OnItemEvent -= FinalContainInvoke;
        mFinalContain.container.OnItemEvent += FinalContainInvoke;
        mFinalContain.SetContents(data.details.ToArray());
        mFinalContain.container.Reposition();
    }

    /// <summary>
    /// Runs on every final row event whatever eventOp is. It fills the shared rank list with that
    /// group's top entries in final mode and remembers the group for OnClickRankMore.
    /// </summary>
    public void FinalContainInvoke(int eventOp, ASUIItemBase item)
    {
        TombKingMainFinalTemplate template = item as TombKingMainFinalTemplate;
        FourSeasChaosDetailItem data = template.mData;
        RefreshRank(data.topNItem, true);
        mSelectChaos = data;
    }

    /// <summary>
    /// Hiding returns early and keeps any existing effect proxy. Showing creates the proxy on first
    /// use and replays its effect each time.
    /// </summary>
    private void SetEnterBtn(bool isEnter)
    {
        mEnterBtn.SetActive(isEnter);
        if (!isEnter)
        {
            return;
        }
        if (mEnterEffect == null)
        {
            mEnterEffect = new ParticleEffectProxy(mEnterBtn);
        }
        mEnterEffect.SetAttachToPanel(true);
        mEnterEffect.SetScale(1.0f);
        mEnterEffect.Play(26242.ToString(), false);
    }

    /// <summary>
    /// Sends an apply request with type 17, using as its parameter the phase id that Refresh
    /// recorded.
    /// </summary>
    public void OnClickEnter()
    {
        C0140_ApplyReqMessage msg = new C0140_ApplyReqMessage();
        msg.type = 17;
        msg.param = TombKingData.GetInstance().mCurPhaseID;
        Notification notify = GameServerHelper.GetInstance().GetMessage(140);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
}
