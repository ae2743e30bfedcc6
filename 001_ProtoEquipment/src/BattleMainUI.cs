/*
 * Drives a full-screen arena panel with three tabs: an info tab built from the arena panel
 * response (mMsg0687), a season reward tab (mMsg0683) and a hall-of-fame ranking tab (mMsg0714,
 * and mMsg0715 for the player's own entries). OnPostWidgetAssemble binds each named widget to a
 * field or click handler, and OnStart picks the tab from the runtime type of its parameter. Tab
 * clicks reuse a cached response when one exists and otherwise send a request to the game server.
 * Replies are stored through OnStart or NotifySelfRank. Three SteinTimers (match, end, exception)
 * are started by SetMatch and RefreshInfoPanel and torn down in OnStop.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using ProtoCommon;
using ProtoBuf;
using ProtoArena;
using ProtoHallOfFame;
using Albenor.Commons.Network;
using ProtoApply;
using ProtoRank;

public class BattleMainUI : ASteinUIBase
{
    UIToggle mInfoToggle;
    UIToggle mAwardToggle;
    UIToggle mRankToggle;
    UILabel mTitleLabel;
    GameObject mMatchBtn;
    UILabel mMatchLabel;
    GameObject mHint;
    GameObject mCircleObj;
    ContainerWidget mStar;
    UISprite mLevelIcon;
    UILabel mLevelLabel;
    GameObject mNoPlayer;
    UILabel mNameLabel;
    UILabel mDesLabel;
    UILabel mMatchTimeLabel;
    /// <summary>
    /// Drives the elapsed-match clock while the player is queued; created in SetMatch and released
    /// in OnStop.
    /// </summary>
    SteinTimer mMatchTimer;
    /// <summary>
    /// Value shown after string 269; seeded from mMsg0687.matchTime and raised by one on each
    /// TIME_UPDATE of mMatchTimer.
    /// </summary>
    int mMatchTime;
    /// <summary>
    /// Decides whether OnClickMatch sends a cancel (141) or an apply (140) request; only SetMatch
    /// changes it.
    /// </summary>
    bool mIsMatch;
    UILabel mEndTimeLabel;
    UILabel mAwardTimeLabel;
    GameObject mInfoObj;
    GameObject mHistoryObj;
    GameObject mRankObj;
    UILabel mHistoryTittle;
    UILabel mHistoryDesc;

    GameObject mHistoryGrid;

    UILabel mRankDateTime;
    UILabel mRankCur;
    SUIWrapContainerWidget mRankCurContainer;
    ContainerWidget mRankContainer;
    GameObject mRankBtns;
    GameObject mRankMyBtn;
    GameObject mRankAllBtn;
    UILabel mRankMyInfo1;
    UILabel mRankMyInfo2;
    GameObject mRankNoRank;

    /// <summary>
    /// Counts down mMsg0687.remainTime; RefreshEndTimer reads its LeftTime on each update.
    /// </summary>
    SteinTimer mEndTimer;
    SteinTimer mExceptionTimer;//发所有的掉线时间
    /// <summary>
    /// Countdown passed to mExceptionTimer.StartTimer, both when matching begins and each time
    /// PlayExceptionTime re-arms it.
    /// </summary>
    const int EXCEPTION_TIME = 60;

    /// <summary>
    /// Parallel lists: index i of mHistoryGridGroups is a reward row under HistoryGrid, and index i
    /// of mHistoryGridContains is the award grid built inside that same row.
    /// </summary>
    List<GameObject> mHistoryGridGroups = new List<GameObject>();
    List<ContainerWidget> mHistoryGridContains = new List<ContainerWidget>();

    /// <summary>
    /// One toggle per child of RankBtns, in child order; the index doubles as the career id, so
    /// RefreshRankPanel selects mRankBtnToggles[career].
    /// </summary>
    List<UIToggle> mRankBtnToggles = new List<UIToggle>();

    public BattleMainUI()
    {
    }

    /// <summary>
    /// Called once per assembled widget; the switch on the GameObject name stores references and
    /// wires click handlers, and any name not listed only logs a warning.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "BTN_INFO":
                {
                    mInfoToggle = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { OnClickInfo(); };
                }
                break;
            case "Title":
                {
                    mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "BTN_AWARD":
                {
                    mAwardToggle = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { OnClickAward(); };
                }
                break;
            case "BTN_HISTORY":
                {
                    mRankToggle = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { OnClickHistory(); };
                }
                break;
            case "BTN_MATCH":
                {
                    mMatchBtn = widget.widgetGo;
                }
                break;
            case "MATCH_LABEL":
                {
                    mMatchLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "TIMER_LABEL":
                {
                    mMatchTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "HINT":
                {
                    mHint = widget.widgetGo;
                }
                break;
            case "CIRCLE":
                {

                }
                break;
            case "Star":
                {
                    mStar = widget as ContainerWidget;
                }
                break;
            case "LevelIcon":
                {
                    mLevelIcon = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
            case "Level":
                {
                    mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "NoPlayer":
                {
                    mNoPlayer = widget.widgetGo;
                }
                break;
            case "Texture":
                {
                    // mModel receives the rendered character texture in RefreshPlayer.
                    mModel = widget.widgetGo.GetComponent<UITexture>();
                }
                break;
            case "Name":
                {
                    mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Des":
                {
                    mDesLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "EndTime":
                {
                    mEndTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "AwardTime":
                {
                    mAwardTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Info":
                {
                    mInfoObj = widget.widgetGo;
                }
                break;
            case "History":
                {
                    mHistoryObj = widget.widgetGo;
                }
                break;
            case "Rank":
                {
                    mRankObj = widget.widgetGo;
                }
                break;
            case "HistoryTitle":
                {
                    mHistoryTittle = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "HistoryDesc":
                { 
                    mHistoryDesc = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "HistoryGrid":
                {
                    mHistoryGrid = widget.widgetGo;
                    // Each row's first child under AWARDS is wrapped in its own grid container
                    // widget, so RefreshHistoryPanel can fill every row independently.
                    foreach (Transform child in mHistoryGrid.transform)
                    {
                        GameObject rewardGo = child.gameObject;
                        SUIFactoryContainer awardContainer = child.transform.Find("AWARDS").GetChild(0).GetComponent<SUIFactoryContainer>();
                        ContainerWidget awardContainerWidget = new SUIContainerWidget();
                        DynamicUIControlData data = new DynamicUIControlData();
                        data.type = SteinUIWidgetType.GRID;
                        data.widget = awardContainer.gameObject;
                        awardContainerWidget.Init(data, new NormalExecuter(), this);

                        mHistoryGridGroups.Add(rewardGo);
                        mHistoryGridContains.Add(awardContainerWidget);
                    }

                }
                break;
            case "RankDateTime":
                {
                    mRankDateTime = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "RankCur":
                {
                    mRankCur = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "RankCurGrid":
                {
                    mRankCurContainer = widget as SUIWrapContainerWidget;
                    // The wrap container recycles CurHallItem instances for the current ranking
                    // list that RefreshCurList fills.
                    CurHallItem pItem = SteinGeneralUtils.EnsureComponent<CurHallItem>(base.Module.LoadGameObject("CurHallItem"));
                    mRankCurContainer.SetPrefab(pItem);
                }
                break;
            case "RankBtns":
                {
                    mRankBtns = widget.widgetGo;
                    foreach (Transform child in mRankBtns.transform)
                    {
                        // id is a fresh local on each iteration, so each lambda captures its own
                        // index (0 for the first child, 1 for the second, and so on) rather than
                        // the final count.
                        int id = mRankBtnToggles.Count;
                        UIToggle toggle = child.GetComponent<UIToggle>();
                        UIEventListener.Get(toggle.gameObject).onClick = (GameObject o) => { SendShowHistoryMessage(id); };
                        mRankBtnToggles.Add(toggle);
                    }
                }
                break;
            case "RankTable":
                {
                    mRankContainer = widget as ContainerWidget;
                    // The same RankTable container shows both the history list and the player's
                    // own list; RankMyRank and RankAllRank swap its contents.
                    HistoryItem pItem = SteinGeneralUtils.EnsureComponent<HistoryItem>(base.Module.LoadGameObject("HistoryItem"));
                    mRankContainer.SetPrefab(pItem);
                }
                break;
            case "RankMyRank":
                {
                    mRankMyBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = HistoryRankOnClick;
                }
                break;
            case "RankAllRank":
                {
                    mRankAllBtn = widget.widgetGo;
                    // Restores the full history list after RankMyRank replaced it with the
                    // player's own entries.
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) { RefreshHistoryList(); };
                }
                break;
            case "RankmyRankLbl":
                {
                    mRankMyInfo1 = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "RankPointsLbl":
                {
                    mRankMyInfo2 = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "RankNoRank":
                {
                    mRankNoRank = widget.widgetGo;
                }
                break;
            case "MY_INFO":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
                        // mMsg0687 is read at click time, so the own-info UI gets the latest panel
                        // response.
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_OWN_INFO, mMsg0687); 
                    };
                }
                break;
            default:
                {
                    Debug.LogWarning(widget.widgetGo.name);
                }
                break;
        }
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

    public ProtoArena.C0687_ArenaNvNPanelRespMessage mMsg0687;
    ProtoHallOfFame.C0714_HallOfFameHistoryRankRespMessage mMsg0714;
    ProtoHallOfFame.C0715_HallOfFameMyRankRespMessage mMsg0715;
    ProtoArena.C0683_ArenaSeasonRewardRespMessage mMsg0683;

    UITexture mModel;
    UIRenderPreviewModel mTxChar;
    /// <summary>
    /// The parameter type selects the tab: each known response is cached, its panel redrawn and its
    /// toggle switched on. Any other parameter, including null, redraws the info tab from the
    /// mMsg0687 already held, which RefreshInfoPanel dereferences.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param is C0687_ArenaNvNPanelRespMessage)
        {
            mMsg0687 = param as C0687_ArenaNvNPanelRespMessage;
            RefreshInfoPanel();
            mInfoToggle.Set(true);
        }
        else if (param is C0683_ArenaSeasonRewardRespMessage)
        {
            mMsg0683 = param as C0683_ArenaSeasonRewardRespMessage;
            RefreshHistoryPanel();
            mAwardToggle.Set(true);
        }
        else if (param is C0714_HallOfFameHistoryRankRespMessage)
        {
            mMsg0714 = param as C0714_HallOfFameHistoryRankRespMessage;

            RefreshRankPanel();
            mRankToggle.Set(true);
        }
        else
        {
            RefreshInfoPanel();
            mInfoToggle.Set(true);
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.ALPHA; }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Uses mStar, which the Star case of OnPostWidgetAssemble assigns; RefreshDivision later
        // fills it with one BattleStarItem per star slot.
        BattleStarItem pItem = SteinGeneralUtils.EnsureComponent<BattleStarItem>(base.Module.LoadGameObject("STAR_ITEM"));
        mStar.SetPrefab(pItem);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Hides the shared UI and the main module and opens the full-screen chat bar (chat UI 7). OnStop reverses all
        // three, so the two must stay paired.
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, false);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, true);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
        // Each timer is unsubscribed, stopped and set to null so no callback runs against this
        // panel after it stops; SetMatch and RefreshInfoPanel recreate them when needed.
        if (mMatchTimer != null)
        {
            mMatchTimer.OnSteinTimerEvent -= new TimerEvent(RefreshMatchTimer);
            mMatchTimer.StopTimer();
            mMatchTimer = null;
        }
        if (mEndTimer != null)
        {
            mEndTimer.OnSteinTimerEvent -= new TimerEvent(RefreshEndTimer);
            mEndTimer.StopTimer();
            mEndTimer = null;
        }
        if (mExceptionTimer != null)
        {
            mExceptionTimer.OnSteinTimerEvent -= new TimerEvent(PlayExceptionTime);
            mExceptionTimer.StopTimer();
            mExceptionTimer = null;
        }
    }

    public void OnClickClose()
    {
        base.SelfClose();
    }

    public void OnClickHelp()
    {
        // Asks for the description of the current arena type (message 692).
        C0692_ArenaDescReqMessage msg = new C0692_ArenaDescReqMessage();
        msg.arenaType = mMsg0687.arenaType;
        Notification notification = GameServerHelper.GetInstance().GetMessage(692);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickInfo()
    {
        RefreshInfoPanel();
    }

    public void OnClickShop()
    {
        CommonTools.SendShopReq(mMsg0687.shopId, 0);
    }

    public void OnClickAward()
    {
        // The season reward response is requested only while none is cached; after that, clicks
        // redraw from mMsg0683. In this class, OnStart is the only place that stores a C0683
        // response.
        if (mMsg0683 == null)
        {
            C0683_ArenaSeasonRewardReqMessage msg = new C0683_ArenaSeasonRewardReqMessage();
            Notification notification = GameServerHelper.GetInstance().GetMessage(683);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            RefreshHistoryPanel();
        }
    }

    public void OnClickHistory()
    {
        // The first request uses the player's own career; other careers are requested through the
        // RankBtns toggles.
        if (mMsg0714 == null)
        {
            C0714_HallOfFameHistoryRankReqMessage msg = new C0714_HallOfFameHistoryRankReqMessage();
            msg.career = RoleCharacter.GetInstance().RolePlayer.Career;
            Notification notification = GameServerHelper.GetInstance().GetMessage(714);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            RefreshRankPanel();
        }
    }

    public void OnClickRank()
    {
        C0810_RankLayoutReqMessage msg = new C0810_RankLayoutReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(810);
        // Requests the rank layout (810) for the rank id carried in the hall-of-fame info.
        msg.rankId = mMsg0687.hallOfFameInfo.rankId;
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickMatch()
    {
        // Only sends the request; mIsMatch and the label change when SetMatch is called
        // afterwards, not here.
        if (mIsMatch)
        {
            C0141_ApplyCancelReqMessage msg = new C0141_ApplyCancelReqMessage();
            msg.type = mMsg0687.arenaType;
            Notification notification = GameServerHelper.GetInstance().GetMessage(141);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            C0140_ApplyReqMessage msg = new C0140_ApplyReqMessage();
            msg.type = mMsg0687.arenaType;
            Notification notification = GameServerHelper.GetInstance().GetMessage(140);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }

    /// <summary>
    /// Switching on restarts both timers from scratch. Any running ones are detached and stopped,
    /// mMatchTime is seeded from mMsg0687.matchTime, and mExceptionTimer starts its EXCEPTION_TIME
    /// countdown. Switching off stops both timers and zeroes mMsg0687.matchTime, so a later
    /// RefreshInfoPanel computes isMatch as false instead of restarting the clock.
    /// </summary>
    public void SetMatch(bool isMatch)
    {
        mIsMatch = isMatch;
        // String 390001 is shown while queued and 390002 otherwise.
        mMatchLabel.text = mIsMatch ? ManualLangCommon.GetString(390001) : ManualLangCommon.GetString(390002);
        if (mIsMatch)
        {
            if (mMatchTimer != null)
            {
                mMatchTimer.OnSteinTimerEvent -= new TimerEvent(RefreshMatchTimer);
                mMatchTimer.StopTimer();
            }
            if (mExceptionTimer != null)
            {
                mExceptionTimer.OnSteinTimerEvent -= new TimerEvent(PlayExceptionTime);
                mExceptionTimer.StopTimer();
            }
            mMatchTimer = SteinTimer.GenerateCountDownTimer();
            mMatchTimer.OnSteinTimerEvent += new TimerEvent(RefreshMatchTimer);
            mMatchTimer.StartTimer(60000, 1);
            // Seeding from the server value keeps the clock continuous across reopening: matchTime
            // 42 starts the label at 42, and the next update shows 43.
            mMatchTime = mMsg0687.matchTime;
            mMatchTimeLabel.text = ManualLangCommon.GetString(269) + StringUtils.GetTimeStr((float)mMatchTime, false, false, true, true);
            mExceptionTimer = SteinTimer.GenerateCountDownTimer();
            mExceptionTimer.OnSteinTimerEvent += new TimerEvent(PlayExceptionTime);
            mExceptionTimer.StartTimer(EXCEPTION_TIME, 0);
        }
        else
        {
            if(mMatchTimer != null)
                mMatchTimer.StopTimer();
            mMsg0687.matchTime = 0;
            mMatchTime = 0;
            mMatchTimeLabel.text = string.Empty;
            if(mExceptionTimer != null)
                mExceptionTimer.StopTimer();
        }
    }

    public void RefreshMatchTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        // Ignores every event except TIME_UPDATE; each update adds one to mMatchTime and rewrites
        // the label.
        if (eventType != SteinTimerEvent.TIME_UPDATE)
        {
            return;
        }
        mMatchTime++;
        mMatchTimeLabel.text = ManualLangCommon.GetString(269) + StringUtils.GetTimeStr((float)mMatchTime, false, false, true, true);
    }

    public void RefreshEndTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType != SteinTimerEvent.TIME_UPDATE)
        {
            return;
        }
        // LeftTime is truncated to int, so 0.7 becomes 0 and shows string 890 instead of a
        // countdown.
        int endTimeCount = (int)mEndTimer.LeftTime;
        if (endTimeCount > 0)
        {
            mEndTimeLabel.text = ManualLangCommon.GetString(889) + "  " + CommonTools.ConvertToHMS(endTimeCount);
        }
        else
        {
            mEndTimeLabel.text = ManualLangCommon.GetString(890);
        }
    }

    /// <summary>
    /// Redraws the info tab from mMsg0687. The sign of remainTime picks the end-time state,
    /// matchTime restores the queue state, and then the division stars and the featured player are
    /// drawn.
    /// </summary>
    public void RefreshInfoPanel()
    {
        mTitleLabel.text = mMsg0687.activityName;
        // remainTime > 0 starts a countdown; < 0 keeps the match button with fixed text 14025 and
        // no timer; 0 hides the button and shows mHint.
        if (mMsg0687.remainTime > 0)
        {
            mMatchBtn.SetActive(true);
            mHint.SetActive(false);
            mEndTimeLabel.text = CommonTools.ConvertToHMS(mMsg0687.remainTime);
            // An earlier end timer is detached first, so repeated refreshes do not leave two
            // timers writing the label.
            if (mEndTimer != null)
            {
                mEndTimer.OnSteinTimerEvent -= new TimerEvent(RefreshEndTimer);
                mEndTimer.StopTimer();
            }
            mEndTimer = SteinTimer.GenerateCountDownTimer();
            mEndTimer.OnSteinTimerEvent += new TimerEvent(RefreshEndTimer);
            mEndTimer.StartTimer(mMsg0687.remainTime, 1);
            mEndTimeLabel.text = ManualLangCommon.GetString(889) + "  " + CommonTools.ConvertToHMS(mMsg0687.remainTime);
        }
        else if (mMsg0687.remainTime < 0)
        {
            mMatchBtn.SetActive(true);
            mHint.SetActive(false);
            mEndTimeLabel.text = ManualLangCommon.GetString(14025);
        }
        else
        {
            mMatchBtn.SetActive(false);
            mHint.SetActive(true);
        }

        // matchTime > 0 is read as the player still being queued, which restarts the match clock
        // from that value.
        bool isMatch = mMsg0687.matchTime > 0;
        SetMatch(isMatch);
        RefreshDivision();
        RefreshPlayer();
    }

    public void PlayExceptionTime(SteinTimerEvent eventType, float[] paramArray)
    {
        // Acts only on TIMER_FINISHED: it sends request 680 for the current arena type and re-arms
        // itself. While queued, the request repeats every EXCEPTION_TIME until SetMatch(false) or
        // OnStop stops the timer.
        if (eventType != SteinTimerEvent.TIMER_FINISHED)
        {
            return;
        }
        C0680_DarkDoorStateReqMessage msg = new C0680_DarkDoorStateReqMessage();
        msg.type = mMsg0687.arenaType;
        Notification notification = GameServerHelper.GetInstance().GetMessage(680);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        mExceptionTimer.StartTimer(EXCEPTION_TIME, 0);
    }

    void RefreshDivision()
    {
        // The division comes from the integral score. One star item is added per slot up to
        // mStarMax, filled when the slot number is at most mIndex: mStarMax 5 with mIndex 3 gives
        // 1, 1, 1, 0, 0.
        Division mDivision = Battle1v1Data.GetInstance().GetDivision(mMsg0687.integral);
        int count = mDivision.mStarMax;
        mStar.container.Clear();
        for (int i = 1; i <= count; i++)
        {
            mStar.container.AddItem(mDivision.mIndex >= i ? 1 : 0);
        }
        mStar.container.Reposition();
        mLevelLabel.text = mDivision.Name();
        mLevelIcon.spriteName = Battle1v1Data.GetInstance().GetDivisionIcon(mDivision.mType);
    }

    void RefreshPlayer()
    {
        // Without hall-of-fame info, the placeholder is shown and the model hidden. The
        // description and award date are written before the second check, so they still show when
        // the left item is missing or its bipId is not positive.
        HallOfFameInfoItem hall = mMsg0687.hallOfFameInfo;
        if (hall == null)
        {
            mNoPlayer.SetActive(true);
            mModel.gameObject.SetActive(false);
            return;
        }
        mDesLabel.text = CommonTools.General_Black + hall.desc;
        mAwardTimeLabel.text = string.Format(ManualLangCommon.GetString(720), hall.dateTime);
        if (hall.leftItem == null || hall.leftItem.shapeItem == null || hall.leftItem.shapeItem.bipId <= 0)
        {
            mNoPlayer.SetActive(true);
            mModel.gameObject.SetActive(false);
            return;
        }
        mNoPlayer.SetActive(false);
        mModel.gameObject.SetActive(true);
        mNameLabel.text = hall.leftItem.roleName;
        ShapeItem shape = hall.leftItem.shapeItem;
        SpriteProtoData data = SpriteProtoData.Create(shape.bipId.ToString(), shape.items, true);

        // The render unit is created once and kept in mTxChar. On creation the model is offset and
        // the camera is switched to perspective with a field of view of 37; later calls only swap
        // body parts through ChangeView.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            mTxChar.Enable();
            mModel.mainTexture = mTxChar.texture;
            mTxChar.model.transform.position -= new Vector3(0, 0.3f, 45.1f);
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 37;
        }
        else
        {
            mTxChar.model.ChangeView(data.bodypartDic);
        }
        // scale is in hundredths: 150 gives a model scale of 1.5.
        mTxChar.model.SetModelScale(shape.scale / 100f);
        mTxChar.model.AnimIdle();
    }

    public void OnClickMobai()
    {
        HallOfFameInfoItem hall = mMsg0687.hallOfFameInfo;
        // Starts auto-navigation with the HallWorship flag to the statue at (x, 0, z) on its map,
        // then closes this panel and the role head main UI.
        RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(hall.statueInfo.x, 0, hall.statueInfo.z), NavSession.NavFlag.HallWorship,
        hall.statueInfo.mapId, hall.statueInfo.npcId, 0, hall.statueInfo.shortcut, null), 0
        );
        base.SelfClose();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN);
    }

    #region 战力排行
    /// <summary>
    /// Shows mMsg0714: every career toggle is cleared and the one at index career is set, so career
    /// must be a valid index into mRankBtnToggles.
    /// </summary>
    public void RefreshRankPanel()
    {
        foreach (UIToggle t in mRankBtnToggles)
        {
            t.Set(false);
        }
        mRankBtnToggles[mMsg0714.career].Set(true);
        mRankDateTime.text = string.Format(ManualLangCommon.GetString(720), mMsg0714.currentData.dateTime);
        mRankCur.text = string.Format(ManualLangCommon.GetString(66104), mMsg0714.currentData.times);
        // Own rank and honour are filled only when the viewed career is the player's; for other
        // careers only the RankMyRank button is hidden.
        if (mMsg0714.career == RoleCharacter.GetInstance().RolePlayer.Career)
        {
            mRankMyInfo1.gameObject.SetActive(true);
            mRankMyInfo2.gameObject.SetActive(true);
            mRankMyInfo1.text = string.Format(ManualLangCommon.GetString(721), mMsg0714.roleRank);
            mRankMyInfo2.text = string.Format(ManualLangCommon.GetString(722)+":", RoleCharacter.GetInstance().ActorModel.GetTokenAtt(TokenTypeEnum.Honor).ToString());
            mRankMyBtn.gameObject.SetActive(true);
        }
        else
        {
            mRankMyBtn.gameObject.SetActive(false);
        }
        RefreshHistoryList();
        RefreshCurList();
    }

    void RefreshHistoryList()
    {
        // Clears and refills the table with historyData, then scrolls the parent scroll view back
        // to its start with SetDragAmount(0, 0).
        mRankContainer.container.Clear();

        mRankContainer.SetContents(mMsg0714.historyData.ToArray());
        mRankContainer.container.Reposition();
        mRankContainer.widgetGo.GetComponentInParent<UIScrollView>().SetDragAmount(0, 0, false);

        mRankNoRank.SetActive(mMsg0714.historyData == null || mMsg0714.historyData.Count == 0);
    }

    void RefreshCurList()
    {
        mRankCurContainer.container.Clear();
        // The current-period list is filled from currentData and is not scroll-reset, unlike the
        // history table.
        mRankCurContainer.SetContents(mMsg0714.currentData.hallOfFameRankItems.ToArray());
        mRankCurContainer.container.Reposition();
    }

    /// <summary>
    /// Reuses mRankContainer for the player's own entries from mMsg0715, with the same scroll reset
    /// and empty marker as RefreshHistoryList.
    /// </summary>
    void RefreshSelftList()
    {
        mRankContainer.container.Clear();
        mRankContainer.SetContents(mMsg0715.hallOfFameTimesItems.ToArray());
        mRankContainer.container.Reposition();
        mRankContainer.widgetGo.GetComponentInParent<UIScrollView>().SetDragAmount(0, 0, false);
        mRankNoRank.SetActive(mMsg0715.hallOfFameTimesItems.Count == 0);

    }

    public void HistoryRankOnClick(UnityEngine.GameObject pObj)
    {
        // The player's own rank is requested only while none is cached; NotifySelfRank stores the
        // reply and redraws, and later clicks reuse it.
        if (mMsg0715 == null)
        {
            C0715_HallOfFameMyRankReqMessage msg = new C0715_HallOfFameMyRankReqMessage();
            Notification notification = GameServerHelper.GetInstance().GetMessage(715);
            notification.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            RefreshSelftList();
        }
    }

    #endregion

    /// <summary>
    /// Unlike OnClickHistory, sends a request every time without checking mMsg0714; carea is the
    /// button index captured in OnPostWidgetAssemble.
    /// </summary>
    void SendShowHistoryMessage(int carea)
    {
        C0714_HallOfFameHistoryRankReqMessage msg = new C0714_HallOfFameHistoryRankReqMessage();
        msg.career = carea;
        Notification notification = GameServerHelper.GetInstance().GetMessage(714);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void NotifySelfRank(object pMsg)
    {
        // Stores the player's own rank response and redraws the table; after this,
        // HistoryRankOnClick redraws from the cache.
        mMsg0715 = pMsg as C0715_HallOfFameMyRankRespMessage;
        RefreshSelftList();
    }

    public void RefreshHistoryPanel()
    {
        // The season title is set only when season > 0; otherwise it is cleared.
        if (mMsg0683.season > 0)
        {
            mHistoryTittle.text = string.Format(ManualLangCommon.GetString(1001129), mMsg0683.season);
        }
        else
        {
            mHistoryTittle.text = string.Empty;
        }
        mHistoryDesc.text = ManualLangCommon.GetString(390011) + mMsg0683.seasonTime + "\n" + ManualLangCommon.GetString(390012);
        // All rows are hidden first, so rows beyond the reward count stay hidden.
        for (int i = 0; i < mHistoryGridGroups.Count; i++)
        {
            NGUITools.SetActive(mHistoryGridGroups[i], false);
        }

        // Rewards are aligned to the end of the fixed row list. With G rows and R rewards, rows 0
        // to G−R−1 stay hidden and rows G−R to G−1 get rewards 0 to R−1: G 5 and R 3 fill rows 2,
        // 3, 4 with rewards 0, 1, 2. When R ≥ G, every row is shown and only the first G rewards
        // are used.
        int indexCount = mHistoryGridGroups.Count;
        int seasonRewardIndex = 0;
        for (int i = 0; i < indexCount; i++)
        {
            if (i < mHistoryGridGroups.Count - mMsg0683.seasonRewardItem.Count)
            {
                // The row itself is already hidden by the loop above; only its award grid is
                // hidden here.
                NGUITools.SetActive(mHistoryGridContains[i].widgetGo, false);
                continue;
            }
            else
            {
                NGUITools.SetActive(mHistoryGridGroups[i], true);
                ArenaSeasonRewardItem item = mMsg0683.seasonRewardItem[seasonRewardIndex];
                UISprite mNameLabel = mHistoryGridGroups[i].transform.Find("NAME").GetComponent<UISprite>();
                // The row's NAME sprite shows the division icon for item.phase, and SCORE shows
                // item.name.
                mNameLabel.spriteName = Battle1v1Data.GetInstance().GetDivisionIcon(item.phase);
                UILabel mScoreLabel = mHistoryGridGroups[i].transform.Find("SCORE").GetComponent<UILabel>();
                mScoreLabel.text = item.name;
                // The goods prefab is set again for each filled row before that row's reward items
                // are listed.
                BattleGoodsTemplate pItem = SteinGeneralUtils.EnsureComponent<BattleGoodsTemplate>(
                                        base.Module.LoadGameObject("GOODS_ITEM"));
                mHistoryGridContains[i].SetPrefab(pItem);
                List<ItemCell> goodsList = CommonTools.GetItemCell(item.rewardItems);
                mHistoryGridContains[i].SetContents(goodsList.ToArray());
                mHistoryGridContains[i].container.Reposition();
                seasonRewardIndex++;
            }
        }
    }
}
