/*
 * End-of-match screen opened with a C1304_GuildTowerResultNotifyMessage. OnStart picks the win or
 * fail banner, fills the left panel and list from selfItem and the right ones from targetItem, and
 * hides the battle screen. OnOpenComplete starts a ten-second countdown. Its update events rewrite
 * the leave label, and its end event runs the same exit path as the leave button, which sends a
 * map-exit request and closes the screen. OnStop detaches and drops the timer, so the next open
 * builds a fresh one.
 */
using ProtoGuildTower;
using ProtoMap;
using Albenor.Commons.Network;
using UnityEngine;

public class UnionSoulResultUI : ASteinUIBase 
{
    private GameObject mWin;
    private GameObject mFail;
    private GameObject mVs;

    private ContainerWidget mLeftContain;
    private ContainerWidget mRightContain;

    private UILabel mLeaveLabel;
    private GameObject mLeft;
    private GameObject mRight;
    private SteinTimer mLeaveTimer;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
        case "LeftContain":
            mLeftContain = widget as ContainerWidget;
            // Each container loads its own copy of the row template and tags it with this module's
            // id before using it as the prefab.
            UnionSoulResultTemplate leftTemplate = Module.LoadGameObject("UnionSoulResultTemplate").EnsureComponent<UnionSoulResultTemplate>();
            leftTemplate._moduleId = Module.ModuleID;
            mLeftContain.SetPrefab(leftTemplate);
            break;
        case "RightContain":
            mRightContain = widget as ContainerWidget;
            UnionSoulResultTemplate rightTemplate =
                Module.LoadGameObject("UnionSoulResultTemplate").EnsureComponent<UnionSoulResultTemplate>();
            rightTemplate._moduleId = Module.ModuleID;
            mRightContain.SetPrefab(rightTemplate);
            break;
        case "LeaveLabel":
            mLeaveLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Win":
            mWin = widget.widgetGo;
            break;
        case "Fail":
            mFail = widget.widgetGo;
            break;
        case "Vs":
            mVs = widget.widgetGo;
            break;
        case "Left":
            mLeft = widget.widgetGo;
            break;
        case "Right":
            mRight = widget.widgetGo;
            break;
        }
        
    }

    protected override void ManualAssembleUI()
    {
 	     base.ManualAssembleUI();
    }

    public override string DefaultLayer{
        get { return "main"; }
    }

    public override string Displayer{
        get { return "Main"; }
    }
    public override void OnStart(object param)
    {
        C1304_GuildTowerResultNotifyMessage msg = param as C1304_GuildTowerResultNotifyMessage;
        // Only type 1 counts as a win; every other value, including 0, shows the fail banner. The
        // Vs marker is always hidden here.
        mWin.SetActive(msg.type == 1);
        mFail.SetActive(msg.type != 1);
        mVs.SetActive(false);
        Refresh(msg.selfItem,mLeft,mLeftContain);
        Refresh(msg.targetItem,mRight,mRightContain);

        // The battle screen is hidden through HideOrShowUI with false rather than closed.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineUnionSoul.MODULE_ID, XBModuleDefine.DefineUnionSoul.UI_BATTLE, false);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The timer is created and subscribed only when none exists. Because OnStop nulls it, a
        // later open builds a new one instead of adding the handler to the old one a second time.
        if (mLeaveTimer == null) {
            mLeaveTimer = SteinTimer.GenerateCountDownTimer();
            mLeaveTimer.OnSteinTimerEvent += HandleOnLeaveTimerEvent;
        }
        int count = 10;
        mLeaveTimer.StartTimer(count, 1);
        // The label is written here so it shows 10 before the first timer update arrives.
        mLeaveLabel.text = count + ManualLangCommon.GetString(14014);  
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param)
    {
        // Unsubscribing, stopping and nulling together let OnOpenComplete start cleanly the next
        // time the screen opens.
        if (mLeaveTimer != null) {
            mLeaveTimer.OnSteinTimerEvent -= HandleOnLeaveTimerEvent;
            mLeaveTimer.StopTimer();
            mLeaveTimer = null;
        }
    }

    /// <summary>
    /// Reached both from the leave button and from the countdown's end event.
    /// </summary>
    public void OnClickLeave()
    {
        C0212_MapExitReqMessage message = new C0212_MapExitReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(212);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose();
    }

    private void HandleOnLeaveTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        if (eventType == SteinTimerEvent.EVENT_UPDATE) {
            // LeftTime is truncated toward zero when cast to int; for example, 9.7 seconds left
            // shows as 9.
            int second = (int) mLeaveTimer.LeftTime;
            mLeaveLabel.text = second + ManualLangCommon.GetString(14014);
        } else if (eventType == SteinTimerEvent.EVENT_END) {
            OnClickLeave();
        }
    }
    /// <summary>
    /// The panel header is filled first. A null result or an empty items list then clears the rows;
    /// otherwise the rows are filled and repositioned. In every case the parent scroll view is
    /// snapped back to its start.
    /// </summary>
    private void Refresh(GuildTowerResultItem result, GameObject panel, ContainerWidget contain)
    {
        RefreshData(result, panel);
        if (result == null || result.items == null || result.items.Count <= 0) {
            contain.container.Clear();
        } else {
            contain.SetContents(result.items.ToArray());
            contain.container.Reposition();
        }
        
        // This expects the container's parent to carry a UIScrollView.
        UIScrollView scroll = contain.container.transform.parent.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
    }

    private void RefreshData(GuildTowerResultItem result, GameObject panel)
    {
        // A null result leaves the panel's previous text untouched, although Refresh still clears
        // that side's rows.
        if (result == null || panel == null) {
            return;
        }
        UILabel nameLabel = panel.transform.Find("Name").GetComponent<UILabel>();
        nameLabel.text = result.guildName;
        UILabel scoreLabel = panel.transform.Find("Score").GetComponent<UILabel>();
        scoreLabel.text = ManualLangCommon.GetString(27434, true) + result.score;
        UIProgressBar progressBar = panel.transform.Find("Hp").GetComponent<UIProgressBar>();
        // Multiplying by 1.0f makes this float division. For example, curHp 350 and maxHp 1000
        // give 0.35, whereas integer division would give 0.
        progressBar.value = result.npcItem.guardNpcItem.curHp*1.0f/result.npcItem.guardNpcItem.maxHp;
        UILabel hpLabel = progressBar.transform.Find("Value").GetComponent<UILabel>();
        hpLabel.text = string.Format("{0}/{1}", result.npcItem.guardNpcItem.curHp, result.npcItem.guardNpcItem.maxHp);

        UIProgressBar tower1 = panel.transform.Find("Tower1").GetComponent<UIProgressBar>();
        tower1.value = result.npcItem.upNpcItem.curHp*1.0f/result.npcItem.upNpcItem.maxHp;
        GameObject deadTower1 = tower1.transform.Find("Dead").gameObject;
        // A tower at 0 hp or below shows its Dead marker; its bar still shows the ratio.
        deadTower1.SetActive(result.npcItem.upNpcItem.curHp <= 0);

        UIProgressBar tower2 = panel.transform.Find("Tower2").GetComponent<UIProgressBar>();
        tower2.value = result.npcItem.downNpcItem.curHp*1.0f/result.npcItem.downNpcItem.maxHp;
        // deadTower1 is reused here for the Dead marker under Tower2.
        deadTower1 = tower2.transform.Find("Dead").gameObject;
        deadTower1.SetActive(result.npcItem.downNpcItem.curHp <= 0);
    }
}
