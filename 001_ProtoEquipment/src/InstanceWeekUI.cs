/*
 * Runs a panel with two tabs, a team list of player characters and a battle-stat list, along with
 * recruit, follow and auction controls. Team rows are keyed by role id: the local player is added
 * when the panel opens, and other rows follow the character manager's add and remove events, which
 * OnStart hooks and OnStop unhooks. Stat rows are rebuilt from the last stat message given to
 * UpdateData, sorted by the stat chosen in mDataToggle and drawn as shares of that stat's total.
 * The auction indicator is driven by notify messages and a countdown timer. Closing it starts a
 * timer that walks the player to the first transfer point of the scene, and OnStop stops and
 * releases every timer.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;

public class InstanceWeekUI : ASteinUIBase
{
    private UIToggle mTeamBtn;
    private UIToggle mDataBtn;

    private GameObject mTeamPanel;
    private ContainerWidget mTeamContain;

    private GameObject mDataPanel;
    private ContainerWidget mDataContain;
    private UIToggle mAttackTagBtn;
    private UIToggle mCueTagBtn;
    private UIToggle mAttackedTagBtn;
    /// <summary>
    /// Picks the stat shown on the data tab: 0 is attack, 1 is heal and 2 is damage. RefreshData
    /// sums it, CompareData sorts by it and each row displays it; any other value gives a sum of 0
    /// and makes every pair compare equal.
    /// </summary>
    private int mDataToggle;

    private UILabel mRecruitLabel;
    /// <summary>
    /// A non-null timer means the recruit cooldown is running, and OnClickRecruit uses that as its
    /// guard; the timer is set back to null when it finishes or the panel stops.
    /// </summary>
    private SteinTimer mRecruitCDTimer;

    private UILabel mFollowLabel;

    private GameObject mAuction;
    private UILabel mAuctionInfoLabel;
    /// <summary>
    /// Keeps the last stat message so that switching tab or stat can redraw without new server
    /// data. RefreshData sorts its roleData list in place.
    /// </summary>
    private ProtoInstance.C2053_InstanceStatDataRespMessage mMsg2053;

    public int mAuctionID;
    private int mAuctionGoodsNum;
    /// <summary>
    /// Id of the item currently being bid on. ShowAuction sets it to -1 so that the first bidding
    /// notify always counts as a new item, and labels show it as id + 1.
    /// </summary>
    private int mAuctionGoodsID;
    /// <summary>
    /// Last item status from UpdateAuction; the auction timer handler uses it to pick the label
    /// format on each tick.
    /// </summary>
    private int mAuctionState;
    private SteinTimer mAuctionTimer;
    private SteinTimer mTransformTimer;
    /// <summary>
    /// Auto-follow state recorded just before auto-walking to a transfer point, and read back by
    /// ContinueFight; it stays false if that walk never ran.
    /// </summary>
    private bool mIsFollow;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name. A field stays null if no widget has that name,
        // and later methods use these fields without checks.
        switch (widget.widgetGo.name)
        {
            case "TeamBtn":
                mTeamBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickTeam;
                break;
            case "DataBtn":
                mDataBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickData;
                break;
            case "TeamPanel":
                mTeamPanel = widget.widgetGo;
                break;
            case "TeamContain":
                mTeamContain = widget as ContainerWidget;
                break;
            case "DataPanel":
                mDataPanel = widget.widgetGo;
                break;
            case "DataContain":
                mDataContain = widget as ContainerWidget;
                break;
            // Only the three stat-tab toggles are stored here; OnStart uses mAttackTagBtn to
            // preselect the attack tab to match mDataToggle = 0.
            case "Attack":
                mAttackTagBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Cue":
                mCueTagBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Attacked":
                mAttackedTagBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "RecruitLabel":
                mRecruitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "FollowLabel":
                mFollowLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Auction":
                mAuction = widget.widgetGo;
                // The click handler goes on the child named Icon, not on the auction root.
                UIIcon uiIcon = mAuction.transform.Find("Icon").GetComponent<UIIcon>();
                UIEventListener.Get(uiIcon.gameObject).onClick = this.OnClickAuction;
                break;
            case "AuctionInfo":
                mAuctionInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        InstanceWeekMemberTemplate iTemplate = null;
        // Each container's prefab must carry its row component, because AddPlayer, RemovePlayer
        // and RefreshData cast the container items to these types.
        iTemplate = SteinGeneralUtils.EnsureComponent<InstanceWeekMemberTemplate>(this.Module.LoadGameObject("InstanceWeekMemberTemplate"));
        this.mTeamContain.SetPrefab(iTemplate);

        InstanceWeekDataTemplate dataTemplate = null;
        dataTemplate = SteinGeneralUtils.EnsureComponent<InstanceWeekDataTemplate>(this.Module.LoadGameObject("InstanceWeekDataTemplate"));
        this.mDataContain.SetPrefab(dataTemplate);
    }


    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        // Every start shows the team tab with the attack stat selected and the auction indicator
        // hidden.
        mAuction.SetActive(false);

        mTeamBtn.Set(true);
        mDataBtn.Set(false);
        mTeamPanel.SetActive(true);
        mDataPanel.SetActive(false);
        mDataToggle = 0;

        mAttackTagBtn.Set(true);

        // Removing before adding keeps exactly one subscription even if OnStart runs twice without
        // OnStop in between.
        SteinCharacterManager.GetInstance().OnCharacterAdd -= this.AddPlayer;
        SteinCharacterManager.GetInstance().OnCharacterAdd += this.AddPlayer;

        SteinCharacterManager.GetInstance().OnCharacterRemove -= this.RemovePlayer;
        SteinCharacterManager.GetInstance().OnCharacterRemove += this.RemovePlayer;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The local player's row is added when opening completes; other players arrive through
        // AddPlayer.
        mTeamContain.container.AddItem(RoleCharacter.GetInstance().ActorModel.RoleId);
        mTeamContain.container.Reposition();
        RefreshFollow();
    }

    public override void OnStop(object param)
    {
        // Tears down in reverse: unhooks events, empties both lists, drops the stored stats and
        // releases each timer. Each handler is detached before StopTimer, so any event the stop
        // raises no longer reaches this panel.
        SteinCharacterManager.GetInstance().OnCharacterAdd -= this.AddPlayer;
        SteinCharacterManager.GetInstance().OnCharacterRemove -= this.RemovePlayer;
        mTeamContain.container.Clear();
        mDataContain.container.Clear();
        mMsg2053 = null;

        if (mRecruitCDTimer != null)
        {
            mRecruitCDTimer.OnSteinTimerEvent -= this.HandleOnRecruitTimerEvent;
            mRecruitCDTimer.StopTimer();
            mRecruitCDTimer = null;
        }

        if (mTransformTimer != null)
        {
            mTransformTimer.OnSteinTimerEvent -= this.HandleOnTransformTimerEvent;
            mTransformTimer.StopTimer();
            mTransformTimer = null;
        }

        if (mAuctionTimer != null)
        {
            mAuctionTimer.OnSteinTimerEvent -= this.HandleOnAuctionTimerEvent;
            mAuctionTimer.StopTimer();
            mAuctionTimer = null;
        }
    }

    public void OnClickTeam(GameObject go)
    {
        mTeamPanel.SetActive(true);
        mDataPanel.SetActive(false);
    }

    private void AddPlayer(ASteinCharacterBase character)
    {
        // Only player characters get rows; other character types are ignored here and in
        // RemovePlayer.
        if (character.CharacterType != (int)XBActorType.Player)
        {
            return;
        }

        XBActorCharacter actor = character as XBActorCharacter;

        // Linear search by role id. A repeated add event for a role that already has a row
        // refreshes that row instead of adding a duplicate.
        for (int i = 0; i < mTeamContain.container.Count; i++)
        {
            InstanceWeekMemberTemplate template = mTeamContain.container.GetItem(i) as InstanceWeekMemberTemplate;

            if (template.mRoleID.Equals(actor.CharacterModel.RoleId))
            {
                template.Refresh();
                return;
            }
        }

        mTeamContain.container.AddItem(actor.CharacterModel.RoleId);
        mTeamContain.container.Reposition();
    }

    private void RemovePlayer(ASteinCharacterBase character)
    {
        if (character.CharacterType != (int)XBActorType.Player)
        {
            return;
        }

        XBActorCharacter actor = character as XBActorCharacter;

        // Removes the first row with the matching role id. If no row matches, the list is only
        // repositioned.
        for (int i = 0; i < mTeamContain.container.Count; i++)
        {
            InstanceWeekMemberTemplate template = mTeamContain.container.GetItem(i) as InstanceWeekMemberTemplate;

            if (template.mRoleID.Equals(actor.CharacterModel.RoleId))
            {
                mTeamContain.container.RemoveItem(i, true);
                break;
            }
        }

        mTeamContain.container.Reposition();
    }

    public void OnClickData(GameObject go)
    {
        mTeamPanel.SetActive(false);
        mDataPanel.SetActive(true);
        RefreshData();
    }

    /// <summary>
    /// Each stat button sets the stat index and rebuilds the whole list, which sorts and redraws
    /// the bars.
    /// </summary>
    public void OnClickAttack()
    {
        mDataToggle = 0;
        RefreshData();
    }

    public void OnClickCue()
    {
        mDataToggle = 1;
        RefreshData();
    }

    public void OnClickAttacked()
    {
        mDataToggle = 2;
        RefreshData();
    }

    public void UpdateData(object param)
    {
        // A null parameter keeps the previous stats. An object of another type makes mMsg2053 null
        // through the as cast, so the next RefreshData clears the list.
        if (param == null)
        {
            return;
        }

        mMsg2053 = param as ProtoInstance.C2053_InstanceStatDataRespMessage;

        // While the data tab is hidden, only the message is stored; OnClickData redraws when the
        // tab is opened.
        if (mDataPanel.activeSelf)
        {
            RefreshData();
        }
    }

    public void RefreshData()
    {
        // Missing or empty data clears the rows instead of leaving stale ones.
        if (mMsg2053 == null || mMsg2053.roleData == null || mMsg2053.roleData.Count <= 0)
        {
            mDataContain.container.Clear();
            return;
        }

        // The total of the chosen stat over all roles is the denominator for each row's bar. For
        // example, attacks of 300 and 100 give a sum of 400 and bars of 0.75 and 0.25.
        int sum = 0;

        for (int i = 0; i < mMsg2053.roleData.Count; i++)
        {
            switch (mDataToggle)
            {
                case 0:
                    sum += mMsg2053.roleData[i].attack;
                    break;

                case 1:
                    sum += mMsg2053.roleData[i].heal;
                    break;

                case 2:
                    sum += mMsg2053.roleData[i].damage;
                    break;
            }
        }
        // Sorting changes the order of the stored message list itself, so the order persists into
        // later calls. List.Sort is unstable, so rows with equal values may swap places between
        // refreshes.
        mMsg2053.roleData.Sort(CompareData);
        mDataContain.container.Clear();
        mDataContain.SetContents(mMsg2053.roleData.ToArray(), -1);
        mDataContain.container.Reposition();

        // Each row must have stored its item in SetContentImpl during SetContents before Refresh
        // can draw it with the current stat and sum.
        for (int i = 0; i < mDataContain.container.Count; i++)
        {
            InstanceWeekDataTemplate template = mDataContain.container.GetItem(i) as InstanceWeekDataTemplate;
            template.Refresh(mDataToggle, sum);
        }
    }

    /// <summary>
    /// Returns -1 when the first item has the larger value of the chosen stat, so larger values
    /// sort first. Ties and unknown stat indices return 0.
    /// </summary>
    private int CompareData(ProtoCommon.BattleStatRoleItem pItem, ProtoCommon.BattleStatRoleItem pItem1)
    {
        switch (mDataToggle)
        {
            case 0:
                if (pItem.attack > pItem1.attack)
                {
                    return -1;
                }
                else if (pItem.attack < pItem1.attack)
                {
                    return 1;
                }
                break;
            case 1:
                if (pItem.heal > pItem1.heal)
                {
                    return -1;
                }
                else if (pItem.heal < pItem1.heal)
                {
                    return 1;
                }
                break;
            case 2:
                if (pItem.damage > pItem1.damage)
                {
                    return -1;
                }
                else if (pItem.damage < pItem1.damage)
                {
                    return 1;
                }
                break;
        }

        return 0;
    }

    public void OnClickRecruit()
    {
        if (mRecruitCDTimer != null)
        {
            // While the cooldown runs, no request is sent; an alert shows the whole seconds left
            // (4.7 shows as 4) for 3 seconds.
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(450030), (int)mRecruitCDTimer.LeftTime), 3f);
            return;
        }

        // The request carries no fields. Sending it does not start the cooldown; StartRecruitCD
        // does that.
        ProtoInstance.C2058_InstanceSubsReqMessage pReq = new ProtoInstance.C2058_InstanceSubsReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(2058);
        nt.SetData(pReq);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    public void StartRecruitCD(int cd)
    {
        // The timer is created and hooked once, then restarted with each new cd. The label is
        // written at once so it does not wait for the first tick.
        if (mRecruitCDTimer == null)
        {
            mRecruitCDTimer = SteinTimer.GenerateCountDownTimer();
            mRecruitCDTimer.OnSteinTimerEvent += this.HandleOnRecruitTimerEvent;
        }

        mRecruitCDTimer.StartTimer(cd, 1);

        mRecruitLabel.text = string.Format(ManualLangCommon.GetString(392), cd);
    }

    private void HandleOnRecruitTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.SteinTimerEvent_Tick)
        {
            // Ticks show the remaining time truncated to whole seconds.
            int num = (int)mRecruitCDTimer.LeftTime;
            mRecruitLabel.text = string.Format(ManualLangCommon.GetString(392), num);
        }
        else if (eventType == SteinTimerEvent.SteinTimerEvent_Finish)
        {
            mRecruitLabel.text = ManualLangCommon.GetString(450029);
            // On finish the timer is detached and nulled, which lets OnClickRecruit send requests
            // again.
            mRecruitCDTimer.OnSteinTimerEvent -= this.HandleOnRecruitTimerEvent;
            mRecruitCDTimer.StopTimer();
            mRecruitCDTimer = null;
        }
    }

    public void RefreshFollow()
    {
        // Label choice: with no leader, text 20002 is shown only when teammates exist, otherwise
        // the label is left unchanged. When another player leads, the text depends on
        // TeamlistManager.isFollow. When the local player leads, 20002 is shown.
        TeamlistManager.TeamMemberInfo info = TeamlistManager.GetInstance().GetTeamLeader();

        if (info == null)
        {
            List<TeamlistManager.TeamMemberInfo> mList = TeamlistManager.GetInstance().teammateList();

            if (mList.Count > 0)
            {
                mFollowLabel.text = ManualLangCommon.GetString(20002);
            }

            return;
        }

        // The leader id is converted to a string to compare with the local RoleId.
        if (info.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
        {
            mFollowLabel.text = ManualLangCommon.GetString(TeamlistManager.GetInstance().isFollow ? 20003 : 20001);
        }
        else
        {
            mFollowLabel.text = ManualLangCommon.GetString(20002);
        }
    }

    public void OnClickFollow()
    {
        // Mirrors RefreshFollow. A non-leader sends 2615 to toggle following. A leader, or a
        // player with teammates but no leader, sends 2617. With neither a leader nor teammates,
        // nothing is sent.
        TeamlistManager.TeamMemberInfo info = TeamlistManager.GetInstance().GetTeamLeader();

        if (info != null)
        {
            if (info.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
            {
                ProtoTeam.C2615_TeamFollowReqMessage pReq = new ProtoTeam.C2615_TeamFollowReqMessage();
                // Sends 0 while auto-follow is on and 1 while it is off, requesting the opposite
                // of the current state.
                pReq.follow = AutoFollowManager.GetInst().IsAutoFollow ? 0 : 1;
                Notification nt = GameServerHelper.GetInstance().GetMessage(2615);
                nt.SetData(pReq);
                GameServerHelper.GetInstance().SendMessage(nt);
            }
            else
            {
                ProtoTeam.C2617_TeamTogetherReqMessage pReq = new ProtoTeam.C2617_TeamTogetherReqMessage();
                Notification nt = GameServerHelper.GetInstance().GetMessage(2617);
                nt.SetData(pReq);
                GameServerHelper.GetInstance().SendMessage(nt);
            }
        }
        else
        {
            List<TeamlistManager.TeamMemberInfo> mList = TeamlistManager.GetInstance().teammateList();

            if (mList.Count > 0)
            {
                ProtoTeam.C2617_TeamTogetherReqMessage pReq = new ProtoTeam.C2617_TeamTogetherReqMessage();
                Notification nt = GameServerHelper.GetInstance().GetMessage(2617);
                nt.SetData(pReq);
                GameServerHelper.GetInstance().SendMessage(nt);
            }
        }
    }

    //=================================竞拍=================================================//

    public void ShowAuction(int auctionID, int num)
    {
        // Resets the auction state for a new auction of num items. Setting the goods id to -1
        // makes the next bidding notify start the countdown, and the transfer points stored for
        // the current scene are cleared.
        UIIcon uiIcon = mAuction.transform.Find("Icon").GetComponent<UIIcon>();
        uiIcon.IconID = 201006;

        mAuctionID = auctionID;
        mAuctionGoodsNum = num;
        mAuctionGoodsID = -1;
        mAuctionState = (int)ProtoCommon.AuctionItemStatus.AIS_NULL;
        mAuction.SetActive(true);
        TransformPointManager.GetInstance().ClearTransPointByMapId(SteinSceneManager.GetInstance().CurSceneId);
    }

    /// <summary>
    /// Hides the indicator and starts the timer that looks for a transfer point to walk to.
    /// </summary>
    public void CloseAuction()
    {
        mAuction.SetActive(false);
        StartCheckTransformPoint();
    }

    /// <summary>
    /// Asks the server for the auction panel of the auction recorded by ShowAuction.
    /// </summary>
    public void OnClickAuction(GameObject go)
    {
        ProtoInstance.C2054_InstanceAuctionPanelReqMessage pReq = new ProtoInstance.C2054_InstanceAuctionPanelReqMessage();
        pReq.auctionId = mAuctionID;
        Notification nt = GameServerHelper.GetInstance().GetMessage(2054);
        nt.SetData(pReq);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

    public void UpdateAuction(object param)
    {
        if (param == null)
        {
            return;
        }

        ProtoInstance.C2055_InstanceAuctionNotifyMessage pMsg = param as ProtoInstance.C2055_InstanceAuctionNotifyMessage;
        // The status is stored before the switch so that timer ticks format the label for it.
        mAuctionState = pMsg.currentItem.status;

        switch (mAuctionState)
        {
            // Idle status: the label shows the idle text and the timer is stopped but kept for
            // reuse.
            case (int)ProtoCommon.AuctionItemStatus.AIS_NULL:
                mAuctionInfoLabel.text = ManualLangCommon.GetString(14070);
                if (mAuctionTimer != null)
                {
                    mAuctionTimer.StopTimer();
                }
                break;

            // A bidding notify for the item already counting down returns early, so repeats do not
            // restart the countdown. A new id restarts it from remainSecond. With id 0 of 3 items,
            // the label shows 1 and 3.
            case (int)ProtoCommon.AuctionItemStatus.AIS_BIDDING:
                //竞拍
                if (mAuctionGoodsID == pMsg.currentItem.id)
                {
                    return;
                }

                mAuctionGoodsID = pMsg.currentItem.id;

                if (mAuctionTimer == null)
                {
                    mAuctionTimer = SteinTimer.GenerateCountDownTimer();
                    mAuctionTimer.OnSteinTimerEvent += this.HandleOnAuctionTimerEvent;
                }

                mAuctionTimer.StartTimer(pMsg.currentItem.remainSecond, 1);
                mAuctionInfoLabel.text = string.Format(ManualLangCommon.GetString(14068), mAuctionGoodsID + 1, mAuctionGoodsNum, pMsg.currentItem.remainSecond);
                break;

            // Finish notifies have no same-id check: every one rewrites the label and restarts the
            // countdown. The item number comes from the last bidding notify.
            case (int)ProtoCommon.AuctionItemStatus.AIS_FINISH:
                mAuctionInfoLabel.text = string.Format(ManualLangCommon.GetString(14069), mAuctionGoodsID + 1, mAuctionGoodsNum, pMsg.currentItem.remainSecond);

                if (mAuctionTimer == null)
                {
                    mAuctionTimer = SteinTimer.GenerateCountDownTimer();
                    mAuctionTimer.OnSteinTimerEvent += this.HandleOnAuctionTimerEvent;
                }

                mAuctionTimer.StartTimer(pMsg.currentItem.remainSecond, 1);
                break;
        }
    }

    private void HandleOnAuctionTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.SteinTimerEvent_Tick)
        {
            // Ticks reformat the label for the stored status with whole seconds left. Finish shows
            // 0 seconds, or the idle text for any other status, and stops the timer without
            // releasing it.
            int num = (int)mAuctionTimer.LeftTime;

            switch (mAuctionState)
            {
                case (int)ProtoCommon.AuctionItemStatus.AIS_BIDDING:
                    mAuctionInfoLabel.text = string.Format(ManualLangCommon.GetString(14068), mAuctionGoodsID + 1, mAuctionGoodsNum, num);
                    break;

                case (int)ProtoCommon.AuctionItemStatus.AIS_FINISH:
                    mAuctionInfoLabel.text = string.Format(ManualLangCommon.GetString(14069), mAuctionGoodsID + 1, mAuctionGoodsNum, num);
                    break;
            }
        }
        else if (eventType == SteinTimerEvent.SteinTimerEvent_Finish)
        {
            switch (mAuctionState)
            {
                case (int)ProtoCommon.AuctionItemStatus.AIS_BIDDING:
                    mAuctionInfoLabel.text = string.Format(ManualLangCommon.GetString(14068), mAuctionGoodsID + 1, mAuctionGoodsNum, 0);
                    break;

                case (int)ProtoCommon.AuctionItemStatus.AIS_FINISH:
                    mAuctionInfoLabel.text = string.Format(ManualLangCommon.GetString(14069), mAuctionGoodsID + 1, mAuctionGoodsNum, 0);
                    break;

                default:
                    mAuctionInfoLabel.text = ManualLangCommon.GetString(14070);
                    break;
            }

            mAuctionTimer.StopTimer();
        }
    }

    private void StartCheckTransformPoint()
    {
        // The timer is created once and restarted for 180. On the first tick that finds a transfer
        // point for the scene, it walks there and stops; if no point is found before the timer
        // finishes, nothing happens.
        if (mTransformTimer == null)
        {
            mTransformTimer = SteinTimer.GenerateCountDownTimer();
            mTransformTimer.OnSteinTimerEvent += this.HandleOnTransformTimerEvent;
        }

        mTransformTimer.StartTimer(180, 1);
    }

    private void HandleOnTransformTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.SteinTimerEvent_Tick)
        {
            // ShowAuction cleared this scene's points, so this stays empty until
            // TransformPointManager holds points again.
            List<ProtoMap.MapJumpPointDataItem> mList = TransformPointManager.GetInstance().GetTransPointByMapId(SteinSceneManager.GetInstance().CurSceneId);

            if (mList == null || mList.Count <= 0)
            {
                return;
            }

            // Recorded before the walk starts so that ContinueFight can turn auto-follow back on.
            mIsFollow = AutoFollowManager.GetInst().IsAutoFollow;
            ProtoMap.MapJumpPointDataItem info = mList[0];
            // Walks to the first listed point's map X and Z, with height passed as 0.
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(info.pointMapX, 0, info.pointMapZ), NavSession.NavFlag.None));
            mTransformTimer.StopTimer();
        }
        else if (eventType == SteinTimerEvent.SteinTimerEvent_Finish)
        {
            mTransformTimer.StopTimer();
        }
    }

    public void ContinueFight()
    {
        // Reapplies the scene's AutoFight setting, and re-enables auto-follow only if it was on
        // when the transfer walk began.
        AutoFightManager.GetInst().SetAutoFightState(SteinSceneManager.GetInstance().AutoFight, false);

        if (mIsFollow)
        {
            AutoFollowManager.GetInst().SetAutoFollowState(true);
        }
    }
}

/// <summary>
/// One team row per player, keyed by role id string. While bound, it subscribes to that player's HP
/// changes so the bar and dead marker update without a full refresh.
/// </summary>
public class InstanceWeekMemberTemplate : ASUIItemBase
{
    private UISprite mCareer;
    private UILabel mNameLabel;
    private ProgressBarWidget mHp;
    private GameObject mDead;
    private GameObject mLeader;
    /// <summary>
    /// Set by SetContentImpl; InstanceWeekUI matches rows against character role ids with it.
    /// </summary>
    public string mRoleID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Career":
                mCareer = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Hp":
                mHp = widget as ProgressBarWidget;
                break;

            case "Dead":
                mDead = widget.widgetGo;
                break;

            case "Leader":
                mLeader = widget.widgetGo;
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
    }

    public override void OnRemove()
    {
        // The HP handler is detached only if the actor can still be found; if the actor is already
        // gone, there is nothing to detach from.
        base.OnRemove();

        XBActorCharacter ac = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID);

        if (ac == null)
        {
            return;
        }

        XBPlayer player = ac.ActorModel as XBPlayer;
        player.OnHpChange -= this.RefreshHP;
    }

    public override void SetContentImpl(object content)
    {
        // The content must be a role id string. If no valid actor has that id, the row keeps
        // whatever it showed before.
        mRoleID = content as string;
        XBActorCharacter ac = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID);

        if (ac == null)
        {
            return;
        }

        NGUITools.SetActive(mDead, false);
        XBPlayer player = ac.ActorModel as XBPlayer;
        // Removing first keeps a single subscription when a recycled row is bound to the same
        // player again.
        player.OnHpChange -= this.RefreshHP;
        player.OnHpChange += this.RefreshHP;

        // The local player's name gets an NGUI color tag prefix so it stands apart from teammates.
        if (player.RoleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            mNameLabel.text = "[00ffff]" + CommonTools.GetEllipticalText(player.Name, 2);
        }
        else
        {
            mNameLabel.text = CommonTools.GetEllipticalText(player.Name, 2);
        }

        CommonTools.SetCareerIcon(mCareer, player.Career);
        // The cast to float avoids integer division; for example, 750 of 1000 HP gives 0.75
        // instead of 0.
        mHp.Value = (float)ac.ActorModel.CurHp / ac.ActorModel.MaxHp;
        TeamlistManager.TeamMemberInfo info = TeamlistManager.GetInstance().GetTeamLeader();

        // When no leader exists, the leader marker is hidden here; Refresh leaves it as it was.
        if (info != null)
        {
            mLeader.SetActive(player.RoleId.Equals(info.roleID.ToString()));
        }
        else
        {
            mLeader.SetActive(false);
        }
    }

    /// <summary>
    /// Lighter than SetContentImpl: it updates the HP, the dead marker and the leader marker but
    /// not the name or career, and it does not resubscribe.
    /// </summary>
    public void Refresh()
    {
        XBActorCharacter ac = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID);

        if (ac == null)
        {
            return;
        }

        NGUITools.SetActive(mDead, false);
        mHp.Value = (float)ac.ActorModel.CurHp / ac.ActorModel.MaxHp;
        TeamlistManager.TeamMemberInfo info = TeamlistManager.GetInstance().GetTeamLeader();

        if (info != null)
        {
            mLeader.SetActive(ac.ActorModel.RoleId.Equals(info.roleID.ToString()));
        }
    }

    public void RefreshHP(int hp)
    {
        XBActorCharacter ac = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID);

        // A missing actor or 0 HP shows an empty bar with the dead marker. Otherwise the bar is hp
        // divided by the current max HP and the marker is hidden.
        if (ac == null || hp == 0)
        {
            mHp.Value = 0;
            NGUITools.SetActive(mDead.gameObject, true);
        }
        else
        {
            mHp.Value = (float)hp / ac.ActorModel.MaxHp;
            NGUITools.SetActive(mDead.gameObject, false);
        }
    }
}

/// <summary>
/// One stat row. It stores its item on bind and draws only when InstanceWeekUI calls Refresh with
/// the chosen stat and the total.
/// </summary>
public class InstanceWeekDataTemplate : ASUIItemBase
{
    private UILabel mNameLabel;
    private UILabel mValueLabel;
    private ProgressBarWidget mPercent;
    private UISprite mPercentSprite;
    private ProtoCommon.BattleStatRoleItem mData;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Value":
                mValueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Percent":
                mPercent = widget as ProgressBarWidget;
                // The bar's foreground sprite, recolored in Refresh so each stat has its own bar
                // color.
                mPercentSprite = widget.widgetGo.transform.Find("foreground").GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mData = content as ProtoCommon.BattleStatRoleItem;
    }

    /// <summary>
    /// type uses the same indices as InstanceWeekUI.mDataToggle. The bar is value / sum, and a sum
    /// of 0 gives 0 instead of dividing by zero; for example, heal 50 of 200 gives 0.25. Any other
    /// type updates only the name.
    /// </summary>
    public void Refresh(int type, int sum)
    {
        mNameLabel.text = CommonTools.GetEllipticalText(mData.roleName, 2);

        switch (type)
        {
            case 0:
                mValueLabel.text = mData.attack.ToString();
                mPercent.Value = sum > 0 ? (mData.attack * 1f) / sum : 0f;
                mPercentSprite.color = CommonTools.HexToRGB("2363DD");
                break;
            case 1:
                mValueLabel.text = mData.heal.ToString();
                mPercent.Value = sum > 0 ? (mData.heal * 1f) / sum : 0f;
                mPercentSprite.color = CommonTools.HexToRGB("33DB13");
                break;
            case 2:
                mValueLabel.text = mData.damage.ToString();
                mPercent.Value = sum > 0 ? (mData.damage * 1f) / sum : 0f;
                mPercentSprite.color = CommonTools.HexToRGB("ff0000");
                break;
        }
    }
}
