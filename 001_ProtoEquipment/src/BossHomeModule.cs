/*
 * Builds the boss home activity screens. The module registers four screens by slot index and
 * forwards operation 100, a buy-times response, to the main screen at slot 0. The buy dialog shows
 * the token cost from the panel response, sends a buy request on confirm and closes without
 * waiting. The rewards screen fills a container with BossHomeRewardItem rows, and each row fills
 * its own grid with BossHomeGoodsItemItem cells. The result screen shows win or fail, then counts
 * down five seconds before sending the map exit request itself. Every class binds its widget
 * fields by GameObject name in OnPostWidgetAssemble, and the later calls that read those fields
 * depend on that binding having run.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// Confirmation dialog for buying extra fight times, opened with the panel response message as its
/// param.
/// </summary>
public class BossHomeFightTimeBuyUI:ASteinUIBase
{
    GameObject mConfirmBtn;
    GameObject mCancleBtn;
    UIIcon mIcon;
    UILabel mNum;
    public override void OnStart(object param = null)
    {
        // The cost shown is the icon for tokenItem.type and the raw num as text; mIcon and mNum
        // are bound in OnPostWidgetAssemble, so widget assembly has to run before OnStart.
        ProtoActivity.C0580_ActivityHomeBossPanelRespMessage msg = param as ProtoActivity.C0580_ActivityHomeBossPanelRespMessage;
        mIcon.IconID = CommonTools.GetTokenTypeIcon(msg.timesItem.tokenItem.type);
        mNum.text = msg.timesItem.tokenItem.num.ToString();
    }
    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name and the two buttons get their click handlers
        // here; any name not listed, apart from content, is logged as an error.
        switch (widget.widgetGo.name)
        {
            case "positive_btn":
                mConfirmBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnConfirmClick;
                break;
            case "negtive_btn":
                mCancleBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCancleClick;
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "content":
                break;

            default:
                Debug.LogError(widget.widgetGo.name + " not inited!!!");
                break;
        }
        
    }

    public override void OnStop(object param = null)
    {

    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    void OnCancleClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// Sends an empty buy-times request and closes at once; the updated count comes back through
    /// the module's operation 100, which passes a buy-times response to BossHomeUI.
    /// </summary>
    void OnConfirmClick(GameObject pObj)
    {
        //send msg
        ProtoActivity.C0582_ActivityBuyTimesReqMessage msg = new ProtoActivity.C0582_ActivityBuyTimesReqMessage();
        Notification protoMsg = GameServerHelper.GetInstance().GetMessage(582);
        protoMsg.SetData<ProtoActivity.C0582_ActivityBuyTimesReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(protoMsg);
        SelfClose();
    }

}
/// <summary>
/// Reward cell for one ItemCell; CommonTools drives the icon, quality frame, level, effect and chip
/// flag from the cell's data.
/// </summary>
public class BossHomeGoodsItemItem : ASUIItemBase
{
    /// <summary>
    /// 物品数量标签
    /// </summary>
    UILabel numLabel;
    /// <summary>
    /// 物品外部圈
    /// </summary>
    UISprite qualityFrame;
    /// <summary>
    /// 物品图标
    /// </summary>
    UIIcon icon;
    /// <summary>
    /// 点击按钮
    /// </summary>
    public UIButton mClick;
    /// <summary>
    /// 等级标签
    /// </summary>
    UILabel levelLabel;

    GameObject mEffect;

    private UISprite mChip;
    private ItemCell mCell;

    //奖励评价 <物品名 物品质量>
    private static Dictionary<string, int> evaluteDic;
    /// <summary>
    /// Fields are bound by widget name, and unknown names are ignored here; the casts expect frame,
    /// num, level and tips_btn to be the matching SUI widget types.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "icon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num":
                numLabel = (widget as SUILableWidget).lable;
                break;
            case "level":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "tips_btn":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }

    }

	#region implemented abstract members of ASUIItemBase
	public override void SetContentImpl (object content)
	{
        // The cell is kept for OnShowTips. The GameObject is then toggled off and on, which makes
        // Unity run OnDisable and OnEnable on its components before the new content is applied.
        mCell = content as ItemCell;

        //reset
        gameObject.SetActive(false);
        gameObject.SetActive(true);

        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of one is left blank so that only stacks show a number: count 1 gives an empty
        // label and count 5 gives "5".
        numLabel.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip,mCell);

	}
	#endregion

    /// <summary>
    /// Opens tips for the cell last passed to SetContentImpl.
    /// </summary>
    public void OnShowTips()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

}
/// <summary>
/// Module that registers the boss home screens and routes server-driven commands to them.
/// </summary>
public class BossHomeModule : ASteinModuleBase
{
    public override int ModuleID { get { return XBModuleDefine.DefineBossHome.MODULE_ID; } }
    public override string ModuleName { get { return "BossHome"; } }
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Slot 0 is where RegistUIs puts BossHomeUI. If that screen is not open, the cast gives
        // null and the command is dropped.
        BossHomeUI ui = GetOpennedUi(0) as BossHomeUI;

        // Only operation 100 is handled, passing a buy-times response to the main screen so it can
        // refresh its fight time count; other codes have no effect.
        switch (operation)
        {
            case 100:
                if (ui != null)
                {
                    ui.RefreshFightTime(param as ProtoActivity.C0582_ActivityBuyTimesRespMessage);
                }
                break;
        }
    }

    /// <summary>
    /// The first argument is the slot index. ProcessCustomCommand's GetOpennedUi(0) relies on
    /// BossHomeUI staying at 0.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "BossHomeUI", typeof(BossHomeUI), false));
        RegistUI(new UIRegisttryData(1, "RewardView", typeof(BossHomeRewardsUI), false));
        RegistUI(new UIRegisttryData(2, "BossHomeResultUI", typeof(BossHomeResultUI), false));
        RegistUI(new UIRegisttryData(3, "BossFightTimeConfirm", typeof(BossHomeFightTimeBuyUI), false));
    }
}
/// <summary>
/// Ranking row showing role name, rank and a time formatted from timeMs by ConvertToHMS9.
/// </summary>
public class BossHomeRankItem : ASUIItemBase
{
    UILabel mName;
    UISprite mRankSpr;
    UILabel mValue;
    UILabel mRank;

    ProtoActivity.BossHomeRankItem mRankItem;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankSpr":
                mRankSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Value":
                mValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Rank":
                mRank = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// Null content leaves the row as it was. Ranks 1 to 3 swap the numeric label for a
    /// pixel-perfect rank sprite: indexId 2 shows the sprite from GetIconByRank(2) and hides the
    /// label, while indexId 7 hides the sprite and shows "7". Both branches set both objects, so a
    /// row given a different rank does not keep the previous state.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null) return;
        mRankItem = content as ProtoActivity.BossHomeRankItem;
        mName.text = mRankItem.roleName;
        mRank.text = mRankItem.indexId.ToString();
        mValue.text = CommonTools.ConvertToHMS9(mRankItem.timeMs);
        if (mRankItem.indexId <= 3)
        {
            mRankSpr.gameObject.SetActive(true);
            mRank.gameObject.SetActive(false);
            mRankSpr.spriteName = CommonTools.GetIconByRank(mRankItem.indexId);
            mRankSpr.MakePixelPerfect();
        }
        else
        {
            mRankSpr.gameObject.SetActive(false);
            mRank.gameObject.SetActive(true);
        }
    }
}
/// <summary>
/// Full-screen result panel for a finished boss home run. It shows win or fail and the pass time,
/// then leaves the map on its own after a countdown.
/// </summary>
public class BossHomeResultUI : ASteinUIBase
{
    UILabel mContinueLabel;
    GameObject mLeaveBtnGo;
    UILabel mTimeLabel;
    GameObject mWinObj;
    GameObject mFailObj;
    ParticleEffectProxy mWinEffect;
    GameObject m_victory_sprite;
    ProtoActivity.C0584_ActivityBossHomeFinishRespMessage mResultMsg;
    SteinTimer quitInstanceTimer;
    const float QUIT_WATI_TIME = 5f;

    #region implemented abstract members of ASteinUIBase
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "FightTime":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "continueTip":
                this.mContinueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveBtn":
                mLeaveBtnGo = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCliclLeaveBtn;
                break;
            case "win":
                mWinObj = widget.widgetGo;
                break;
            case "victory_sprite":
                m_victory_sprite = widget.widgetGo;
                break;
            case "fail":
                mFailObj = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Manual leave sends the same map exit request as SendQuitInstanceMsg, then closes the panel.
    /// </summary>
    void OnCliclLeaveBtn(GameObject go)
    {
        ProtoMap.C0212_MapExitReqMessage protoMsg = new ProtoMap.C0212_MapExitReqMessage();
        Notification msg = GameServerHelper.GetInstance().GetMessage(212);
        msg.SetData<ProtoMap.C0212_MapExitReqMessage>(protoMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
        SelfClose();
    }

    /// <summary>
    /// Win animation in two stages. The TweenScale on the victory sprite is enabled and rewound so
    /// it replays from its start, and 0.6 seconds later PlayWinEffect2 adds the particle effect.
    /// Invoke finds that method by its name string, so renaming PlayWinEffect2 breaks the second
    /// stage.
    /// </summary>
    void PlayWinEffect()
    {
        TweenScale scale = m_victory_sprite.GetComponent<TweenScale>();
        scale.enabled = true;
        scale.ResetToBeginning();
        Invoke("PlayWinEffect2", 0.6f);
    }

    /// <summary>
    /// The particle proxy is created once on the victory sprite and reused on later wins, with
    /// panel attachment and scale set again before each play.
    /// </summary>
    void PlayWinEffect2()
    {
        if (mWinEffect == null)
            mWinEffect = new ParticleEffectProxy(m_victory_sprite);
        mWinEffect.SetAttachToPanel(true);
        mWinEffect.SetScale(360);
        mWinEffect.Play(23331.ToString(), false);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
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
    /// The pass time is written only when passTimeMs is positive, so zero leaves the label's
    /// existing text. A result of 1 counts as a win and starts the win animation; any other value
    /// shows the fail object. Both objects are set every time, so exactly one of them is shown.
    /// </summary>
    public override void OnStart(object param)
    {
        mResultMsg = param as ProtoActivity.C0584_ActivityBossHomeFinishRespMessage;
        if (mResultMsg.passTimeMs > 0)
        {
            mTimeLabel.text = string.Format(ManualLangCommon.GetString(1001134), CommonTools.ConvertToHMS9(mResultMsg.passTimeMs));
        }
        if (mResultMsg.result == 1)
        {
            mWinObj.SetActive(true);
            mFailObj.SetActive(false);
            PlayWinEffect();
        }
        else
        {
            mFailObj.SetActive(true);
            mWinObj.SetActive(false);
        }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// The timer and its handler are created and subscribed once per timer instance, then restarted
    /// for QUIT_WATI_TIME seconds on every open. OnStop unsubscribes, stops and discards the timer,
    /// so the next open builds a new one.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (quitInstanceTimer == null)
        {
            quitInstanceTimer = SteinTimer.GenerateCountDownTimer();
            quitInstanceTimer.OnSteinTimerEvent += HandleOnQuitInstanceTimerEvent;
        }
        quitInstanceTimer.StartTimer(QUIT_WATI_TIME, 0);
    }

    public override void OnStop(object param)
    {
        if (quitInstanceTimer != null)
        {
            quitInstanceTimer.OnSteinTimerEvent -= HandleOnQuitInstanceTimerEvent;
            quitInstanceTimer.StopTimer();
        }
        quitInstanceTimer = null;
    }

    /// <summary>
    /// Tick events rewrite the continue label with the timer's remaining time. The finish event
    /// sends the exit request and closes, the same as pressing leave.
    /// </summary>
    void HandleOnQuitInstanceTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TIMER_WHENFINISH)
        {
            SendQuitInstanceMsg();
        }
        if (eventType == SteinTimerEvent.TIMER_TICK)
        {
            mContinueLabel.text = CommonTools.Yellow + StringUtils.GetTimeStr(quitInstanceTimer.LeftTime, false, false, false, true) + ManualLangCommon.GetString(29006);
        }
    }

    public void SendQuitInstanceMsg()
    {
        ProtoMap.C0212_MapExitReqMessage protoMsg = new ProtoMap.C0212_MapExitReqMessage();
        Notification msg = GameServerHelper.GetInstance().GetMessage(212);
        msg.SetData<ProtoMap.C0212_MapExitReqMessage>(protoMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
        SelfClose();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    #endregion
}
/// <summary>
/// Reward row for one rank bracket: it shows indexName and fills a nested grid with goods cells.
/// </summary>
public class BossHomeRewardItem : ASUIItemBase
{
    UILabel mRank;
    ContainerWidget mRewardGrid;

    ProtoActivity.BossHomeRewardItem mRewardItem;

    #region implemented abstract members of ASUIItemBase
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Rank":
                mRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mRewardGrid = widget as ContainerWidget;
                // The RewardGoods object is loaded through OwnerModule, and the
                // BossHomeGoodsItemItem returned for it becomes the grid's prefab, so each grid
                // cell is driven by that class.
                var bar = SteinGeneralUtils.EnsureComponent<BossHomeGoodsItemItem>(OwnerModule.LoadGameObject("RewardGoods"));
                mRewardGrid.SetPrefab(bar);
                break;
        }


    }

    /// <summary>
    /// Clears and repositions the nested grid when the row is removed, so no goods cells remain.
    /// </summary>
    public override void OnRemove()
    {
        base.OnRemove();
        mRewardGrid.container.Clear();
        mRewardGrid.container.Reposition();
    }

    /// <summary>
    /// The grid is cleared before SetContents so a row given new content does not keep cells from
    /// an earlier bracket. rewardList goes through CommonTools.GetItemCell to build the cell data.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null) return;
        mRewardItem = content as ProtoActivity.BossHomeRewardItem;
        mRank.text = mRewardItem.indexName;
        mRewardGrid.container.Clear();
        mRewardGrid.SetContents(CommonTools.GetItemCell(mRewardItem.rewardList, true).ToArray(), -1);
    }
    #endregion
}
/// <summary>
/// Full-screen reward list. OnStart stores the reward response and OnOpenComplete fills the grid
/// from its rewardList, so the message has to be set before the open completes.
/// </summary>
public class BossHomeRewardsUI : ASteinUIBase
{
    ContainerWidget mRewardsGrid;
    GameObject mCloseBtn;

    ProtoActivity.C0581_ActivityHomeBossRewardRespMessage mRewardsMsg;

    #region implemented abstract members of ASUIBase
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankContain":
                mRewardsGrid = widget as ContainerWidget;
                // The row prefab gets this module's ID in _moduleId, and each row then loads its
                // own goods prefab through OwnerModule.
                var bar = SteinGeneralUtils.EnsureComponent<BossHomeRewardItem>(Module.LoadGameObject("RewardItem"));
                bar._moduleId = Module.ModuleID;
                mRewardsGrid.SetPrefab(bar);
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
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

    void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    public override void OnStart(object param)
    {
        mRewardsMsg = param as ProtoActivity.C0581_ActivityHomeBossRewardRespMessage;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mRewardsGrid.container.Clear();
        mRewardsGrid.SetContents(mRewardsMsg.rewardList.ToArray(), -1);
    }

    /// <summary>
    /// The grid is emptied on close and refilled on the next open, so rows do not pile up across
    /// openings.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mRewardsGrid.container.Clear();
    }

    public override void OnStop(object param)
    {
    }
    #endregion
}
