/*
 * Runs the guild city battle HUD: a toggle button with a battle panel, the guild-name label, a
 * container of pillar items and a countdown label. A C1825 notification, passed to OnStart or to
 * RefreshUnionCityFightBattleInfo, rebuilds the pillar list and restarts a countdown chain. The
 * chain first counts the time until the battle starts and, when that finishes, counts the
 * remaining battle time. C1826 notifications update the single pillar that matches by npc instance
 * id. Opening and closing subscribe and unsubscribe the pillar click handler and ask the quest
 * module to show or hide the battle info, while ShowBattleInfo sets the toggle and panel from a
 * flag.
 */
using UnityEngine;
using System.Reflection;
using System.Linq;
using System;
using ProtoGuild;
using ProtoGuildBattle;
using Albenor.Commons.Network;

public class UnionCityFightBattleUI: ASteinUIBase
{
    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }
	#region 策划特殊需求
	public override string Displayer
	{
		get {
			return "Main";
		}
	} 
	#endregion
    private UIToggle mCityFightBtn;
    private GameObject mCityFightPanel;
    private ContainerWidget mPillarContainer;
    private UILabel mUnionLabel;
    private UILabel mTimeLabel;
    /// <summary>
    /// The lengths handed to SteinTimer.StartTimer. The start length is taken straight from
    /// msg.time, and the end length is derived from it in RefreshUnionCityFightBattleInfo.
    /// </summary>
    private int mRemainStartTime;
    private int mRemainEndTime;
    /// <summary>
    /// The refresh creates at most one of these two timers; the end timer is otherwise created by
    /// the start timer's finish event.
    /// </summary>
    private SteinTimer mRemainStartTimer;
    private SteinTimer mRemainEndTimer;

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // This subscription is paired with the removal in OnCloseComplete, so reopening the UI
        // does not attach the handler twice.
        mPillarContainer.container.OnItemEvent += OnPillarItemSelect;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.CityBattle_ShowBattleInfo, null);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mPillarContainer.container.OnItemEvent -= OnPillarItemSelect;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.CityBattle_HideBattleInfo, null);
    }

    /// <summary>
    /// 柱子控制点被点击
    /// </summary>
    private void OnPillarItemSelect(int eventOp, ASUIItemBase item)
    {
        if (eventOp != ASUIItemBase.ITEM_EVENT_CLICK)
            return;

        UnionCityFight_pillarItem pillarItem = item as UnionCityFight_pillarItem;

        // Every pillar gets SetSelect, true only for the one that Equals the clicked item, so at
        // most one pillar is shown as selected.
        for (int i = 0; i < mPillarContainer.container.Count; i++)
        {
            UnionCityFight_pillarItem pillarItem2 = mPillarContainer.container.GetItem(i) as UnionCityFight_pillarItem;
            pillarItem2.SetSelect(pillarItem2.Equals(pillarItem));
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "CityFightBtn":
                mCityFightBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(mCityFightBtn.gameObject).onClick = OnClickUnionCityFight;
                break;
            case "CityFightPanel":
                mCityFightPanel = widget.widgetGo;
                break;
            case "item_container":
                mPillarContainer = widget as ContainerWidget;
                break;
            case "union_name":
                mUnionLabel = (widget as SUILableWidget).lable;
                break;
            case "timeLabel":
                mTimeLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // The prefab is loaded and guaranteed to carry UnionCityFight_pillarItem before the
        // container clones it. This relies on OnPostWidgetAssemble having already assigned
        // mPillarContainer.
        UnionCityFight_pillarItem pillarItem = SteinGeneralUtils.EnsureComponent<UnionCityFight_pillarItem>(Module.LoadGameObject("unionCityFight_pillar_item"));
        mPillarContainer.SetPrefab(pillarItem);
    }

    public override void OnStart(object param = null)
    {
        // A null param leaves the current display as it is.
        if(param!=null)
            RefreshUnionCityFightBattleInfo(param as C1825_GuildBattleInfoNotifyMessage);
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);

        if (mRemainStartTimer != null)
        {
            mRemainStartTimer.StopTimer();
            mRemainStartTimer = null;
        }
        if (mRemainEndTimer != null)
        {
            mRemainEndTimer.StopTimer();
            mRemainEndTimer = null;
        }
    }

    public void RefreshUnionCityFightBattleInfo(C1825_GuildBattleInfoNotifyMessage msg)
    {
        mUnionLabel.text = ManualLangCommon.GetString(ManualLangCommon.UNION_LABEL_0, true) + "[2DCF39]" +
            string.Format(string.IsNullOrEmpty(msg.guildName) ? ManualLangCommon.GetString(1000921) : msg.guildName);

        mRemainStartTime = msg.time;
        // A negative msg.time means there is nothing left to wait for, so the whole remainTime is
        // battle time. Otherwise the battle time is what is left after the wait: for example, time
        // 60 and remainTime 600 give an end countdown of 540.
        if (msg.time < 0)
        {
            mRemainEndTime = msg.remainTime;
        }
        else
        {
            mRemainEndTime = msg.remainTime - msg.time;
        }

        

        // The old items are cleared first so the new list replaces them instead of being appended.
        mPillarContainer.container.Clear();
        mPillarContainer.container.SetContents(msg.items.ToArray());
        mPillarContainer.container.Reposition();

        // The label stays hidden until a timer raises COUNTDOWN_START.
        NGUITools.SetActive(mTimeLabel.gameObject, false);

        // Handlers are removed before the timers stop, so events from an old timer cannot rewrite
        // the label or chain a new end timer.
        if (mRemainStartTimer != null)
        {
            mRemainStartTimer.OnSteinTimerEvent -= OnRemainStartTimerEvent;
            mRemainStartTimer.StopTimer();
            mRemainStartTimer = null;
        }
        if (mRemainEndTimer != null)
        {
            mRemainEndTimer.OnSteinTimerEvent -= OnRemainEndTimerEvent;
            mRemainEndTimer.StopTimer();
            mRemainEndTimer = null;
        }

        // Only one timer starts here. If the start time is greater than 0, the end timer waits for
        // the start timer to finish; if neither value is greater than 0, no countdown runs and the
        // label stays hidden.
        if (mRemainStartTime > 0)
        {
            StartRemainStartTimer();
        }
        else if (mRemainEndTime > 0)
        {
            StartRemainEndTimer();
        }
    }

    private void StartRemainStartTimer()
    {
        mRemainStartTimer = SteinTimer.GenerateCountDownTimer();
        mRemainStartTimer.OnSteinTimerEvent += OnRemainStartTimerEvent;
        mRemainStartTimer.StartTimer(mRemainStartTime);
    }

    private void StartRemainEndTimer()
    {
        mRemainEndTimer = SteinTimer.GenerateCountDownTimer();
        mRemainEndTimer.OnSteinTimerEvent += OnRemainEndTimerEvent;
        mRemainEndTimer.StartTimer(mRemainEndTime);
    }

    private void OnRemainStartTimerEvent(SteinTimerEvent eventType, params float[] paramsArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.COUNTDOWN_START:
                NGUITools.SetActive(mTimeLabel.gameObject, true);
                break;
            case SteinTimerEvent.COUNTDOWN_FINISH:
                NGUITools.SetActive(mTimeLabel.gameObject, false);
                //开始战斗剩余时间
                if (mRemainEndTime > 0)
                {
                    StartRemainEndTimer();
                }
                break;
        }
        // The text is rewritten on every timer event, not only on start and finish: string 1000923
        // is formatted with the remaining seconds shown as minutes and seconds.
        mTimeLabel.text = string.Format(ManualLangCommon.GetString(1000923),
            CommonTools.ConvertToMinSec((int)mRemainStartTimer.LeftTime));
    }

    private void OnRemainEndTimerEvent(SteinTimerEvent eventType, params float[] paramsArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.COUNTDOWN_START:
                NGUITools.SetActive(mTimeLabel.gameObject, true);
                break;
            case SteinTimerEvent.COUNTDOWN_FINISH:
                NGUITools.SetActive(mTimeLabel.gameObject, false);
                break;
        }

        mTimeLabel.text = string.Format(ManualLangCommon.GetString(1000922),
            CommonTools.ConvertToMinSec((int)mRemainEndTimer.LeftTime));
    }

    /// <summary>
    /// 更新柱子信息
    /// </summary>
    /// <param name="pillInfo"></param>
    public void RefreshPillarInfo(C1826_GuildBattlePillarNotifyMessage pillInfo)
    { 
        // Only the guild name is written here, without the prefix that the full refresh adds.
        mUnionLabel.text = pillInfo.ownGuildName;
        for (int i = 0; i < mPillarContainer.container.Count; i++)
        {
            UnionCityFight_pillarItem pillarItem = mPillarContainer.container.GetItem(i) as UnionCityFight_pillarItem;
            // The search stops at the first pillar with the same npc instance id; if no pillar
            // matches, nothing changes apart from the label.
            if (pillarItem.PillarItem.npcInstanceId == pillInfo.item.npcInstanceId)
            {
                pillarItem.RefreshPillarInfo(pillInfo.item);
                break;
            }
        }
    }

    public void OnClickUnionCityFight(GameObject go)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.CityBattle_ShowBattleInfo, null);
    }

    public void ShowBattleInfo(bool isShow)
    {
        mCityFightBtn.Set(isShow);
        NGUITools.SetActive(mCityFightPanel.gameObject, isShow);
    }
    public void OnConveneClick()
    {
        // The summon request is sent as message 1725 with no fields set.
        C1725_GuildSummonMembersReqMessage msg = new C1725_GuildSummonMembersReqMessage();
        Notification data = GameServerHelper.GetInstance().GetMessage(1725);
        data.SetData<C1725_GuildSummonMembersReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(data);
    }
}
