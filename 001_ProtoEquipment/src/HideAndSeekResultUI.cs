/*
 * Shows the end-of-round result: total seek count, one row per player, the activity and couple
 * reward sets, and an exit countdown. ManualAssembleUI gives the player list its row prefab and
 * both reward containers a shared goods prefab. OnStart fills everything from the reward response
 * and greys out any reward set whose have flag is false. When the exit timer completes, or the
 * player presses exit, a map-exit request is sent and the window closes. OnStop detaches and stops
 * the timer.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoHideAndSeek;

public class HideAndSeekResultUI : ASteinUIBase
{
    private UILabel mTotalLabel;
    private ContainerWidget mContain;
    private ContainerWidget mAwardContain;
    private ContainerWidget mExAwardContain;
    private UILabel mExitLabel;
    /// <summary>
    /// OnStart creates the exit countdown timer once and reuses it if called again; OnStop releases
    /// it.
    /// </summary>
    SteinTimer mExitTimer;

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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Total":
                mTotalLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "AwardContain":
                mAwardContain = widget as ContainerWidget;
                break;
            case "ExAwardContain":
                mExAwardContain = widget as ContainerWidget;
                break;
            case "ExitTime":
                mExitLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        HideAndSeekRankResultPlayer player = SteinGeneralUtils.EnsureComponent<HideAndSeekRankResultPlayer>(Module.LoadGameObject("HideAndSeekResultPlayer"));
        mContain.SetPrefab(player);
        SimpleGoodsItem award = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("simple_goods_item"));
        mAwardContain.SetPrefab(award);
        mExAwardContain.SetPrefab(award);
    }

    public override void OnStart(object param = null)
    {
        C1897_HideAndSeekRewardRespMessage msg = param as C1897_HideAndSeekRewardRespMessage;
        mTotalLabel.text = msg.allSeekNum.ToString();
        // Each play entry becomes the content of one HideAndSeekRankResultPlayer row.
        mContain.SetContents(msg.play.ToArray());
        mContain.container.Reposition();

        List<ItemCell> cellsList = CommonTools.GetItemCell(msg.activityReward.reward);
        mAwardContain.SetContents(cellsList.ToArray());
        mAwardContain.container.Reposition();
        // Greying runs after SetContents so it reaches the cells just built. The cast holds
        // because the container's prefab is a SimpleGoodsItem.
        if (!msg.activityReward.have)
        {
            for (int i = 0; i < mAwardContain.container.Count; ++i)
            {
                SimpleGoodsItem item = mAwardContain.container.GetItem(i) as SimpleGoodsItem;
                item.SetGray();
            }
        }

        cellsList = CommonTools.GetItemCell(msg.coupleReward.reward);
        mExAwardContain.SetContents(cellsList.ToArray());
        mExAwardContain.container.Reposition();
        // The couple rewards follow the same rule using their own have flag.
        if (!msg.coupleReward.have)
        {
            for (int i = 0; i < mExAwardContain.container.Count; ++i)
            {
                SimpleGoodsItem item = mExAwardContain.container.GetItem(i) as SimpleGoodsItem;
                item.SetGray();
            }
        }

        // 退出倒计时
        if (mExitTimer == null)
        {
            // The handler is attached only when the timer is created, so a repeated OnStart
            // restarts the same timer without subscribing twice.
            mExitTimer = SteinTimer.GenerateCountDownTimer();
            mExitTimer.OnSteinTimerEvent += OnExitTimerInvoke;
        }
        mExitTimer.StartTimer(msg.leaveSeconds, 1);
        // The label shows the seconds followed by a localized suffix, set before the first timer
        // event arrives.
        mExitLabel.text = msg.leaveSeconds + ManualLangCommon.GetString(14014);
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
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        if (mExitTimer != null)
        {
            mExitTimer.OnSteinTimerEvent -= OnExitTimerInvoke;
            mExitTimer.StopTimer();
            mExitTimer = null;
        }
    }

    void OnExitTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        // LeftTime is clamped at zero and truncated to whole seconds, e.g. 4.6 shows as 4.
        int leftTime = mExitTimer.LeftTime >= 0 ? (int)mExitTimer.LeftTime : 0;
        switch (eventType)
        {
            case SteinTimerEvent.START:
                mExitLabel.text = leftTime + ManualLangCommon.GetString(14014);
                break;
            case SteinTimerEvent.COMPLETE:
                {
                    mExitLabel.text = leftTime + ManualLangCommon.GetString(14014);
                    // Completion exits exactly as the exit button does, with the same request and
                    // close.
                    OnClickExit();
                }
                break;
        }
    }

    public void OnClickExit()
    {
        // 离开房间
        ProtoMap.C0212_MapExitReqMessage msg212 = new ProtoMap.C0212_MapExitReqMessage();
        // The map exit request is sent under message id 212.
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(212);
        note.SetData(msg212);
        GameServerHelper.GetInstance().SendMessage(note);
        // The window closes right after sending, without waiting for the server's reply.
        SelfClose();
    }
}
