/*
 * Runs an arena screen that lists ranked servers, puts up to four of them on animated trophies,
 * and tracks match and end-time countdowns. It also swaps in three sub-panels: server info,
 * personal score and members. OnStart keeps the panel message, widget and prefab binding follow,
 * and OnOpenComplete fills the list, starts the timers and plays the trophy animation. Button
 * handlers send network requests, and the public Refresh and Set methods take the replies and swap
 * panels. The stored message, the match flag and three timers are shared, and OnStop detaches and
 * stops each timer.
 */
using UnityEngine;

public class Server1v1MainUI : ASteinUIBase
{
    /**
     *  * 服务器排行面板 * Start *
     * */
    private GameObject mServerPanel;
    /// <summary>
    /// Holds one ServerRankItem row per server from the panel message, padded with empty entries up
    /// to eight rows in OnOpenComplete.
    /// </summary>
    private WrapContainerWidget mServerContain;

    /** 
     * * 服务器排行面板奖杯 * Start *
     * */
    private GameObject mRank1;
    private GameObject mRank2;
    private GameObject mRank3;
    private GameObject mRank4;
    /** 
     * * 服务器排行面板奖杯 * End *
     * */

    /** 
     * * 服务器排行面板匹配状态 * Start *
     * */
    private UILabel mMatchBtnLabel;
    /// <summary>
    /// Shows the elapsed match count, formatted by CommonTools.ConvertToHMS from mMatchTime.
    /// </summary>
    private UILabel mMatchTimeLabel;
    private GameObject mMatchCancelHintLabel;
    private GameObject mMatchCircle;
    private UILabel mEndTimeLabel;
    /// <summary>
    /// Created once in SetMatch and reused; each TurnOver event from it adds one to mMatchTime
    /// through RefreshMatchTimer.
    /// </summary>
    private SteinTimer mMatchTimer;
    /// <summary>
    /// Elapsed match count, seeded from the message's matchTime when matching starts and reset to 0
    /// when it stops.
    /// </summary>
    private int mMatchTime;
    /// <summary>
    /// Written only by SetMatch; OnClickStart reads it to choose between the cancel and apply
    /// requests.
    /// </summary>
    private bool mIsMatch;
    /// <summary>
    /// Counts down the message's remainTime; RefreshEndTimer rewrites the end-time label on each
    /// tick.
    /// </summary>
    private SteinTimer mEndTimer;
    /// <summary>
    /// While matching, this timer completes once per EXCEPTION_TIME period, and PlayExceptionTime
    /// sends a state request and rearms it.
    /// </summary>
    private SteinTimer mExceptionTimer;
    private const int EXCEPTION_TIME = 60;
    /** 
     * * 服务器排行面板匹配状态 * End *
     * */
    /**
     *  * 服务器排行面板 * End *
     * */




    /**
     *  * 服务器信息面板 * Start *
     * */
    private GameObject mInfoPanel;
    private WrapContainerWidget mInfoContain;
    private UILabel mCurServerName;
    private UILabel mCurServerOrder;
    private UISprite mCurServerOrderIcon;
    private UILabel mInfoScore;

    /**
     *  * 服务器信息面板 * End *
     * */




    /**
     *  * 服务器战绩面板 * Start *
     * */
    private GameObject mScorePanel;
    private WrapContainerWidget mScoreContain;
    private ContainerWidget mAwardContain;
    private UILabel mScoreContent;
    /**
     *  * 服务器战绩面板 * End *
     * */





    /**
    *  * 服务器匹配面板 * Start *
    * */
    private GameObject mMembersPanel;
    private WrapContainerWidget mMembersContain;

    /**
    *  * 服务器匹配面板 * end *
    * */

    private string mServerName;
    private int mServerOrder;

    /// <summary>
    /// Panel message from OnStart; almost every method reads it, so it must be a non-null C0693
    /// message before OnOpenComplete runs.
    /// </summary>
    private ProtoArena.C0693_ArenaDark1v1PanelRespMessage mMsg0693;

    /// <summary>
    /// Binds widgets to fields by exact GameObject name; names not listed are ignored, and a
    /// misspelled name leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "SERVER_PANEL":
                this.mServerPanel = widget.widgetGo;
                break;
            case "CONTAIN":
                this.mServerContain = widget as WrapContainerWidget;
                break;
            case "RANK1":
                this.mRank1 = widget.widgetGo;
                break;
            case "RANK2":
                this.mRank2 = widget.widgetGo;
                break;
            case "RANK3":
                this.mRank3 = widget.widgetGo;
                break;
            case "RANK4":
                this.mRank4 = widget.widgetGo;
                break;

            case "START_LABEL":
                this.mMatchBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "START_TIME_LABEL":
                this.mMatchTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HINT":
                this.mMatchCancelHintLabel = widget.widgetGo;
                break;
            case "CIRCLE":
                this.mMatchCircle = widget.widgetGo;
                break;
            case "END_TIME_LABEL":
                this.mEndTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "INFO_PANEL":
                this.mInfoPanel = widget.widgetGo;
                break;
            case "INFO_CONTAIN":
                this.mInfoContain = widget as WrapContainerWidget;
                break;
            case "ORDER_ICON":
                this.mCurServerOrderIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "CUR_SERVER_NAME":
                this.mCurServerName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "INFO_SCORE":
                this.mInfoScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ORDER":
                this.mCurServerOrder = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "SCORE_PANEL":
                this.mScorePanel = widget.widgetGo;
                break;
            case "SCORE_CONTAIN":
                this.mScoreContain = widget as WrapContainerWidget;
                break;
            case "AWARD_CONTAIN":
                this.mAwardContain = widget as ContainerWidget;
                break;
            case "CONTENT":
                this.mScoreContent = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "MEMBERS_PANEL":
                this.mMembersPanel = widget.widgetGo;
                break;
            case "MEMBERS_CONTAIN":
                this.mMembersContain = widget as WrapContainerWidget;
                break;
        }
    }

    /// <summary>
    /// Loads each row prefab, makes sure it carries its item component and hands it to its
    /// container. This relies on the container fields already captured by OnPostWidgetAssemble.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        ServerRankItem item = SteinGeneralUtils.EnsureComponent<ServerRankItem>(base.Module.LoadGameObject("SERVER_RANK_ITEM"));
        this.mServerContain.SetPrefab(item);

        ServerInfoItem infoItem = SteinGeneralUtils.EnsureComponent<ServerInfoItem>(base.Module.LoadGameObject("SERVER_INFO_ITEM"));
        this.mInfoContain.SetPrefab(infoItem);

        ServerScoreItem scoreItem = SteinGeneralUtils.EnsureComponent<ServerScoreItem>(base.Module.LoadGameObject("SERVER_SCORE_ITEM"));
        this.mScoreContain.SetPrefab(scoreItem);

        ServerScoreAward awardItem = SteinGeneralUtils.EnsureComponent<ServerScoreAward>(base.Module.LoadGameObject("SERVER_SCORE_AWARD_ITEM"));
        this.mAwardContain.SetPrefab(awardItem);

        ServerMemberItem memberItem = SteinGeneralUtils.EnsureComponent<ServerMemberItem>(base.Module.LoadGameObject("SERVER_MEMBER_ITEM"));
        this.mMembersContain.SetPrefab(memberItem);
    }

    //-----------------callbacks ------- begin

    /**
     * 公用
     */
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
        get
        {
            return true;
        }
    }

    /// <summary>
    /// A param that is not a C0693 message leaves mMsg0693 null. The shared UI and the activity
    /// module UI are hidden here and restored in OnStop.
    /// </summary>
    public override void OnStart(object param = null)
    {
        this.mMsg0693 = param as ProtoArena.C0693_ArenaDark1v1PanelRespMessage;
        CommonTools.ShowOrHideUI(false);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// All three sub-panels start hidden so the server panel is the one shown.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        NGUITools.SetActive(this.mInfoPanel, false);
        NGUITools.SetActive(this.mScorePanel, false);
        NGUITools.SetActive(this.mMembersPanel, false);
        // Each created row receives the arena type so its own click handler can send requests for
        // the right arena.
        if (this.mMsg0693.items.Count > 0)
        {
            mServerContain.SetContents(mMsg0693.items.ToArray());
            for (int i = 0; i < this.mServerContain.container.Count; i++)
            {
                ServerRankItem item = this.mServerContain.container.GetItem(i) as ServerRankItem;
                item.mActivityID = this.mMsg0693.arenaType;
            }
        }

        //空的item加在最后
        for (int i = 0; i < 8 - mMsg0693.items.Count; i++)
        {
            this.mServerContain.container.AddItem(null);
        }
        this.mServerContain.container.Reposition();
        // A positive matchTime from the server means matching is already under way, so the match
        // timers resume from that value.
        SetMatch(this.mMsg0693.matchTime > 0);
        SetPlayingTime();
        RefreshRanks();
    }

    /// <summary>
    /// Each timer is detached before stopping so no event reaches this UI after it closes.
    /// </summary>
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);
        if (this.mMatchTimer != null)
        {
            this.mMatchTimer.OnSteinTimerEvent -= this.RefreshMatchTimer;
            this.mMatchTimer.StopTimer();
            this.mMatchTimer = null;
        }
        if (this.mEndTimer != null)
        {
            this.mEndTimer.OnSteinTimerEvent -= this.RefreshEndTimer;
            this.mEndTimer.StopTimer();
            this.mEndTimer = null;
        }
        if (this.mExceptionTimer != null)
        {
            this.mExceptionTimer.OnSteinTimerEvent -= this.PlayExceptionTime;
            this.mExceptionTimer.StopTimer();
            this.mExceptionTimer = null;
        }
    }

    public void OnClickClose()
    {
        this.SelfClose(null);
    }

    /// <summary>
    /// A trophy click acts like clicking the list row at the same index (0 here, up to 3 for the
    /// fourth trophy). A slot holding no ServerRankItem, such as a padded empty one, does nothing.
    /// </summary>
    public void OnClickRank1()
    {
        ServerRankItem item = this.mServerContain.container.GetItem(0) as ServerRankItem;
        if (item == null)
        {
            return;
        }

        item.OnClick();
    }

    public void OnClickRank2()
    {
        ServerRankItem item = this.mServerContain.container.GetItem(1) as ServerRankItem;
        if (item == null)
        {
            return;
        }

        item.OnClick();
    }

    public void OnClickRank3()
    {
        ServerRankItem item = this.mServerContain.container.GetItem(2) as ServerRankItem;
        if (item == null)
        {
            return;
        }

        item.OnClick();
    }

    public void OnClickRank4()
    {
        ServerRankItem item = this.mServerContain.container.GetItem(3) as ServerRankItem;
        if (item == null)
        {
            return;
        }

        item.OnClick();
    }

    /// <summary>
    /// mIsMatch is not changed here; the visible state flips only when SetMatch is called, so the
    /// button keeps its label until then.
    /// </summary>
    public void OnClickStart()
    {
        if (this.mIsMatch)
        {
            ProtoApply.C0141_ApplyCancelReqMessage msg = new ProtoApply.C0141_ApplyCancelReqMessage();
            msg.type = this.mMsg0693.arenaType;
            Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(141);
            send.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(send);
        }
        else
        {
            ProtoApply.C0140_ApplyReqMessage msg = new ProtoApply.C0140_ApplyReqMessage();
            msg.type = this.mMsg0693.arenaType;
            Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(140);
            send.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(send);
        }
    }

    public void OnClickHelp()
    {
        ProtoArena.C0692_ArenaDescReqMessage msg = new ProtoArena.C0692_ArenaDescReqMessage();
        msg.arenaType = 1;
        Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(692);
        send.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(send);
    }

    public void OnClickShop()
    {
        CommonTools.SendShopReq(this.mMsg0693.shopId, 0);
    }
    /// <summary>
    /// Requests the player's own record; the C0695 response type is what RefreshServerScore reads.
    /// </summary>
    public void OnClickScore()
    {
        ProtoArena.C0695_ArenaDark1v1RoleRankReqMessage msg = new ProtoArena.C0695_ArenaDark1v1RoleRankReqMessage();
        msg.arenaType = this.mMsg0693.arenaType;
        Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(695);
        send.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(send);
    }

    public void OnClickCloseInfo()
    {
        NGUITools.SetActive(this.mInfoPanel, false);
        NGUITools.SetActive(this.mServerPanel, true);
    }

    public void OnClickCloseScore()
    {
        NGUITools.SetActive(this.mScorePanel, false);
        NGUITools.SetActive(this.mServerPanel, true);
    }

    /// <summary>
    /// Hides the server panel and shows the info panel with the staged name and order, then the
    /// total score and per-server rows from a C0694 response.
    /// </summary>
    public void RefreshServerInfo(object param)
    {
        if (param == null)
        {
            return;
        }
        NGUITools.SetActive(this.mServerPanel, false);
        NGUITools.SetActive(this.mInfoPanel, true);
        this.mCurServerName.text = this.mServerName;

        // Orders 1 to 3 show a rank icon and blank text; any other value, such as 5 or the default
        // 0, shows the number and hides the icon.
        switch (this.mServerOrder)
        {
            case 1:
            case 2:
            case 3:
                this.mCurServerOrderIcon.spriteName = CommonTools.GetIconByRank(this.mServerOrder);
                this.mCurServerOrderIcon.MakePixelPerfect();
                NGUITools.SetActive(this.mCurServerOrderIcon.gameObject, true);
                this.mCurServerOrder.text = string.Empty;
                break;
            default:
                this.mCurServerOrder.text = this.mServerOrder.ToString();
                NGUITools.SetActive(this.mCurServerOrderIcon.gameObject, false);
                break;
        }

        this.mCurServerOrderIcon.MakePixelPerfect();

        // A param of another type gives null here.
        ProtoArena.C0694_ArenaDark1v1ServerRankRespMessage msg = param as ProtoArena.C0694_ArenaDark1v1ServerRankRespMessage;
        this.mInfoScore.text = ManualLangCommon.GetString(309, true) + msg.totalScore;
        // With no rows, the container keeps whatever rows it showed before.
        if (msg.items.Count <= 0)
        {
            return;
        }
        mInfoContain.SetContents(msg.items.ToArray());
        this.mInfoContain.container.Reposition();
    }

    public void SetServerNameForInfo(object param)
    {
        if (param == null)
        {
            return;
        }
        this.mServerName = (string)param;
    }

    /// <summary>
    /// The param must be a boxed int; unboxing any other type throws InvalidCastException.
    /// </summary>
    public void SetServerOrderForInfo(object param)
    {
        if (param == null)
        {
            return;
        }
        this.mServerOrder = (int)param;
    }

    /// <summary>
    /// Shows the score panel with a text summary built line by line: match count, wins and losses,
    /// score, then rank.
    /// </summary>
    public void RefreshServerScore(object param)
    {
        if (param == null)
        {
            return;
        }
        NGUITools.SetActive(this.mServerPanel, false);
        NGUITools.SetActive(this.mScorePanel, true);
        ProtoArena.C0695_ArenaDark1v1RoleRankRespMessage msg = param as ProtoArena.C0695_ArenaDark1v1RoleRankRespMessage;

        string content = ManualLangCommon.GetString(312, true) + msg.count + "\n";
        // Wins and losses are joined by a colon, so 3 wins and 2 losses read "3:2".
        content += (ManualLangCommon.GetString(311, true) + msg.winCount + ":" + msg.loseCount + "\n");
        content += ManualLangCommon.GetString(310, true) + msg.score + "\n";
        // A rank of 0 or less uses the text without a rank number instead of the formatted rank
        // string.
        if (msg.curRank > 0)
            content += string.Format(ManualLangCommon.GetString(1001132, false), msg.curRank);
        else
            content += ManualLangCommon.GetString(1001133, false);

        this.mScoreContent.text = content;
        this.mScoreContain.SetContents(msg.items.ToArray());
        this.mScoreContain.container.Reposition();
        this.mAwardContain.SetContents(msg.goodsItems.ToArray());
        this.mAwardContain.container.Reposition();
    }

    public void OnClickMembers()
    {
        ProtoArena.C0259_ArenaCondRoleReqMessage msg = new ProtoArena.C0259_ArenaCondRoleReqMessage();
        msg.arenaType = this.mMsg0693.arenaType;
        Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(259);
        send.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(send);
    }

    public void OnClickCloseMembers()
    {
        NGUITools.SetActive(this.mMembersPanel, false);
        NGUITools.SetActive(this.mServerPanel, true);
    }

    /// <summary>
    /// Shows the members panel and hides the other three, whichever was open. The C0259 response
    /// from OnClickMembers is expected here.
    /// </summary>
    public void RefreshMembers(object param)
    {
        NGUITools.SetActive(this.mMembersPanel, true);
        NGUITools.SetActive(this.mServerPanel, false);
        NGUITools.SetActive(this.mInfoPanel, false);
        NGUITools.SetActive(this.mScorePanel, false);
        ProtoArena.C0259_ArenaCondRoleRespMessage msg = param as ProtoArena.C0259_ArenaCondRoleRespMessage;
        this.mMembersContain.SetContents(msg.items.ToArray());
        this.mMembersContain.container.Reposition();
    }

    /// <summary>
    /// With no remaining time, only the message's timeDesc text is shown and no timer starts.
    /// </summary>
    public void SetPlayingTime()
    {
        if (this.mMsg0693.remainTime <= 0)
        {
            this.mEndTimeLabel.text = this.mMsg0693.timeDesc;
            return;
        }

        // A timer left from an earlier call is stopped before a new one replaces it.
        if (this.mEndTimer != null)
        {
            this.mEndTimer.StopTimer();
        }
        mEndTimer = SteinTimer.GenerateCountDownTimer();
        this.mEndTimer.OnSteinTimerEvent += RefreshEndTimer;
        this.mEndTimer.StartTimer(this.mMsg0693.remainTime, 1);

        // The label is set right away so it does not wait for the first timer event.
        this.mEndTimeLabel.text = ManualLangCommon.GetString(1000511, false) + CommonTools.ConvertToHMS(this.mMsg0693.remainTime);
    }

    /// <summary>
    /// Rewrites the label from the timer's whole seconds left. For example, 3725 gives
    /// ConvertToHMS(3725), and at 0 the timer stops and timeDesc returns.
    /// </summary>
    public void RefreshEndTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType != SteinTimerEvent.TurnOver)
        {
            return;
        }

        int second = (int)this.mEndTimer.LeftTime;
        if (second > 0)
        {
            this.mEndTimeLabel.text = ManualLangCommon.GetString(1000511, false) + CommonTools.ConvertToHMS(second);
        }
        else
        {
            this.mEndTimeLabel.text = this.mMsg0693.timeDesc;
            this.mEndTimer.StopTimer();
        }
    }

    /// <summary>
    /// Switches the match display. Starting sets the button text, shows the cancel hint, starts the
    /// count-up, spins the circle and arms the state-check timer; stopping reverses each of these.
    /// </summary>
    public void SetMatch(bool isMatch)
    {
        this.mIsMatch = isMatch;
        this.mMatchBtnLabel.text = ManualLangCommon.GetString(isMatch ? 269 : 390002, false);

        this.mMatchCancelHintLabel.SetActive(this.mIsMatch);
        if (isMatch)
        {
            // The handler is attached only when the timer is first created, so repeated
            // SetMatch(true) calls do not stack handlers.
            if (mMatchTimer == null)
            {
                this.mMatchTimer = SteinTimer.GenerateCountDownTimer();
                this.mMatchTimer.OnSteinTimerEvent += RefreshMatchTimer;
            }
            mMatchTimer.StartTimer(60000, 1);
            this.mMatchTime = 0;
            // Counting resumes from the server value: a matchTime of 30 shows ConvertToHMS(30),
            // then 31 after the next tick.
            mMatchTime = this.mMsg0693.matchTime;

            mMatchTimeLabel.text = CommonTools.ConvertToHMS(this.mMatchTime);

            // ResetToBeginning restarts the spin from its first frame each time matching starts.
            TweenRotation rotation = this.mMatchCircle.GetComponent<TweenRotation>();
            rotation.enabled = true;
            rotation.ResetToBeginning();

            if (mExceptionTimer == null)
            {
                this.mExceptionTimer = SteinTimer.GenerateCountDownTimer();
                this.mExceptionTimer.OnSteinTimerEvent += PlayExceptionTime;
            }
            // Armed with EXCEPTION_TIME each time matching starts; PlayExceptionTime rearms it
            // after each completion.
            this.mExceptionTimer.StartTimer(EXCEPTION_TIME, 0);
        }
        else
        {
            if (this.mMatchTimer != null)
            {
                this.mMatchTimer.StopTimer();
            }
            this.mMatchTime = 0;
            // Clearing the stored message's value makes a later SetMatch(true) count from 0
            // instead of the old server time.
            this.mMsg0693.matchTime = 0;
            if (this.mExceptionTimer != null)
            {
                this.mExceptionTimer.StopTimer();
            }
            mMatchTimeLabel.text = string.Empty;

            TweenRotation rotation = this.mMatchCircle.GetComponent<TweenRotation>();
            rotation.enabled = false;
        }
    }

    /// <summary>
    /// Only TurnOver ticks count, so Completed and other events leave the count unchanged.
    /// </summary>
    public void RefreshMatchTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType != SteinTimerEvent.TurnOver)
        {
            return;
        }
        this.mMatchTime++;
        mMatchTimeLabel.text = CommonTools.ConvertToHMS(this.mMatchTime);
    }

    /// <summary>
    /// Each completion sends a state request for the current arena type and restarts the same
    /// period. The loop ends only when SetMatch(false) or OnStop stops the timer.
    /// </summary>
    public void PlayExceptionTime(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType != SteinTimerEvent.Completed)
        {
            return;
        }
        ProtoCommon.C0680_DarkDoorStateReqMessage msg = new ProtoCommon.C0680_DarkDoorStateReqMessage();
        msg.type = this.mMsg0693.arenaType;
        Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(680);
        send.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(send);
        mExceptionTimer.StartTimer(EXCEPTION_TIME, 0);
    }

    /// <summary>
    /// Drops each trophy in from local y 500 to its placed position over one second, then labels
    /// the trophies for the servers present.
    /// </summary>
    public void RefreshRanks()
    {
        int pos_y = 500;
        iTween.MoveFrom(this.mRank1, iTween.Hash("position", new Vector3(this.mRank1.transform.localPosition.x, pos_y), "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.MoveFrom(this.mRank2, iTween.Hash("position", new Vector3(this.mRank2.transform.localPosition.x, pos_y), "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.MoveFrom(this.mRank3, iTween.Hash("position", new Vector3(this.mRank3.transform.localPosition.x, pos_y), "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.MoveFrom(this.mRank4, iTween.Hash("position", new Vector3(this.mRank4.transform.localPosition.x, pos_y), "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeOutBack));

        // Only indexes 0 to 3 have a trophy, so servers after the fourth are not shown here.
        for (int i = 0; i < this.mMsg0693.items.Count; i++)
        {
            ProtoArena.ArenaDarkServerItem info = this.mMsg0693.items[i];
            switch (i)
            {
                case 0:
                    this.mRank1.SetActive(true);
                    UILabel label = this.mRank1.transform.Find("NAME").GetComponent<UILabel>();
                    label.text = info.serverName;
                    break;

                case 1:
                    this.mRank2.SetActive(true);
                    UILabel label2 = this.mRank2.transform.Find("NAME").GetComponent<UILabel>();
                    label2.text = info.serverName;
                    break;

                case 2:
                    this.mRank3.SetActive(true);
                    UILabel label3 = this.mRank3.transform.Find("NAME").GetComponent<UILabel>();
                    label3.text = info.serverName;
                    break;

                case 3:
                    this.mRank4.SetActive(true);
                    UILabel label4 = this.mRank4.transform.Find("NAME").GetComponent<UILabel>();
                    label4.text = info.serverName;
                    break;
            }
        }
    }
}
