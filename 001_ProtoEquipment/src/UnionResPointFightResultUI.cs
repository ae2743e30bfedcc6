/*
 * Result screens for a guild altar fight, built from server result messages.
 * UnionResPointFightResultUI takes a C1845 message in OnStart. It fills the header labels and
 * loads two row templates into two containers, one for roleItems and one for guildItems, and the
 * switch button toggles which list panel is visible. UnionResPointFightResultUI2 does the same for
 * a C1846 message, with a single list and a win flag. Both screens start a 10-second countdown in
 * OnOpenComplete; each tick updates a label, and when it ends they send a map-exit request
 * (message 212) and close. OnStop unsubscribes and drops the timer so the next open builds a fresh
 * one.
 */
using System;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// One row of the guild list in the C1845 result screen, filled from a GuildAltarGuildResultItem.
/// </summary>
public class UnionResPointFightResultUnionTemplate : ASUIItemBase
{
    private UISprite mRankIcon;

    private UILabel mRankLabel;

    private UILabel mNameLabel;

    private UILabel mUnionLabel;

    private UILabel mKillLabel;

    private UILabel mDamageLabel;

    /// <summary>
    /// Child widgets are matched by GameObject name, and names not listed are ignored. A child that
    /// is absent leaves its field null, and SetContentImpl would then throw when it writes to that
    /// field.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankIcon":
                this.mRankIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Rank":
                this.mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Union":
                this.mUnionLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Kill":
                this.mKillLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Damage":
                this.mDamageLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The cast uses `as`, so content of any other type gives null and the first read of msg
        // throws.
        ProtoGuildAltar.GuildAltarGuildResultItem msg = content as ProtoGuildAltar.GuildAltarGuildResultItem;
        // id is used as a zero-based row index. Ids 0, 1 and 2 show the rank icon for ranks 1 to 3
        // and blank the number label, while id 5 hides the icon and shows "6".
        if (this.id <= 2)
        {
            this.mRankIcon.gameObject.SetActive(true);
            this.mRankIcon.spriteName = CommonTools.GetIconByRank(this.id + 1);
            this.mRankLabel.text = string.Empty;
        }
        else
        {
            this.mRankIcon.gameObject.SetActive(false);
            this.mRankLabel.text = (this.id + 1).ToString();
        }

        this.mNameLabel.text = msg.guildName;
        // This row has no union text, so the label is always cleared.
        this.mUnionLabel.text = string.Empty;
        this.mKillLabel.text = msg.killNum.ToString();
        this.mDamageLabel.text = msg.damage.ToString();
    }
}

/// <summary>
/// Result screen for message C1845, with two switchable lists and an auto-leave countdown.
/// </summary>
public class UnionResPointFightResultUI : ASteinUIBase
{
    private ContainerWidget mContain;

    private ContainerWidget mContain2;

    private UILabel mGateLabel;

    private UILabel mUnionLabel;

    private UILabel mTipsLabel;

    private UILabel mLeaveLabel;

    private UILabel mSwitchLabel;

    private GameObject mListPanel;

    private GameObject mListPanel2;

    /// <summary>
    /// Kept from OnStart. Nothing else in this class reads it afterward.
    /// </summary>
    private ProtoGuildAltar.C1845_GuildAltarResultNotifyMessage mMsg1845;

    /// <summary>
    /// Created lazily in OnOpenComplete and released in OnStop.
    /// </summary>
    private SteinTimer mLeaveTimer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                this.mContain = widget as ContainerWidget;
                // The row template is loaded by name, tagged with this module's id and then handed
                // to the container as its row prefab.
                UnionResPointFightResultTemplate resultTemp1 = this.Module.LoadGameObject("UnionResPointFightResultTemplate").EnsureComponent<UnionResPointFightResultTemplate>();
                resultTemp1._moduleId = this.Module.ModuleID;
                this.mContain.SetPrefab(resultTemp1);
                break;
            case "Contain2":
                this.mContain2 = widget as ContainerWidget;
                UnionResPointFightResultUnionTemplate resultTemp2 = this.Module.LoadGameObject("UnionResPointFightResultUnionTemplate").EnsureComponent<UnionResPointFightResultUnionTemplate>();
                resultTemp2._moduleId = this.Module.ModuleID;
                this.mContain2.SetPrefab(resultTemp2);
                break;
            case "Gate":
                this.mGateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Union":
                this.mUnionLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tips":
                this.mTipsLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveTime":
                this.mLeaveLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SwitchBtn":
                // The label sits on a child named "Label". If that child is missing, Find returns
                // null and GetComponent throws.
                this.mSwitchLabel = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "ListPanel":
                this.mListPanel = widget.widgetGo;
                break;
            case "ListPanel2":
                this.mListPanel2 = widget.widgetGo;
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

    /// <summary>
    /// The fight UI of DefineUnionResPointFight (index 1) is hidden first. param must be a C1845
    /// message, or the read of name throws.
    /// </summary>
    public override void OnStart(object param)
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 1, false);
        this.mMsg1845 = param as ProtoGuildAltar.C1845_GuildAltarResultNotifyMessage;

        this.mGateLabel.text = this.mMsg1845.name;

        // The union label and the tips text are exclusive. With no guild name, the union label is
        // hidden and tips is shown; otherwise the name is shown and tips is blanked.
        if (string.IsNullOrEmpty(this.mMsg1845.guildName))
        {
            this.mUnionLabel.gameObject.SetActive(false);
            this.mTipsLabel.text = this.mMsg1845.tips;
        }
        else
        {
            this.mUnionLabel.gameObject.SetActive(true);
            this.mUnionLabel.text = this.mMsg1845.guildName;
            this.mTipsLabel.text = string.Empty;
        }

        // The label starts as string 27422 to match the visible first panel. OnClickSwitch reads
        // this text back as its state.
        this.mSwitchLabel.text = ManualLangCommon.GetString(27422);
        this.mContain.SetContents(this.mMsg1845.roleItems.ToArray());
        this.mContain.container.Reposition();
        // The scroll view is the container's parent. SetDragAmount(0, 0) scrolls it back to the
        // start after the rows are replaced.
        UIScrollView scroll = this.mContain.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);

        this.mContain2.SetContents(this.mMsg1845.guildItems.ToArray());
        this.mContain2.container.Reposition();
        scroll = this.mContain2.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);

        // The first list is visible on open, in agreement with the 27422 label set above.
        this.mListPanel.SetActive(true);
        this.mListPanel2.SetActive(false);
    }

    public override void OnOpenBegin()
    {
        
    }

    /// <summary>
    /// The label stays blank until the first timer update.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        this.mLeaveLabel.text = string.Empty;
        // The timer is created and subscribed only once, so opening again without an OnStop
        // between does not add a second handler.
        if (this.mLeaveTimer == null)
        {
            this.mLeaveTimer = SteinTimer.GenerateCountDownTimer();
            this.mLeaveTimer.OnSteinTimerEvent += this.HandleOnLeaveTimerEvent;
        }
        // The countdown starts from 10 each time the screen finishes opening.
        this.mLeaveTimer.StartTimer(10, 1);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// Unsubscribing, stopping and nulling the timer ensures that the next OnOpenComplete creates
    /// and subscribes a new one.
    /// </summary>
    public override void OnStop(object param)
    {
        if (this.mLeaveTimer != null)
        {
            this.mLeaveTimer.OnSteinTimerEvent -= this.HandleOnLeaveTimerEvent;
            this.mLeaveTimer.StopTimer();
            this.mLeaveTimer = null;
        }
    }

    /// <summary>
    /// The label text is the state. It starts as 27422 with panel 1 shown. A click sees it is not
    /// 27423, so it sets 27423 and shows panel 2. The next click matches 27423 and switches back.
    /// </summary>
    public void OnClickSwitch()
    {
        if (this.mSwitchLabel.text.Equals(ManualLangCommon.GetString(27423)))
        {
            this.mSwitchLabel.text = ManualLangCommon.GetString(27422);
            this.mListPanel.SetActive(true);
            this.mListPanel2.SetActive(false);
        }
        else
        {
            this.mSwitchLabel.text = ManualLangCommon.GetString(27423);
            this.mListPanel.SetActive(false);
            this.mListPanel2.SetActive(true);
        }
    }

    /// <summary>
    /// Sends an empty C0212 map-exit request as message 212 and then closes this screen. Both the
    /// Leave button and the end of the countdown use this method.
    /// </summary>
    public void OnClickLeave()
    {
        ProtoMap.C0212_MapExitReqMessage msg = new ProtoMap.C0212_MapExitReqMessage();
        Notification n = GameServerHelper.GetInstance().GetMessage(212);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
        this.SelfClose(null);
    }

    /// <summary>
    /// On update, LeftTime is truncated to an int, so 7.8 shows as "7" followed by string 14014. On
    /// finish, the screen leaves the map. Any other event is ignored.
    /// </summary>
    private void HandleOnLeaveTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.ST_UPDATE)
        {
            int value = (int)this.mLeaveTimer.LeftTime;
            this.mLeaveLabel.text = value + ManualLangCommon.GetString(14014);
        }
        else if (eventType == SteinTimerEvent.ST_FINISH)
        {
            this.OnClickLeave();
        }
    }
}

/// <summary>
/// Row of the C1846 result list, filled from a GuildAltarRankItem's name and value.
/// </summary>
public class UnionResPointFightResultTemplate2 : ASUIItemBase
{
    private UISprite mRankIcon;

    private UILabel mRankLabel;

    private UILabel mUnionLabel;

    private UILabel mDamageLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankIcon":
                this.mRankIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Rank":
                this.mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Union":
                this.mUnionLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Damage":
                this.mDamageLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        ProtoGuildAltar.GuildAltarRankItem msg = content as ProtoGuildAltar.GuildAltarRankItem;
        // Same rank rule as the guild row: ids 0 to 2 show an icon, and later rows show id + 1.
        if (this.id <= 2)
        {
            this.mRankIcon.gameObject.SetActive(true);
            this.mRankIcon.spriteName = CommonTools.GetIconByRank(this.id + 1);
            this.mRankLabel.text = string.Empty;
        }
        else
        {
            this.mRankIcon.gameObject.SetActive(false);
            this.mRankLabel.text = (this.id + 1).ToString();
        }

        this.mUnionLabel.text = msg.name;
        this.mDamageLabel.text = msg.value.ToString();
    }
}

/// <summary>
/// Daily result screen for message C1846, with one ranked list, a win flag and the same auto-leave
/// countdown.
/// </summary>
public class UnionResPointFightResultUI2 : ASteinUIBase
{
    private ContainerWidget mContain;

    private UILabel mGateLabel;

    private UILabel mBossLabel;

    private UILabel mLeaveLabel;

    private GameObject mWinFlag;

    private ProtoGuildAltar.C1846_GuildAltarDayResultNotifyMessage mMsg1846;

    private SteinTimer mLeaveTimer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                this.mContain = widget as ContainerWidget;
                UnionResPointFightResultTemplate2 resultTemp2 = this.Module.LoadGameObject("UnionResPointFightResultTemplate2").EnsureComponent<UnionResPointFightResultTemplate2>();
                resultTemp2._moduleId = this.Module.ModuleID;
                this.mContain.SetPrefab(resultTemp2);
                break;
            case "Gate":
                this.mGateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Boss":
                this.mBossLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Flag":
                this.mWinFlag = widget.widgetGo;
                break;
            case "LeaveTime":
                this.mLeaveLabel = widget.widgetGo.GetComponent<UILabel>();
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

    /// <summary>
    /// The fight UI is hidden as in the other result screen. param must be a C1846 message, or the
    /// read of name throws.
    /// </summary>
    public override void OnStart(object param)
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineUnionResPointFight.MODULE_ID, 1, false);
        this.mMsg1846 = param as ProtoGuildAltar.C1846_GuildAltarDayResultNotifyMessage;

        this.mGateLabel.text = this.mMsg1846.name;

        // The flag is shown only when the message reports a win.
        this.mWinFlag.SetActive(this.mMsg1846.win);

        // A null or empty npcName leaves the boss label blank.
        if (string.IsNullOrEmpty(this.mMsg1846.npcName))
        {
            this.mBossLabel.text = string.Empty;
        }
        else
        {
            this.mBossLabel.text = this.mMsg1846.npcName;
        }

        // The rows are filled from items, and the scroll view is then reset to its start.
        this.mContain.SetContents(this.mMsg1846.items.ToArray());
        this.mContain.container.Reposition();
        UIScrollView scroll = this.mContain.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
    }

    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// Unlike the C1845 screen, the label is filled at once so the first second is not blank.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (this.mLeaveTimer == null)
        {
            this.mLeaveTimer = SteinTimer.GenerateCountDownTimer();
            this.mLeaveTimer.OnSteinTimerEvent += this.HandleOnLeaveTimerEvent;
        }

        // One value drives both the timer and the initial label, so the two agree.
        int second = 10;
        this.mLeaveTimer.StartTimer(second, 1);
        this.mLeaveLabel.text = second + ManualLangCommon.GetString(14014);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param)
    {
        if (this.mLeaveTimer != null)
        {
            this.mLeaveTimer.OnSteinTimerEvent -= this.HandleOnLeaveTimerEvent;
            this.mLeaveTimer.StopTimer();
            this.mLeaveTimer = null;
        }
    }

    /// <summary>
    /// Sends the empty map-exit request (message 212) and closes. The countdown finish calls it as
    /// well.
    /// </summary>
    public void OnClickLeave()
    {
        ProtoMap.C0212_MapExitReqMessage msg = new ProtoMap.C0212_MapExitReqMessage();
        Notification n = GameServerHelper.GetInstance().GetMessage(212);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
        this.SelfClose(null);
    }

    /// <summary>
    /// Update shows the truncated seconds left with string 14014. Finish calls OnClickLeave.
    /// </summary>
    private void HandleOnLeaveTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.ST_UPDATE)
        {
            int value = (int)this.mLeaveTimer.LeftTime;
            this.mLeaveLabel.text = value + ManualLangCommon.GetString(14014);
        }
        else if (eventType == SteinTimerEvent.ST_FINISH)
        {
            this.OnClickLeave();
        }
    }
}
