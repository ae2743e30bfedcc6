/*
 * Runs the async arena result screen: a win or lose banner, rank changes for the player and the
 * opponent, the fight time, the rewards, and then an automatic map exit. OnStart copies the ranks
 * and fight time from the C0412 result message and takes the win flag from
 * ArenaInfoManager.mIsWin. It also fills the reward list but keeps it hidden. OnOpenComplete
 * starts a chained animation: the banner scales down, the screen shakes, and then PlayRankAnim
 * fades in the labels, shows the ranks and rewards, and starts a five-second countdown. The C0212
 * exit request is sent when the countdown ends or when Leave is clicked, and the main HUD is
 * hidden while the screen is open.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ProtoArena;
using ProtoMap;
using ProtoGuild;
using ProtoAsyncArena;
using ProtoDrop;

public class ArenaResultUI : ASteinUIBase
{
    #region UI
    UILabel mMyRankLabel;
    UnityEngine.GameObject mMyObjGo;
    UnityEngine.GameObject mOtherObjGo;
    UISprite mMySprite;
    UISprite mOtherSprite;
    UILabel mMyChangeLabel;
    UILabel mOtherChangeLabel;
    UILabel mOtherRankLabel;
    UnityEngine.GameObject mDownObjGo;
    UILabel mTimeLabel;
    /// <summary>
    /// The four rank fields come from the result message. A smaller number counts as an
    /// improvement, because the up arrow is shown when the current rank is below the previous one.
    /// </summary>
    int mMyCurrentRank = 0;
    int mMyHistoryRank = 0;
    int mOtherCreentRank = 0;
    int mOtherHistoryRank = 0;
    UnityEngine.GameObject mSuccessSpriteGo;
    UnityEngine.GameObject UIRootGo;
    UILabel mContinueLabel;
    SUIContainerWidget mRewardContain;
    UISprite mResultSprite;
    UISprite mResultBG;
    const string WIN_UINAME = "yb_sl";
    const string LOSE_UINAME = "yb_sb";
    const string UP_UINAME = "ty-jt-l";
    const string DOWN_UINAME = "ty-jt-h";
    UnityEngine.GameObject mLeaveBtnGo;
    bool mIsWIn = false;
    int mBattleTime = 0;
    ProtoAsyncArena.C0412_AsyncArenaBattleResultNotifyMessage ArenaBattleResultInfo;
    #endregion

    // 特效用到的常数
    private const float starScale = 3f;         // 星星从多大收缩
    private const float starScaleTime = 0.1f;  // 星星特效持续时间
    private const float successSpriteBeginScale = 2.5f;     // 图标从多大收缩
    private const float starAnimIntervalTime = 0.35f;    // 星星特效之间间隔
    private const float conditionPositionTime = 0.4f;    // 五个条件挨个的间隔
    /// <summary>
    /// Created on first use in AnimComplete, then unsubscribed and released in OnStop.
    /// </summary>
    SteinTimer quitInstanceTimer;
    /// <summary>
    /// Seconds from the end of the animation until the exit request is sent automatically.
    /// </summary>
    private const float QUIT_WATI_TIME = 5.0f;

    public ArenaResultUI()
    {
    }

    /// <summary>
    /// Widgets are matched by name only. MyObj and OtherObj, which hold the arrow and the change
    /// amount, start hidden until the rank comparison decides whether to show them.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "victory_sprite":
                mSuccessSpriteGo = widget.widgetGo;
                mResultSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "victory_bg":
                mResultBG = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "MyRank":
                mMyRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyObj":
                mMyObjGo = widget.widgetGo;
                mMySprite = widget.widgetGo.GetComponent<UISprite>();
                mMyObjGo.SetActive(false);
                break;
            case "OtherRank":
                mOtherRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "OtherObj":
                mOtherObjGo = widget.widgetGo;
                mOtherSprite = widget.widgetGo.GetComponent<UISprite>();
                mOtherObjGo.SetActive(false);
                break;
            case "FightTime":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UIRoot":
                UIRootGo = widget.widgetGo;
                break;
            case "continueTip":
                mContinueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveBtn":
                mLeaveBtnGo = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnCliclLeaveBtn;
                break;
            case "MyChangelabel":
                mMyChangeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "OtherChangeLabel":
                mOtherChangeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RewardList":
                mRewardContain = widget as SUIContainerWidget;
                break;
        }

    }

    /// <summary>
    /// Sends the same message 212 exit request as SendQuitInstanceMsg and then closes the screen.
    /// </summary>
    void OnCliclLeaveBtn(GameObject go)
    {
        C0212_MapExitReqMessage reqMsg = new C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(212);
        notification.SetData<C0212_MapExitReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }

    /// <summary>
    /// Registers the reward item prefab on the container before OnStart fills it with rewards.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        ArenaRewardItem item = SteinGeneralUtils.EnsureComponent<ArenaRewardItem>(base.Module.LoadGameObject("RewardItem"));
        mRewardContain.SetPrefab(item);
    }

    private void HandleOnNumericItemEvent(int eventOp, ASUIItemBase item)
    {
        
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
    /// With a null or wrong-typed param, every field keeps its default and OnOpenComplete skips the
    /// animation, so no countdown ever starts. Other UI is closed in every case.
    /// </summary>
    public override void OnStart(object param)
    {
        ArenaBattleResultInfo = param as C0412_AsyncArenaBattleResultNotifyMessage;
        SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();

        if (ArenaBattleResultInfo != null)
        {
            mMyCurrentRank = ArenaBattleResultInfo.nowRank;
            mMyHistoryRank = ArenaBattleResultInfo.hisRank;
            mOtherCreentRank = ArenaBattleResultInfo.targetRank;
            mOtherHistoryRank = ArenaBattleResultInfo.targetOldRank;
            mBattleTime = ArenaBattleResultInfo.battleTime;
            mIsWIn = ArenaInfoManager.mIsWin;

            mRewardContain.SetContents(ArenaBattleResultInfo.rewardItems.ToArray(), -1);
            mRewardContain.container.Reposition();
            // The rewards are filled now but stay hidden until RandToRank reveals them.
            NGUITools.SetActive(mRewardContain.widgetGo, false);
        }
    }

    public override void OnOpenBegin()
    {
        // Hides the other UI; OnCloseComplete shows it again.
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        if (ArenaBattleResultInfo == null)
            return;

        PrepareAnim();
        PlaySuccessSpriteAnim();
    }

    /// <summary>
    /// Under 60 seconds, the unit string 350013 is appended to the number. Otherwise a TimeSpan
    /// supplies minutes and seconds to format 1001124; for example, 125 becomes 2 and 5.
    /// </summary>
    public string GetTimeBySeconds(int seconds)
    {
        if (seconds < 60)
        {
            return seconds + ManualLangCommon.GetString(350013);
        }
        else
        {
            TimeSpan timespan = new TimeSpan(0, 0, seconds);
            return string.Format(ManualLangCommon.GetString(1001124), timespan.Minutes, timespan.Seconds);
        }
    }

    public override void OnStop(object param)
    {
        // Unsubscribes before stopping, so the handler is no longer called for a screen that has
        // stopped.
        if (quitInstanceTimer != null)
        {
            quitInstanceTimer.OnSteinTimerEvent -= HandleOnQuitInstanceTimerEvent;
            quitInstanceTimer.StopTimer();
        }
        quitInstanceTimer = null;
    }

    // 特效#################################################

    void PrepareAnim()
    {
        // Sets the five fading elements to alpha 0 and hides the banner at 2.5 times its size.
        // Each tween is set up but left disabled, so it starts from these values later.
        PrepareAlpha(mContinueLabel.gameObject);
        PrepareAlpha(mLeaveBtnGo);
        PrepareAlpha(mMyRankLabel.gameObject);
        PrepareAlpha(mOtherRankLabel.gameObject);
        PrepareAlpha(mTimeLabel.gameObject);

        mSuccessSpriteGo.SetActive(false);
        TweenScale tweenScale = SteinGeneralUtils.EnsureComponent<TweenScale>(mSuccessSpriteGo);
        tweenScale.value = new Vector3(successSpriteBeginScale, successSpriteBeginScale, successSpriteBeginScale);
        // Makes the 2.5 scale the tween's starting point. TweenScale.Begin in
        // PlaySuccessSpriteAnim then shrinks it to 1.
        tweenScale.SetStartToCurrentValue();
        tweenScale.enabled = false;
    }

    void BeginAnimation()
    {
        // Fades each element from alpha 0 to 1 over one second.
        TweenAlpha.Begin(mMyRankLabel.gameObject, 1, 1);
        TweenAlpha.Begin(mOtherRankLabel.gameObject, 1, 1);
        TweenAlpha.Begin(mTimeLabel.gameObject, 1, 1);
        TweenAlpha.Begin(mContinueLabel.gameObject, 1, 1);
        TweenAlpha.Begin(mLeaveBtnGo, 1, 1);
    }

    void PrepareAlpha(UnityEngine.GameObject obj)
    {
        TweenAlpha tweenAlpha = SteinGeneralUtils.EnsureComponent<TweenAlpha>(obj);
        tweenAlpha.value = 0.0f;
        tweenAlpha.SetStartToCurrentValue();
        tweenAlpha.enabled = false;
    }

    // 用戶界面刷新步骤
    void PlaySuccessSpriteAnim()
    {
        // Picks the win or lose banner. The background is grayed only on a loss.
        if (mIsWIn)
        {
            mResultSprite.spriteName = WIN_UINAME;
            ColorUtils.GraySprite(mResultBG, false);
        }
        else
        {
            mResultSprite.spriteName = LOSE_UINAME;
            ColorUtils.GraySprite(mResultBG, true);
        }

        mSuccessSpriteGo.SetActive(true);
        // Shrinks the banner to normal size over 0.3 seconds. The one-shot onFinished handler then
        // starts the shake.
        TweenScale tweenScale = TweenScale.Begin(mSuccessSpriteGo, 0.3f, Vector3.one);
        EventDelegate.Add(tweenScale.onFinished, this.ShakeScreenAnim, true);
    }

    void ShakeScreenAnim()
    {
        // Shakes the UI root for 0.5 seconds. iTween calls PlayRankAnim by its string name on this
        // gameObject, so renaming that method breaks the chain.
        iTween.ShakePosition(UIRootGo, iTween.Hash("amount", new Vector3(0.05f, 0.05f, 0.05f), "time", 0.5f, "oncompletetarget", gameObject, "oncomplete", "PlayRankAnim"));
    }

    void PlayRankAnim()
    {
        BeginAnimation();
        RandToRank();
    }

    void AnimComplete()
    {
        // The existing timer is reused if there is one; in either case the countdown restarts at
        // five seconds.
        if (quitInstanceTimer == null)
        {
            quitInstanceTimer = SteinTimer.GenerateCountDownTimer();
            quitInstanceTimer.OnSteinTimerEvent += HandleOnQuitInstanceTimerEvent;
        }
        quitInstanceTimer.StartTimer(QUIT_WATI_TIME, 0);
    }

    void HandleOnQuitInstanceTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        // When time runs out, the exit request is sent. Each per-second tick writes the remaining
        // time, followed by text 29006, into the continue label.
        if (eventType == SteinTimerEvent.STE_TimeElpased)
        {
            SendQuitInstanceMsg();
        }
        if (eventType == SteinTimerEvent.STE_UpdatePerSec)
        {
            mContinueLabel.text = CommonTools.Yellow + StringUtils.GetTimeStr(quitInstanceTimer.LeftTime, false, false, false, true) +
                ManualLangCommon.GetString(29006);
        }
    }

    public void SendQuitInstanceMsg()
    {
        C0212_MapExitReqMessage reqMsg = new C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(212);
        notification.SetData<C0212_MapExitReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CommonTools.ShowOrHideUI(true);
    }

    void RandToRank()
    {
        // The opponent's rank is animated only after a win. After a loss, the opponent's rank,
        // arrow and change amount are cleared. The countdown starts right away and does not wait
        // for the coroutines.
        StartCoroutine(ShowMyRankLabel());
        if (mIsWIn)
        {
            StartCoroutine(ShowOtherRankLabel());
        }
        else
        {
            mOtherObjGo.SetActive(false);
            mOtherRankLabel.text = string.Empty;
            mOtherChangeLabel.text = string.Empty;
        }
        ShowOtherRankLabel();

        //战斗时间
        mTimeLabel.text = string.Format("{0} {1}", ManualLangCommon.GetString(350010), GetTimeBySeconds(mBattleTime));

        AnimComplete();

        if (mRewardContain != null)
        {
            NGUITools.SetActive(mRewardContain.widgetGo, true);
        }
    }

    IEnumerator ShowMyRankLabel()
    {
        int nowrank = this.mMyCurrentRank;
        while (nowrank < mMyCurrentRank)
        {
            nowrank += UnityEngine.Random.Range(0, 100);
            yield return new WaitForSeconds(0.05f);
            mMyRankLabel.text = string.Format("{0}： {1}",ManualLangCommon.GetString(350002), nowrank);
        }
        // A rank of 0 or below shows text 53013 in place of a number.
        if (mMyCurrentRank > 0)
        {
            mMyRankLabel.text = string.Format("{0}： {1}", ManualLangCommon.GetString(350002), mMyCurrentRank);
        }
        else
        {
            mMyRankLabel.text = string.Format("{0}： {1}", ManualLangCommon.GetString(350002), ManualLangCommon.GetString(53013));
        }
        // For example, going from rank 50 to 42 shows an up arrow and "8", going from 50 to 60
        // shows a down arrow and "10", and an unchanged rank hides the arrow.
        if (mMyCurrentRank < mMyHistoryRank)
        {
            mMySprite.spriteName = UP_UINAME;
            mMyChangeLabel.text = (mMyHistoryRank - mMyCurrentRank).ToString();
            mMyObjGo.SetActive(true);
        }
        else if (mMyCurrentRank > mMyHistoryRank)
        {
            mMySprite.spriteName = DOWN_UINAME;
            mMyChangeLabel.text = (mMyCurrentRank - mMyHistoryRank).ToString();
            mMyObjGo.SetActive(true);
        }
        else
        {
            mMyChangeLabel.text = string.Empty;
            mMyObjGo.SetActive(false);
        }
    }

    IEnumerator ShowOtherRankLabel()
    {
        int nowrank = mOtherCreentRank;
        while (nowrank < mOtherCreentRank)
        {
            nowrank += UnityEngine.Random.Range(0, 100);
            yield return new WaitForSeconds(0.05f);
            mOtherRankLabel.text = string.Format("{0}： {1}", ManualLangCommon.GetString(350018), nowrank);
        }

        // Unlike the player's own rank, the opponent's rank is always shown as a number, even when
        // it is 0.
        mOtherRankLabel.text = string.Format("{0}： {1}", ManualLangCommon.GetString(350018), mOtherCreentRank);
        if (mOtherCreentRank < mOtherHistoryRank)
        {
            mOtherSprite.spriteName = UP_UINAME;
            mOtherChangeLabel.text = (mOtherHistoryRank - mOtherCreentRank).ToString();
            mOtherObjGo.SetActive(true);
        }
        else if (mOtherCreentRank > mOtherHistoryRank)
        {
            mOtherSprite.spriteName = DOWN_UINAME;
            mOtherChangeLabel.text = (mOtherCreentRank - mOtherHistoryRank).ToString();
            mOtherObjGo.SetActive(true);
        }
        else
        {
            mOtherChangeLabel.text = string.Empty;
            mOtherObjGo.SetActive(false);
        }
    }
}
