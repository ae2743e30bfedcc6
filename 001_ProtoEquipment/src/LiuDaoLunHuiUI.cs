/*
 * Drives an activity panel built from the 4008 panel response passed to OnStart: description, wave
 * text, a claimable-reward grid, a rank-reward list and the team and match buttons. The match
 * button follows a decision tree. When the direct-enter flag is set it sends enter request 623. A
 * team leader also enters, and other members get an alert. A player without a team applies for
 * matching (140), or cancels (141) when already matching this instance. SetMatch and a repeating
 * timer show the elapsed matching time. Update polls the team size and asks again for activity
 * info (4001) when it changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class LiuDaoLunHuiUI : ASteinUIBase
{
    private UIPanel mDescPanel;
    private UILabel mDescLabel;
    private UILabel mWaveLabel;
    
    private GameObject mRewards;
    private GameObject mFindBtn;
    private GameObject mMatchBtn;

    private GameObject mGet;
    private GameObject mRed;
    private GameObject mRankPanel;

    private ContainerWidget mRewardContainer;
    private ContainerWidget mRankContainer;

    private UILabel    mTeamLabel;
    private UILabel    mMatchLabel;


    /// <summary>
    /// Set in OnStart; the click handlers and RefreshAwardGet dereference it, so they rely on
    /// OnStart having run.
    /// </summary>
    private ProtoActivity.C4008_ActivityZssxPanelRespMessage mMsg = null;
    /// <summary>
    /// A value above 0 is the instance currently being matched; SetMatch stores -1 when no match is
    /// running.
    /// </summary>
    private int             mMatchInstanceId = 0;

    SteinTimer              mMatchTimer;
    /// <summary>
    /// Elapsed matching seconds, seeded from the server's matchTimes and raised by one on each
    /// timer tick.
    /// </summary>
    private int             mMatchTime = 0;
    /// <summary>
    /// When true, the match button enters the instance directly; ChangeMatchState clears it.
    /// </summary>
    private bool            mEnterDirectFlag = false;

    private int mActivityID;
    /// <summary>
    /// Last team size seen, compared against the live value in Update.
    /// </summary>
    private int curTeamMember;
    override public void    OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            //按钮区域
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickCloseBtn;
                break;
            case "Panel":
                mDescPanel = widget.widgetGo.GetComponent<UIPanel>();
                break;
            case "Des":
                mDescLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Wave":
                mWaveLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Rewards":
                mRewards = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGetRewards;
                break;
            case "AwardTable":
                mRewardContainer = widget as SUIContainerWidget;
                break;
            case "FindBtn":
                mFindBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickFind;
                break;
            case "MatchBtn":
                mMatchBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickMatch;
                break;
            case "Get":
                mGet = widget.widgetGo;
                break;
            case "Red":
                mRed = widget.widgetGo;
                break;
            case "RankPanel":
                mRankPanel = widget.widgetGo;
                break;
                //排行榜部分
            case "RankContain":
                mRankContainer = widget as SUIContainerWidget;
                break;
            case "FindLabel":
                mTeamLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MatchLabel":
                mMatchLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.SCALE;
        }
    }
    
    public override void OnStart(object param = null)
    {
        mMsg = param as ProtoActivity.C4008_ActivityZssxPanelRespMessage;
        mActivityID = mMsg.activityId;
        mMatchInstanceId = mMsg.matchInstanceId;
        mMatchTime = mMsg.matchTimes;
        mEnterDirectFlag = mMsg.flag;
        
        mDescPanel.GetComponent<UIScrollView>().ResetPosition();
        mDescLabel.text = CommonTools.General_Black + mMsg.desc;
        // Status 2 shows the Get marker and status 1 shows the red dot; any other status hides
        // both.
        mGet.SetActive(mMsg.status == 2);
        mRed.SetActive(mMsg.status == 1);

        // A positive wave fills the formatted string with the wave number; 0 or below shows a
        // separate fixed string.
        if (mMsg.curWave > 0)
        {
            mWaveLabel.text = string.Format(ManualLangCommon.GetString(1001157), mMsg.curWave);
        }
        else
        {
            mWaveLabel.text = ManualLangCommon.GetString(1001158);
        }

        mTeamLabel.text = ManualLangCommon.GetString(isInTeam ? 14026 : 14020);

        // Runs after the three fields are copied so SetMatch can overwrite mMatchInstanceId and
        // mMatchTime.
        SetMatch(mMatchInstanceId, mMatchTime, mEnterDirectFlag);

        // A null reward list empties the grid; otherwise the list is turned into ItemCells and
        // laid out again.
        if(mMsg.rewardList == null)
        {
            mRewardContainer.container.Clear();
        }
        else
        {
            List<ItemCell> lstItemCell = CommonTools.GetItemCell(mMsg.rewardList, true);
            mRewardContainer.SetContents(lstItemCell.ToArray());
            mRewardContainer.container.Reposition();
        }

        // The rank list is filled only when it is non-null and non-empty; both other cases clear
        // it.
        if (mMsg.rewardAllItems != null && mMsg.rewardAllItems.Count > 0)
        {
            mRankContainer.SetContents(mMsg.rewardAllItems.ToArray());
            mRankContainer.container.Reposition();
        }
        else
        {
            mRankContainer.container.Clear();
        }
        // Records the current team size so Update requests fresh data only after the size later
        // changes.
        curTeamMember = TeamlistManager.GetInstance().mTeam.currNum;
    }

    public override void    OnOpenBegin()
    {
    }

    public override void    OnStop(object param = null)
    {
        // Stops the matching timer so it no longer ticks once the panel has stopped.
        if (mMatchTimer != null)
        {
            mMatchTimer.StopTimer();
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Rank rows use the LiuDaoRewardItem prefab, and the reward grid uses the goods-item
        // prefab; both get module 71.
        LiuDaoRewardItem rankItem = SteinGeneralUtils.EnsureComponent<LiuDaoRewardItem>(Module.LoadGameObject("LiuDaoRewardItem"));
        rankItem.SetModule(71);
        mRankContainer.SetPrefab(rankItem);

        LiuDaoRewardGoodsItem itemRes = SteinGeneralUtils.EnsureComponent<LiuDaoRewardGoodsItem>(Module.LoadGameObject("GOODS_ITEM"));
        itemRes.SetModule(71);
        mRewardContainer.SetPrefab(itemRes);
    }

    public override void    OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    private void OnClickCloseBtn(GameObject pObj)
    {
        SelfClose();
    }

    //领取奖励
    private void OnClickGetRewards(GameObject pObj)
    {
        ProtoActivity.C4009_ZssxReceiveReqMessage req = new ProtoActivity.C4009_ZssxReceiveReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(4009);
        notification.SetData<ProtoActivity.C4009_ZssxReceiveReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    private void OnClickFind(GameObject pObj)
    {
        // Team list request 2601 with targetType 0 goes out before the team UI opens. The extra
        // true argument is passed only when the player has no team.
        ProtoTeam.C2601_TeamListReqMessage sendMsg = new ProtoTeam.C2601_TeamListReqMessage();
        sendMsg.targetType = 0;
        Albenor.Commons.Network.Notification gsNotify = GameServerHelper.GetInstance().GetMessage(2601);
        gsNotify.SetData<ProtoTeam.C2601_TeamListReqMessage>(sendMsg);
        GameServerHelper.GetInstance().SendMessage(gsNotify);

        if (isInTeam)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, XBModuleDefine.DefineTeam.UI_MAIN);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, XBModuleDefine.DefineTeam.UI_MAIN, true);
        }
    }

    //匹配
    private void OnClickMatch(GameObject pObj)
    {
        // The direct-enter flag takes priority over team state; after it, team members divide into
        // leaders, who enter, and others, who get an alert.
        if (mEnterDirectFlag)
        {
            SendEntryReq();
        }
        else
        {
            if (isInTeam)
            {
                if (isLeader)
                {
                    SendEntryReq();
                }
                else
                {
                    AlertHelper.Text(ManualLangCommon.GetString(14028), 3f);
                }
            }
            else
            {
                // Cancel only when a match is running for this panel's instance: 5 and 5 sends
                // cancel 141, while -1, or 5 against 7, sends apply 140.
                if (mMatchInstanceId > 0 && mMatchInstanceId == mMsg.instanceId)
                {
                    ProtoApply.C0141_ApplyCancelReqMessage req = new ProtoApply.C0141_ApplyCancelReqMessage();
                    req.type = (int)ProtoApply.ApplyContentType.CONTENT_TYPE_FUBEN_LIUDAO;
                    req.param = mMatchInstanceId;

                    Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(141);
                    notification.SetData<ProtoApply.C0141_ApplyCancelReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(notification);
                }
                else
                {
                    ProtoApply.C0140_ApplyReqMessage req = new ProtoApply.C0140_ApplyReqMessage();
                    req.type = (int)ProtoApply.ApplyContentType.CONTENT_TYPE_FUBEN_LIUDAO;
                    req.param = mMsg.instanceId;

                    Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(140);
                    notification.SetData<ProtoApply.C0140_ApplyReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(notification);
                }
            }
        }
    }

    private void SendEntryReq()
    {
        ProtoInstance.C0623_InstanceEnterReqMessage req = new ProtoInstance.C0623_InstanceEnterReqMessage();
        // Enters the instance from the panel response, not the one stored in mMatchInstanceId.
        req.instanceId = mMsg.instanceId;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(623);
        notification.SetData<ProtoInstance.C0623_InstanceEnterReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickRankAward()
    {
        mRankPanel.SetActive(true);
    }

    public void OnClickCloseRank()
    {
        mRankPanel.SetActive(false);
    }

    //刷新领取状态
    public void RefreshAwardGet()
    {
        // Updates the cached status too, so it agrees with the Get and red markers set here.
        mMsg.status = 2;
        mGet.SetActive(true);
        mRed.SetActive(false);
    }

    public void ChangeMatchState(object param)
    {
        // The response's matchState is passed on as the instance id. A positive value restarts the
        // display at 0 seconds, and 0 or less ends matching.
        ProtoInstance.C0673_InstanceMatchRespMessage msg = param as ProtoInstance.C0673_InstanceMatchRespMessage;
        mEnterDirectFlag = false;
        
        SetMatch(msg.matchState, 0, mEnterDirectFlag);
    }

    private void SetMatch(int instanceID, int matchTime, bool bEnterDirect)
    {
        // Direct entry shows a fixed label and returns before the timer code, leaving any running
        // timer as it is.
        if(bEnterDirect)
        {
            mMatchLabel.text = ManualLangCommon.GetString(14017);
            return;
        }

        if (instanceID <= 0)
        {
            // -1 marks not matching, so OnClickMatch's cancel branch cannot fire until a positive
            // id arrives.
            mMatchInstanceId = -1;
            mMatchLabel.text = ManualLangCommon.GetString(14027);

            if (mMatchTimer != null)
            {
                mMatchTimer.StopTimer();
            }

            return;
        }
        else
        {
            mMatchInstanceId = instanceID;
            mMatchTime = matchTime;
            mMatchLabel.text = StringUtils.GetTimeStr(mMatchTime, false, true, true, true) + "\n" + ManualLangCommon.GetString(390001);
        }

        // The timer and its handler are created only once, so repeated SetMatch calls restart the
        // same timer instead of attaching the handler again.
        if (mMatchTimer == null)
        {
            mMatchTimer = SteinTimer.GenerateInfinitIntervalTimer();
            mMatchTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
        }
        mMatchTimer.StartTimer(0f, 1f);
    }

    private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.TICK:
                // Each TICK adds one second: 59 becomes 60, and the label is rebuilt from the new
                // value.
                mMatchTime++;
                mMatchLabel.text = StringUtils.GetTimeStr(mMatchTime, false, true, true, true) + "\n" + ManualLangCommon.GetString(390001);
                break;
        }
    }
    #region 队伍部分

    public bool isInTeam
    {
        get 
        {
            return TeamlistManager.GetInstance().InTeam;
        }
    }

    public bool isLeader
    {
        get
        {
            return TeamlistManager.GetInstance().isLeader();
        }
    }

    void Update()
    {
        // Checked every frame. When the team size changes, for example from 1 to 2, the cached
        // size is updated first so only one 4001 request is sent for that change.
        if(TeamlistManager.GetInstance().mTeam.currNum != curTeamMember)
        {
            curTeamMember = TeamlistManager.GetInstance().mTeam.currNum;

            ProtoActivity.C4001_ActivityInfoReqMessage req = new ProtoActivity.C4001_ActivityInfoReqMessage();
            req.id = mActivityID;
            Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(4001);
            notification.SetData<ProtoActivity.C4001_ActivityInfoReqMessage>(req);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }
    #endregion
}
