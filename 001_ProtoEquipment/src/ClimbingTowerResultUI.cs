/*
 * Shows the result of one normal tower climb after a two-second delay. OnStart stores the result
 * message and hides the panel, then Invoke calls Refresh, which builds the title, buttons,
 * countdown and reward list. The countdown timer calls OnClickContinue when it reaches its
 * ceiling. OnClickContinue then either asks the server to continue or, once the run has ended,
 * leaves the map the same way as OnClickLeave. OnStop clears the rewards and drops the timer, so
 * the next Refresh creates and subscribes a new one.
 */
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 普通爬塔 结算界面
/// </summary>
public class ClimbingTowerResultUI : ASteinUIBase 
{
    private GameObject mPanel;
    private ContainerWidget mAwardContain;
    private UILabel mTitleLabel;
    private UILabel mTimeoutLabel;
    private GameObject mAwardTitle;
    private GameObject mLeaveBtn;
    private GameObject mContinueBtn;
    private UILabel mContinueLabel;
    private UILabel mFail;

    /// <summary>
    /// Created lazily by Refresh with RefreshTimeout subscribed, and set back to null by OnStop.
    /// </summary>
    private SteinTimer mTimeout;

    /// <summary>
    /// True when the climb cannot go on; it is set in Refresh and read by OnClickContinue and
    /// RefreshTimeout to pick between continuing and leaving.
    /// </summary>
    private bool mIsEnd;
    /// <summary>
    /// Kept from OnStart until the delayed Refresh runs, because Invoke cannot pass the message
    /// along.
    /// </summary>
    private ProtoClimb.C0265_ClimbResultNotifyMessage mMsg0265;



    #region ISteinUI 接口

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "RewardContainer":
                mAwardContain = widget as ContainerWidget;
                break;
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Timeout":
                mTimeoutLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Label":
                mAwardTitle = widget.widgetGo;
                break;
            case "LeaveBtn":
                mLeaveBtn = widget.widgetGo;
                break;
            case "ContinueBtn":
                mContinueBtn = widget.widgetGo;
                break;
            case "ContinueLabel":
                mContinueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Fail":
                mFail = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The reward container is given its item prefab once here, before any SetContents in
        // Refresh.
        ClimbingTowerAwardGoods Reward = SteinGeneralUtils.EnsureComponent<ClimbingTowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
        this.mAwardContain.SetPrefab(Reward);

    }

    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
	
    public override void OnStart(object param = null)
    {
        mMsg0265 = param as ProtoClimb.C0265_ClimbResultNotifyMessage;
        // The panel stays hidden for the two seconds until Refresh shows it.
        mPanel.SetActive(false);
        Invoke("Refresh", 2f);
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
        // The timer is stopped and forgotten so a closed window cannot fire OnClickContinue later.
        mAwardContain.container.Clear();
        if (mTimeout != null)
        {
            mTimeout.StopTimer();
        }
        mTimeout = null;
    }
    #endregion 

    #region UI触发事件

    public void OnClickLeave()
    {
        // Message 212 asks the server to leave the map, then the window closes and the role head
        // is told to refresh.
        ProtoMap.C0212_MapExitReqMessage body0212 = new ProtoMap.C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(212);
        notification.SetData(body0212);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose(null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.FunctionRefresh, null);
    }

    public void OnClickContinue()
    {
        // When the run has ended, the continue button acts as leave, so a timeout at the end also
        // exits the map.
        if (mIsEnd)
        {
            OnClickLeave();
            return;
        }

        ProtoClimb.C0266_ClimbContinueReqMessage body0266 = new ProtoClimb.C0266_ClimbContinueReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(266);
        notification.SetData(body0266);
        GameServerHelper.GetInstance().SendMessage(notification);


        SelfClose(null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.FunctionRefresh, null);
    }

    #endregion

	private void Refresh()
    {
        ProtoClimb.C0265_ClimbResultNotifyMessage msg = mMsg0265;
        mPanel.SetActive(true);

        // The run ends when the top layer is reached or the type is anything other than 1. For
        // example, type 1 with curLayer 5 and maxLayer 10 gives false, and type 1 with curLayer 10
        // and maxLayer 10 gives true.
        mIsEnd = msg.curLayer >= msg.maxLayer || msg.type != 1;
        if (msg.type == 1)
        {
            // With type 1 the title is a top-layer message at or past maxLayer, otherwise the
            // layer formatted with the SC0700_5 string; any other type uses the SC0700_6 string
            // and shows the fail label.
            mTitleLabel.text = msg.curLayer >= msg.maxLayer ? ManualLangCommon.GetString("SC0700_1") : string.Format(ManualLangCommon.GetString("SC0700_2"), msg.curLayer, ManualLangCommon.GetString("SC0700_5"));
            mFail.gameObject.SetActive(false);
        }
        else
        {
            mTitleLabel.text = string.Format(ManualLangCommon.GetString("SC0700_2"), msg.curLayer, ManualLangCommon.GetString("SC0700_6"));
            mFail.gameObject.SetActive(true);
        }
        // With the leave button hidden, the continue button and countdown move from x 200 to the
        // centre at x 0.
        mLeaveBtn.SetActive(!mIsEnd);
        mContinueLabel.text = mIsEnd ? ManualLangCommon.GetString(27200) : ManualLangCommon.GetString("SC0700_3");
        mContinueBtn.transform.localPosition = mIsEnd ? new Vector3(0, -165.8f, 0) : new Vector3(200.0f, -165.8f, 0);
        mTimeoutLabel.gameObject.transform.localPosition = mIsEnd ? new Vector3(0, -115, 0) : new Vector3(200.0f, -115, 0);
        // A positive wait time restarts the same timer with one-second ticks, and the label shows
        // the full count straight away, before the first tick.
        if (msg.continueWaitTime > 0)
        {
            if (mTimeout == null)
            {
                mTimeout = SteinTimer.GenerateCountDownTimer();
                mTimeout.OnSteinTimerEvent += RefreshTimeout;
            }

            mTimeout.StartTimer(msg.continueWaitTime, 1f);
            mTimeoutLabel.text = string.Format(mIsEnd ? ManualLangCommon.GetString("OPENCALENDAR_ACTIVITY_3") : ManualLangCommon.GetString("SC0700_4"), msg.continueWaitTime);
        }
        else
        {
            if (mTimeout != null )
            {
                mTimeout.StopTimer();
            }
            mTimeoutLabel.text = string.Empty;
        }

        List<ItemCell> cells = CommonTools.GetItemCell(msg.goodsItem);
        // An empty or null reward list clears the container and hides the reward heading.
        if (cells == null || cells.Count <= 0)
        {
            mAwardContain.container.Clear();
            mAwardTitle.SetActive(false);
        }
        else
        {
            mAwardContain.SetContents(cells.ToArray());
            mAwardContain.container.Reposition();
            mAwardTitle.SetActive(true);
        }
        // 老指导
        if (msg.continueWaitTime == 0 && msg.type == 1)
        {
            PlayerGuideData guide = PlayerGuideManager.GetInstance().GetPlayerGuide(XBModuleDefine.DefinePlayerGuide.GuiDongShiLianExit, 1);
            if (guide != null)
            {
                PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "12", true);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mLeaveBtn, OnClickLeave, XBModuleDefine.DefinePlayerGuide.GuiDongShiLianExit, 1);

                
                
                if (mTimeout != null)
                {
                    mTimeout.StopTimer();
                }
                mTimeoutLabel.text = string.Empty;
            }
            
        }
    }

    /// <summary>
    /// 白屏5s倒数控制
    /// </summary>
    public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
    {
        // Each tick writes the whole seconds left with the same format Refresh chose. At the
        // ceiling the screen continues or leaves through OnClickContinue.
        if (eventType == SteinTimerEvent.DotChanged)
        {
            int time = (int)mTimeout.LeftTime;
            mTimeoutLabel.text = string.Format(mIsEnd ? ManualLangCommon.GetString("OPENCALENDAR_ACTIVITY_3") : ManualLangCommon.GetString("SC0700_4"), time);
        }
        else if (eventType == SteinTimerEvent.Ceiling)
        {
            OnClickContinue();
        }
        
    }
}
