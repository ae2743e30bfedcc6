/*
 * Shows the detail panel for one instance, built from either a daily-instance response (C0617) or
 * a team-instance response (C0621) passed to OnStart. OnPostWidgetAssemble caches widgets by
 * game-object name. OnOpenComplete then picks which InstanceItem to show, and Refresh fills
 * labels, rewards and buttons for it. Which message arrived decides the enter-button text and what
 * OnClickEnter sends: an entry, apply or apply-cancel request. For team instances a repeating
 * timer redraws the enter label each second to count up matching time, and ChangeMatchState starts
 * or stops that timer.
 */
using System;
using System.Collections.Generic;
using ProtoInstance;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoApply;
using ProtoTeam;

public class CopyDetailUI : ASteinUIBase
{
    private UILabel mNameLabel;                 //副本名
    private UIIcon mIcon;                       //副本icon
    private GameObject mDifficultPanel;         //难度切换面板
    /// <summary>
    /// Filled in assembly order from the widgets named "0", "1" and "2". OnOpenComplete pairs index
    /// i of this list with index i of mInstanceList, so the order in which widgets assemble decides
    /// which toggle shows which item.
    /// </summary>
    private List<UIToggle> mDifficultToggles;   //难度切换
    private UILabel mCountLabel;                //次数
    private UILabel mLevelLabel;                //等级
    private UILabel mPersonLabel;               //最低组队人数
    private UILabel mTimeLabel;                 //时间
    private UITable mBtnTable;                  //按钮面板
    private GameObject mEnterBtn;               //进入按钮
    private UILabel mEnterLabel;                //进入按钮文字
    private GameObject mResetBtn;               //重置按钮
    private GameObject mSweepBtn;               //扫荡按钮
    private GameObject mShopBtn;                //商店跳转按钮
    private GameObject mMatchBtn;               //匹配按钮
    private UILabel mMatchLabel;                //匹配按钮文字
    private ContainerWidget mContain;           //奖励容器
    /// <summary>
    /// OnStart sets at most one of these two. A null mMsg0617 is the test used throughout for a
    /// team-instance view.
    /// </summary>
    private C0617_InstanceDailyRespMessage mMsg0617;
    private C0621_InstanceTeamRespMessage mMsg0621;
    private List<InstanceItem> mInstanceList;
    /// <summary>
    /// The item currently displayed. Refresh sets it, and the enter logic and SetButtonLabel read
    /// it.
    /// </summary>
    private InstanceItem mInstance;
    /// <summary>
    /// A realtimeSinceStartup value taken as the moment matching began. SetButtonLabel subtracts it
    /// from the current time to get elapsed seconds.
    /// </summary>
    private float mCurTeamTimerTick;
    private SteinTimer mMatchTimer;
    /// <summary>
    /// The instanceId carried by the opening message. OnOpenComplete preselects the list entry with
    /// this id.
    /// </summary>
    private int mDefaultInstanceID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by game-object name. A name with no case is ignored, so renaming a
        // prefab child leaves the matching field null.
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Difficult":
                mDifficultPanel = widget.widgetGo;
                break;
            // All three difficulty toggles share one list. OnOpenComplete indexes entries 0 to 2
            // whenever more than one instance is listed, so the list needs three entries by then.
            case "0":
            case "1":
            case "2":
                UIToggle toggle = widget.widgetGo.GetComponent<UIToggle>();
                if (mDifficultToggles == null)
                {
                    mDifficultToggles = new List<UIToggle>();
                }
                mDifficultToggles.Add(toggle);
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Person":
                mPersonLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Times":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BtnTable":
                mBtnTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "EnterBtn":
                mEnterBtn = widget.widgetGo;
                // The text lives on a child named entry_btn_label. SetButtonLabel writes both the
                // enter text and the matching time here.
                mEnterLabel = mEnterBtn.transform.Find("entry_btn_label").GetComponent<UILabel>();
                break;
            case "ResetBtn":
                mResetBtn = widget.widgetGo;
                break;
            case "SweepBtn":
                mSweepBtn = widget.widgetGo;
                break;
            case "ShopBtn":
                mShopBtn = widget.widgetGo;
                break;
            case "MatchBtn":
                mMatchBtn = widget.widgetGo;
                mMatchLabel = mMatchBtn.transform.Find("label").GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Reward cells in mContain are built from this prefab. It must be set before Refresh calls
        // SetContents.
        ASUIItemBase prefab = Module.LoadGameObject("simple_goods_item").EnsureComponent<SimpleGoodsItem>();
        mContain.SetPrefab(prefab);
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
        // The timer is created once per start. OnStop discards it, so the next OnStart builds a
        // new one. It is stopped right away so it only ticks once a match is known.
        if (mMatchTimer == null)
        {
            mMatchTimer = SteinTimer.GenerateInfinitIntervalTimer();
            mMatchTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            mMatchTimer.StopTimer();
        }
        mMsg0617 = param as C0617_InstanceDailyRespMessage;
        if (mMsg0617 == null)
        {
            mMsg0621 = param as C0621_InstanceTeamRespMessage;
            // matchTimes is treated as seconds already spent matching, and the start tick is
            // backdated by it. For example, realtime 500 and matchTimes 30 give a tick of 470, and
            // SetButtonLabel's RoundToInt(500 + 0.99 - 470) then shows 31.
            if (mMsg0621.matchTimes > 0)
            {
                mCurTeamTimerTick = Time.realtimeSinceStartup - mMsg0621.matchTimes;
                mMatchTimer.StartTimer(mCurTeamTimerTick, 1.0f);
            }
            else
            {
                mMatchTimer.StopTimer();
            }
        }
        else
        {
            // A daily view carries no team state, so a team message from an earlier start is
            // cleared.
            mMsg0621 = null;
        }
    }

    public override void OnStop(object param = null)
    {
        // Unsubscribing before dropping the reference keeps the stopped timer from calling back
        // into this panel.
        if (mMatchTimer != null)
        {
            mMatchTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            mMatchTimer.StopTimer();
            mMatchTimer = null;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The item list and default id come from whichever message OnStart stored.
        mInstanceList = (mMsg0617 == null) ? mMsg0621.item : mMsg0617.item;
        mDefaultInstanceID = (mMsg0617 == null) ? mMsg0621.instanceId : mMsg0617.instanceId;
        // A single instance needs no difficulty choice, so the panel is hidden and that item is
        // shown directly.
        if (mInstanceList.Count == 1)
        {
            mDifficultPanel.SetActive(false);
            Refresh(mInstanceList[0]);
        }
        else
        {
            mDifficultPanel.SetActive(true);
            // At most three toggles are shown. Items past the third get no toggle, and toggles
            // with no item are hidden.
            for (int i = 0; i < 3; ++i)
            {
                if (i < mInstanceList.Count)
                {
                    InstanceItem instance = mInstanceList[i];
                    mDifficultToggles[i].gameObject.SetActive(true);
                    UILabel lb;
                    // The selected and unSelected child groups get the same level and difficulty
                    // text, so the toggle reads the same in either state.
                    lb = mDifficultToggles[i].gameObject.transform.Find("selected").
                        Find("Level").GetComponent<UILabel>();
                    lb.text = String.Format(ManualLangCommon.GetString(1000648), instance.levelLimit);
                    lb = mDifficultToggles[i].gameObject.transform.Find("selected").
                        Find("Hard").GetComponent<UILabel>();
                    lb.text = GetStrByDifficult(instance.difficulty);
                    lb = mDifficultToggles[i].gameObject.transform.Find("unSelected").
                        Find("Level").GetComponent<UILabel>();
                    lb.text = String.Format(ManualLangCommon.GetString(1000648), instance.levelLimit);
                    lb = mDifficultToggles[i].gameObject.transform.Find("unSelected").
                        Find("Hard").GetComponent<UILabel>();
                    lb.text = GetStrByDifficult(instance.difficulty);
                }
                else
                {
                    mDifficultToggles[i].gameObject.SetActive(false);
                }
            }
            // Searches the paired toggles from the last down for the default instance id. On a
            // match it selects that toggle, refreshes, and returns so the level fallback below is
            // skipped.
            for (int i = Math.Min(mInstanceList.Count, mDifficultToggles.Count) - 1; i >= 0; --i)
            {
                InstanceItem instance = mInstanceList[i];
                if (instance.instanceId == mDefaultInstanceID)
                {
                    mDifficultToggles[i].Set(true);
                    Refresh(instance);
                    return;
                }
            }
            // If no item has the default id, this picks the highest index whose levelLimit the
            // role's level meets. For example, limits 20/40/60 with level 45 select index 1. If
            // none qualifies, Refresh is not called and mInstance keeps its earlier value.
            for (int i = Math.Min(mInstanceList.Count, mDifficultToggles.Count) - 1; i >= 0; --i)
            {
                InstanceItem instance = mInstanceList[i];
                if (instance.levelLimit <= RoleCharacter.GetInstance().Level)
                {
                    mDifficultToggles[i].Set(true);
                    Refresh(instance);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Makes instance current and redraws every field from it. OnOpenComplete and the three
    /// difficulty click handlers all route through here.
    /// </summary>
    public void Refresh(InstanceItem instance)
    {
        mInstance = instance;
        mNameLabel.text = instance.name;
        mIcon.IconID = instance.iconId;
        // A maxPassTimes of zero shows a fixed string instead of a count, and OnClickEnter skips
        // its limit check for it.
        if (instance.maxPassTimes == 0)
        {
            mCountLabel.text = ManualLangCommon.GetString(14009);
        }
        else
        {
            // Remaining runs are shown as remaining/max using NGUI colour tags: red at zero or
            // below, black otherwise. For example, max 3 with passTimes 3 gives red 0/3, and
            // passTimes 4 gives red -1/3.
            int count = instance.maxPassTimes - instance.passTimes;
            if (count <= 0)
            {
                mCountLabel.text = string.Format("[ff0000]{0}/{1}", count, instance.maxPassTimes);
            }
            else
            {
                mCountLabel.text = string.Format("[000000]{0}/{1}", count, instance.maxPassTimes);
            }
        }
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(24401), instance.levelLimit);
        mPersonLabel.text = string.Format(ManualLangCommon.GetString(14029), instance.minPlayerNum);
        mTimeLabel.text = instance.time;
        List<ItemCell> goods = CommonTools.GetItemCell(instance.rewardItems);
        // With no rewards the container is cleared, so the previous instance's items do not stay
        // visible.
        if (goods == null || goods.Count <= 0)
        {
            mContain.container.Clear();
        }
        else
        {
            mContain.SetContents(goods.ToArray());
            mContain.container.Reposition();
        }
        // Only the enter button is made visible here. The table is re-laid out after these
        // visibility changes.
        mEnterBtn.SetActive(true);
        mResetBtn.SetActive(false);
        mShopBtn.SetActive(false);
        mSweepBtn.SetActive(false);
        mMatchBtn.SetActive(false);
        mBtnTable.enabled = true;
        mBtnTable.Reposition();
        mBtnTable.repositionNow = true;
        SetButtonLabel();
    }

    /// <summary>
    /// For a daily view the enter text is a single fixed string. For a team view the same string is
    /// used when the instance is flagged or the player is in a team. Otherwise it shows the elapsed
    /// matching time above a second string if this instance is the one being matched, and a
    /// different enter text if not. Called from Refresh, ChangeMatchState and every timer tick.
    /// </summary>
    private void SetButtonLabel()
    {
        if (mMsg0617 != null)
        {
            mEnterLabel.text = ManualLangCommon.GetString(14017);
        }
        else
        {
            if (mInstance.flag || TeamlistManager.GetInstance().InTeam)
            {
                mEnterLabel.text = ManualLangCommon.GetString(14017);
            }
            else
            {
                if (mInstance.instanceId == mMsg0621.matchInstanceId)
                {
                    // Adding 0.99 before rounding makes the count start at one. ChangeMatchState
                    // sets the tick to now, so the first redraw gives RoundToInt(0.99) = 1.
                    int sec = Mathf.RoundToInt(Time.realtimeSinceStartup + 0.99f - mCurTeamTimerTick);
                    mEnterLabel.text = StringUtils.GetTimeStr(sec, false, true, true, true) + "\n"
                                       + ManualLangCommon.GetString(390001);
                }
                else
                {
                    mEnterLabel.text = ManualLangCommon.GetString(14027);
                }
            }
            
            // The match button text depends only on team membership.
            if (TeamlistManager.GetInstance().InTeam)
            {
                mMatchLabel.text = ManualLangCommon.GetString(14026);
            }
            else
            {
                mMatchLabel.text = ManualLangCommon.GetString(14020);
            }
        }
    }

    /// <summary>
    /// Maps difficulty 0, 1 and 2 to localized strings. Any other value yields an empty string.
    /// </summary>
    public string GetStrByDifficult(int difficult)
    {
        switch (difficult)
        {
            case 0:
                return ManualLangCommon.GetString(778);
            case 1:
                return ManualLangCommon.GetString(779);
            case 2:
                return ManualLangCommon.GetString(780);
        }
        return string.Empty;
    }

    /// <summary>
    /// One click handler per toggle index, and each assumes mInstanceList has that index.
    /// </summary>
    public void OnClickDifficult()
    {
        InstanceItem item = mInstanceList[0];
        Refresh(item);
    }

    public void OnClickDifficult1()
    {
        InstanceItem item = mInstanceList[1];
        Refresh(item);
    }

    public void OnClickDifficult2()
    {
        InstanceItem item = mInstanceList[2];
        Refresh(item);
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickEnter()
    {
        if (mInstance == null)
        {
            return;
        }
        // instanceType 2 is the team path. Flagged instances, or players already in a team, enter
        // directly. Otherwise the button toggles matching for this instance.
        if (mInstance.instanceType == 2)
        {
            if (mInstance.flag)
            {
                SendEntryReq(mInstance.instanceId);
            }
            else if (TeamlistManager.GetInstance().InTeam)
            {
                SendEntryReq(mInstance.instanceId);
            }
            else
            {
                // ChangeMatchState sets matchInstanceId to -1 when matching ends. The > 0 check
                // plus the id comparison means a click cancels only when this same instance is
                // being matched; any other case sends an apply.
                if (mMsg0621.matchInstanceId > 0 && mInstance.instanceId == mMsg0621.matchInstanceId)
                {
                    C0141_ApplyCancelReqMessage reqMsg = new C0141_ApplyCancelReqMessage();
                    reqMsg.type = 8;
                    reqMsg.param = mInstance.instanceId;
                    Notification msg = GameServerHelper.GetInstance().GetMessage(141);
                    msg.SetData(reqMsg);
                    GameServerHelper.GetInstance().SendMessage(msg);
                }
                else
                {
                    C0140_ApplyReqMessage reqMsg = new C0140_ApplyReqMessage();
                    reqMsg.type = 8;
                    reqMsg.param = mInstance.instanceId;
                    Notification msg = GameServerHelper.GetInstance().GetMessage(140);
                    msg.SetData(reqMsg);
                    GameServerHelper.GetInstance().SendMessage(msg);
                }
            }
        }
        else
        {
            // Entry is refused with an alert only when a limit exists and no runs remain. For
            // example, max 5 with passTimes 5 alerts, while max 0 always enters.
            if (mInstance.maxPassTimes > 0 && mInstance.maxPassTimes - mInstance.passTimes <= 0)
            {
                AlertHelper.Text(ManualLangCommon.GetString(14004), 3.0f);
                return;
            }
            SendEntryReq(mInstance.instanceId);
        }
    }

    /// <summary>
    /// Sends the 0623 enter request, then closes this panel and the activity module's UI without
    /// waiting for a reply.
    /// </summary>
    private void SendEntryReq(int instanceID)
    {
        C0623_InstanceEnterReqMessage req = new C0623_InstanceEnterReqMessage();
        req.instanceId = instanceID;
        Notification msg = GameServerHelper.GetInstance().GetMessage(623);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
        SelfClose();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0);
    }

    /// <summary>
    /// Requests the team list with targetType 0, then opens the team module. The extra true
    /// argument is passed only when the player is not in a team.
    /// </summary>
    public void OnClickMatch()
    {
        C2601_TeamListReqMessage req = new C2601_TeamListReqMessage();
        req.targetType = 0;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2601);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
        if (TeamlistManager.GetInstance().InTeam)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, true);
        }
    }

    /// <summary>
    /// Handles a 0673 match response. matchState 0 ends matching by setting matchInstanceId to -1
    /// and stopping the timer. Any other state records the instance, restarts the elapsed count
    /// from now and ticks every second. The labels are redrawn immediately in both cases.
    /// </summary>
    public void ChangeMatchState(object param)
    {
        C0673_InstanceMatchRespMessage msg = (C0673_InstanceMatchRespMessage)param;
        if (msg.matchState == 0)
        {
            mMsg0621.matchInstanceId = -1;
            mMatchTimer.StopTimer();
        }
        else
        {
            mMsg0621.matchInstanceId = msg.instanceId;
            mCurTeamTimerTick = Time.realtimeSinceStartup;
            mMatchTimer.StartTimer(0, 1.0f);
        }
        SetButtonLabel();
    }

    /// <summary>
    /// Each SteinTimerTimer tick redraws the labels so the shown match time advances. Other timer
    /// events are ignored.
    /// </summary>
    private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.SteinTimerTimer:
                SetButtonLabel();
                break;
        }
    }

    public void OnClickReset()
    {
        if (mInstance == null)
        {
            return;
        }
    }

    public void OnClickSweep()
    {
        if (mInstance == null)
        {
            return;
        }
    }

    public void OnClickShop()
    {
    }
}
