/*
 * Shows the four-team match result and leaves it after a countdown. OnStart keeps the result
 * message, hides the other UI and starts an exit timer at 10. OnOpenComplete fills the title,
 * own-rank sprite, reward tiles and one Team4ResultItem row per team from that message. The panel
 * closes either when the timer runs out or through OnClickClose, which first asks the server to
 * leave the map.
 */
using System.Collections.Generic;
using ProtoMap;
using ProtoMeleeFour;
using Albenor.Commons.Network;
using Albenor;
using UnityEngine;

/// <summary>
/// 芳华争锋结算面板
/// </summary>
public class Team4ResultUI : ASteinUIBase
{
    /// <summary>
    /// 我的排名
    /// </summary>
    private UISprite mMyRankIcon;
    /// <summary>
    /// 结果描述
    /// </summary>
    private UILabel mTitleLabel;
    /// <summary>
    /// 排名列表
    /// </summary>
    private ContainerWidget mContain;
    /// <summary>
    /// 奖励列表
    /// </summary>
    private ContainerWidget mAwardContain;
    /// <summary>
    /// 退出倒计时
    /// </summary>
    private UILabel mExitTimeLabel;
    /// <summary>
    /// 退出计时器
    /// </summary>
    private SteinTimer mExitTimer;

    /// <summary>
    /// 结算数据
    /// </summary>
    private C1528_MeleeResultNotifyMessage mMsg1528;

    public Team4ResultUI()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "MyRank":
                mMyRankIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ExitTime":
                mExitTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "AwardContain":
                mAwardContain = widget as ContainerWidget;
                break;
        }
    }

    /// <summary>
    /// Prefabs for team rows and reward tiles are set here, before OnOpenComplete fills either
    /// container.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // 结果描述
        Team4ResultItem item = SteinGeneralUtils.EnsureComponent<Team4ResultItem>(Module.LoadGameObject("Team4ResultTemplate"));
        mContain.SetPrefab(item);
        // 奖励物品
        BattleGoodsTemplate item2 = SteinGeneralUtils.EnsureComponent<BattleGoodsTemplate>(Module.LoadGameObject("GOODS_ITEM"));
        mAwardContain.SetPrefab(item2);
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

    public override void OnStart(object param = null)
    {
        CommonTools.ShowOrHideUI(false);
        // Hides the general UI and the 1v1 module's melee-four battle UI while the result is
        // shown.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE_MELEEFOUR, false);
        mMsg1528 = param as C1528_MeleeResultNotifyMessage;

        // The exit timer is created once per open; OnStop clears it, so a new one is made the next
        // time.
        if (mExitTimer == null)
        {
            mExitTimer = SteinTimer.GenerateCountDownTimer();
            mExitTimer.OnSteinTimerEvent += RefreshExit;
        }
        // 退出倒计时10秒
        mExitTimer.StartTimer(10, 1);
        // The label is set right away from LeftTime, so the countdown is visible before the first
        // tick.
        mExitTimeLabel.text = string.Format(ManualLangCommon.GetString((int)SkyLangType.ExitTime), (int)mExitTimer.LeftTime);
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // 结果描述
        mTitleLabel.text = mMsg1528.desc;
        // 结算排名
        mMyRankIcon.spriteName = "Rank" + mMsg1528.rank;
        // The sprite is chosen by name; for example, rank 2 uses "Rank2". MakePixelPerfect then
        // resizes the widget to that sprite's own size.
        mMyRankIcon.MakePixelPerfect();
        // 奖励物品
        List<ItemCell> items = CommonTools.GetItemCell(mMsg1528.goodsItem);
        // With no reward items, the award container is left as it is.
        if (items.Count > 0)
        {
            mAwardContain.SetContents(items.ToArray());
            mAwardContain.container.Reposition();
        }
        // 阵营列表
        mContain.SetContents(mMsg1528.meleeFourResultItems.ToArray());
        mContain.container.Reposition();
    }

    public override void OnStop(object param = null)
    {
        // Only the general UI is shown again here. The timer loses its handler and is stopped
        // before being dropped.
        CommonTools.ShowOrHideUI(true);
        if (mExitTimer != null)
        {
            mExitTimer.OnSteinTimerEvent -= RefreshExit;
            mExitTimer.StopTimer();
            mExitTimer = null;
        }
    }

    public void OnClickClose()
    {
        // The map-exit request is sent only from this button; a timeout closes the panel through
        // RefreshExit without sending it.
        C0212_MapExitReqMessage msg = new C0212_MapExitReqMessage();
        Notification ntf = GameServerHelper.GetInstance().GetMessage(212);
        ntf.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);

        SelfClose();
    }

    private void RefreshExit(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.SteinTimerEvent_Tick:
                mExitTimeLabel.text = string.Format(ManualLangCommon.GetString((int)SkyLangType.ExitTime), (int)mExitTimer.LeftTime);
                break;
            // TimePast closes the panel when the exit countdown ends, while ticks refresh the
            // remaining whole count.
            case SteinTimerEvent.SteinTimerEvent_TimePast:
                SelfClose();
                break;
        }
    }
}
