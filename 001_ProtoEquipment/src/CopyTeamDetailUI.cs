/*
 * Drives a full-screen detail page for a team instance. OnStart stores the C0621 response and
 * restarts the match timer if matching is already under way; OnOpenComplete builds the difficulty
 * toggles from its item list, picks one and calls Refresh, which fills names, counts, rewards and
 * button states for mInstance. Three tabs share mToggleIndex: info, guide (boss data requested
 * with message 674 and cached in mMsg0674 once RefreshGuide receives it) and description. Enter
 * and match actions send server requests, while the timer and ChangeMatchState keep the enter
 * caption's elapsed time current; OnStop unhooks the timer and clears the cached messages.
 */
using UnityEngine;

using System.Collections.Generic;

public class CopyTeamDetailUI : ASteinUIBase
{
    /// <summary>
    /// 0 is also assigned right before OnClickGuide so that method's repeat guard does not return
    /// early; Refresh uses -1 for the same purpose.
    /// </summary>
    int mToggleIndex = 1; // -1, 1:信息 2:攻略 3:说明

    // ui
    UISprite        mTitleSprite;
	UILabel			mNameLabel;
	UISprite		mIcon;
    GameObject      mDifficultPanel;
    GameObject      mDifficultBg;
    /// <summary>
    /// Filled lazily by the widgets named 0 to 3 in assembly order; index i pairs with
    /// mInstanceList[i], and OnClickDifficult, OnClickDifficult1 and OnClickDifficult2 read indices
    /// 0, 1 and 2.
    /// </summary>
    List<UIToggle>  mDifficultToggles;

    UILabel         mTimesLabel;
    GameObject      mTimesEffectObj;
    ParticleEffectProxy mTimesEffect;
    UIToggle        mInfoBtn;
    UIToggle        mGuideBtn;
    UIToggle        mDescBtn;
    UILabel mScheduleLabel;
    UILabel         mLevelLabel;
    UILabel         mPersonLabel;
    ContainerWidget mAwardContain;
    ContainerWidget mDropContain;

    GameObject      mGuidePanel;
    UIScrollView mGuideScroll;
    UITable mGuideTable;
    ContainerWidget mBossContain;
    UILabel mBossNameLabel;
    UILabel         mIntroLabel;
    ContainerWidget mBossAwardContain;
    UILabel mSkillLabel;
    UILabel mGuideAwardTitleLabel;
    UILabel mGuideAwardHintLabel;

    UIScrollView    mPanel;
    UILabel mDescLabel;

    UIScrollView mInfoScroll;
    UITable mInfoTable;

    UITable         mBtnTable;
    GameObject      mEnterBtn;
    UILabel mEnterLabel;
    GameObject      mTeamBtn;
    UILabel mTeamLabel;
    UILabel         mCloseHintLabel;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);

        // Each assembled widget is matched by its GameObject name and kept in a field; names not
        // listed here are ignored.
        switch (widget.widgetGo.name)
		{
		case "Title":
            mTitleSprite = widget.widgetGo.GetComponent<UISprite>();
            break;
		case "Name":
			mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Icon":
			mIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
        case "DifficultBg":
            mDifficultBg = widget.widgetGo;
            break;
        case "Difficult":
            mDifficultPanel = widget.widgetGo;
            break;
        case "0":
        case "1":
        case "2":
        case "3":
            {
                UIToggle toggle = widget.widgetGo.GetComponent<UIToggle>();
                // The list is created on the first toggle seen, so it stays null if no widget
                // named 0 to 3 is assembled.
                if (mDifficultToggles == null)
                    mDifficultToggles = new List<UIToggle>();

                mDifficultToggles.Add(toggle);
                break;
            }

	    case "InfoBtn":
	        mInfoBtn = widget.widgetGo.GetComponent<UIToggle>();
	        break;
	    case "GuideBtn":
	        mGuideBtn = widget.widgetGo.GetComponent<UIToggle>();
	        break;
	    case "DescBtn":
	        mDescBtn = widget.widgetGo.GetComponent<UIToggle>();
	        break;
	    case "InfoScroll":
	        mInfoScroll = widget.widgetGo.GetComponent<UIScrollView>();
	        break;
	    case "InfoTable":
	        mInfoTable = widget.widgetGo.GetComponent<UITable>();
	        break;
        case "Level":
            mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Person":
            mPersonLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "AwardContain":
            mAwardContain = widget as ContainerWidget;
            break;
	    case "DropContain":
	        mDropContain = widget as ContainerWidget;
	        break;
	    case "GuidePanel":
	        mGuidePanel = widget.widgetGo;
	        break;
	    case "GuideAwardTitle":
	        mGuideAwardTitleLabel = widget.widgetGo.GetComponent<UILabel>();
	        break;
	    case "GuideAwardHint":
	        mGuideAwardHintLabel = widget.widgetGo.GetComponent<UILabel>();
	        break;
	    case "BossContain":
	        mBossContain = widget as ContainerWidget;
	        break;
	    case "GuideScroll":
	        mGuideScroll = widget.widgetGo.GetComponent<UIScrollView>();
	        break;
	    case "GuideTable":
	        mGuideTable = widget.widgetGo.GetComponent<UITable>();
	        break;
	    case "BossName":
	        mBossNameLabel = widget.widgetGo.GetComponent<UILabel>();
	        break;
	    case "Intro":
            mIntroLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
	    case "BossAwardContain":
	        mBossAwardContain = widget as ContainerWidget;
	        break;
	    case "Skill":
	        mSkillLabel = widget.widgetGo.GetComponent<UILabel>();
	        break;
	    case "Desc":
			mDescLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Panel":
			mPanel = widget.widgetGo.GetComponent<UIScrollView>();
			break;
        case "Times":
            mTimesLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "TimesEffect":
            mTimesEffectObj = widget.widgetGo;
            break;
        case "Schedule":
            mScheduleLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "EnterBtn":
            mEnterBtn = widget.widgetGo;
            // The caption is a child found by name, because SetButtonLabel rewrites it with the
            // elapsed match time or the action text.
            mEnterLabel = mEnterBtn.transform.Find("entry_btn_label").GetComponent<UILabel>();
            break;
        case "TeamBtn":
            mTeamBtn = widget.widgetGo;
            mTeamLabel = mTeamBtn.transform.Find("label").GetComponent<UILabel>();
            break;
        case "CloseHint":
            mCloseHintLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
		}
	}

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // One goods prefab is loaded and shared by all three reward containers.
        var itemCom = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("simple_goods_item"));

        // 奖励容器
        mAwardContain.SetPrefab(itemCom);
        mDropContain.SetPrefab(itemCom);
        mBossAwardContain.SetPrefab(itemCom);

        // boss信息
        var bossItem = SteinGeneralUtils.EnsureComponent<CopyBossTempalte>(Module.LoadGameObject("CopyBossTemplate"));
        mBossContain.SetPrefab(bossItem);
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    /// <summary>
    /// Server response handed to OnStart; its item list, default instance, count type and entry
    /// counts drive most of the page, and ChangeMatchState updates its matchInstanceId in place.
    /// </summary>
    ProtoInstance.C0621_InstanceTeamRespMessage mMsg0621;

    List<ProtoInstance.InstanceItem> mInstanceList;
    ProtoInstance.InstanceItem mInstance;
    //匹配倒计时
    private float mCurTeamTimerTick;
    /// <summary>
    /// Repeating timer whose TIMER events rewrite the enter caption; mCurTeamTimerTick holds the
    /// realtime treated as the match start.
    /// </summary>
    private SteinTimer mMatchTimer;

    public override void OnStart (object param = null)
	{
        // The timer is created once and left stopped; OnStop nulls it, so the next OnStart builds
        // a fresh one.
        if (mMatchTimer == null)
        {
            mMatchTimer = SteinTimer.GenerateInfinitIntervalTimer();
            mMatchTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            mMatchTimer.StopTimer();
        }

        // param must be a C0621 response; any other type leaves mMsg0621 null.
        mMsg0621 = param as ProtoInstance.C0621_InstanceTeamRespMessage;
        if (mMsg0621.matchTimes > 0)
        {
            // Back-dates the start by matchTimes: with realtime 500 and matchTimes 30 the start
            // becomes 470, so SetButtonLabel shows round(500 + 0.99 - 470) = 31 seconds.
            mCurTeamTimerTick = Time.realtimeSinceStartup - mMsg0621.matchTimes;
            mMatchTimer.StartTimer(mCurTeamTimerTick, 1);
        }
        else
        {
            mMatchTimer.StopTimer();
        }
    }

    int mDefaultInstanceID;

    public override void OnStop(object param = null)
    {
        // Unsubscribing before dropping the timer stops it from calling SetButtonLabel after the
        // page closes.
        if (mMatchTimer!=null)
        {
            mMatchTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            mMatchTimer.StopTimer();
            mMatchTimer = null;
        }
        mBossContain.container.OnItemEvent -= HandleOnSelectItemEvent;

        // Clearing mMsg0674 forces a new 674 request the next time the guide tab opens.
        mMsg0674 = null;
        mMsg0621 = null;

        if (mTimesEffect != null)
        {
            mTimesEffect.Terminate();
            mTimesEffect = null;
        }
    }

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete();

        Init();

        // Relies on OnStart having received a C0621 message, since the list and the default id
        // come from mMsg0621.
        mInstanceList = mMsg0621.item;
        mDefaultInstanceID = mMsg0621.instanceId;

        // With a single instance the difficulty row is hidden and that instance is shown directly;
        // an empty list falls through, hides every toggle and selects nothing.
        if (mInstanceList.Count == 1)
        {
            mDifficultPanel.SetActive(false);
            mDifficultBg.SetActive(false);
            Refresh(mInstanceList[0]);
            CheckTaskImproveCopyGuide();
            return;
        }

        mDifficultPanel.SetActive(true);
        mDifficultBg.SetActive(true);
        int count = mDifficultToggles.Count;
        // Only as many toggles as there are instances are shown; each gets its level text, a dot
        // when redDot is set and a lock when the role level is below levelLimit.
        for (int i = 0; i < count; i++)
        {
            if (i < mInstanceList.Count)
            {
                var info = mInstanceList[i];
                mDifficultToggles[i].gameObject.SetActive(true);
                var label = mDifficultToggles[i].gameObject.transform.Find("Level").GetComponent<UILabel>();
                label.text = string.Format(ManualLangCommon.GetString(1000648), info.levelLimit);

                var point = mDifficultToggles[i].gameObject.transform.Find("Point").GetComponent<UISprite>();
                point.gameObject.SetActive(info.redDot);

                var lockSprite = mDifficultToggles[i].gameObject.transform.Find("Lock").GetComponent<UISprite>();
                lockSprite.gameObject.SetActive(info.levelLimit > RoleCharacter.GetInstance().Level);
            }
            else
            {
                mDifficultToggles[i].gameObject.SetActive(false);
            }
        }


        // 激活难度为默认难度，不存在，则取最高难度
        var total = Mathf.Min(mInstanceList.Count, mDifficultToggles.Count);
        // Scanning from the highest index down finds the default instance id only if it lies
        // within the toggle range.
        for (int i = total - 1; i >= 0; i--)
        {
            var info = mInstanceList[i];
            if (info.instanceId == mDefaultInstanceID)
            {
                mDifficultToggles[i].Set(true);
                Refresh(info);
                CheckTaskImproveCopyGuide();
                return;
            }
        }
        // 没有合适的难度，选择一个除默认难度的合适难度
        for (int i = total - 1; i >= 0; i--)
        {
            var info = mInstanceList[i];
            // Falls back to the highest index the role qualifies for: with limits 30, 50, 70 and
            // level 55, index 2 fails and index 1 is picked; if none qualifies, no toggle is set
            // and Refresh is not called.
            if (info.levelLimit <= RoleCharacter.GetInstance().Level)
            {
                mDifficultToggles[i].Set(true);
                Refresh(info);
                break;
            }
        }

        // The guide check runs on every path, including when nothing was selected.
        CheckTaskImproveCopyGuide();
    }

    public void Init()
    {
        // Every opening resets to the info tab, whatever tab was open before.
        mToggleIndex = 1;

        mInfoBtn.Set(true);
        mGuideBtn.Set(false);
        mDescBtn.Set(false);

        mInfoScroll.gameObject.SetActive(true);
        mGuidePanel.SetActive(false);
        mPanel.gameObject.SetActive(false);
    }

    void SetButtonLabel()
    {
        // The enter caption has three states: an entry text when the instance flag is set or the
        // role is in a team, the elapsed match time when this instance is the one being matched,
        // and a match text otherwise.
        if (mInstance.flag || TeamlistManager.GetInstance().InTeam)
        {
            mEnterLabel.text = ManualLangCommon.GetString(14017);
        }
        else if (mInstance.instanceId == mMsg0621.matchInstanceId)
        {
            // Adding 0.99 before rounding pushes the count up, so 12.3 elapsed seconds show as 13.
            int count = Mathf.RoundToInt(Time.realtimeSinceStartup + 0.99f - mCurTeamTimerTick);
            var countStr = StringUtils.GetTimeStr(count, false, true, true, true);
            mEnterLabel.text = countStr + "\n" + ManualLangCommon.GetString(390001);
        }
        else
        {
            mEnterLabel.text = ManualLangCommon.GetString(14027);
        }

        if (TeamlistManager.GetInstance().InTeam)
        {
            mTeamLabel.text = ManualLangCommon.GetString(14026);
        }
        else
        {
            mTeamLabel.text = ManualLangCommon.GetString(14020);
        }
    }

    public string GetStrByDifficult(int difficult)
    {
        // Only difficulties 0 to 2 get a name; any other value yields an empty string.
        switch (difficult)
        {
            case 0: return GetStrByDifficultColor(difficult) + ManualLangCommon.GetString(778);
            case 1: return GetStrByDifficultColor(difficult) + ManualLangCommon.GetString(779);
            case 2: return GetStrByDifficultColor(difficult) + ManualLangCommon.GetString(780);
        }
        return string.Empty;
    }

    public string GetStrByDifficultColor(int difficult)
    {
        // Difficulty 3 has a colour here but no name in GetStrByDifficult; other values give no
        // colour prefix.
        switch (difficult)
        {
            case 0: return "[00FF27]";
            case 1: return "[06b5fe]";
            case 2: return "[fd30ff]";
            case 3: return CommonTools.Gold;
        }
        return string.Empty;
    }

    public void OnClickDifficult()
    {
        // Reselecting the shown instance does nothing; otherwise the page refreshes, and an open
        // guide tab is reloaded by dropping the cached boss data and moving mToggleIndex off 2 so
        // OnClickGuide sends a new request.
        var instance = mInstanceList[0];

        if (mInstance.Equals(instance))
            return;

        mInstance = instance;
        Refresh(instance);

        if (mToggleIndex == 2)
        {
            mMsg0674 = null;
            mToggleIndex = 0;
            OnClickGuide();
        }
    }
    public void OnClickDifficult1()
    {
        // Same steps as OnClickDifficult for the second toggle.
        var instance = mInstanceList[1];

        if (mInstance.Equals(instance))
            return;

        mInstance = instance;
        Refresh(instance);

        if (mToggleIndex == 2)
        {
            mMsg0674 = null;
            mToggleIndex = 0;
            OnClickGuide();
        }
    }
    public void OnClickDifficult2()
    {
        var instance = mInstanceList[2];

        if (mInstance.Equals(instance))
            return;

        mInstance = instance;
        Refresh(instance);

        if (mToggleIndex == 2)
        {
            mMsg0674 = null;
            mToggleIndex = 0;
            OnClickGuide();
        }
    }

    public void OnClickClose()
    {
        SelfClose(null);
    }

    public void OnClickEnter()
    {
        if (mInstance == null)
            return;

        // Types 2 and 12 skip the pass-count check: with the flag set or while in a team they
        // enter at once; otherwise the button toggles matching, sending a cancel (141) if this
        // instance is being matched and an apply (140) if not, both with type 8.
        if (mInstance.instanceType == 2 || mInstance.instanceType == 12)
        {
            //单人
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
                if (mMsg0621.matchInstanceId > 0 && mInstance.instanceId == mMsg0621.matchInstanceId)
                {
                    var msg141 = new ProtoApply.C0141_ApplyCancelReqMessage();
                    msg141.type = 8;
                    msg141.param = mInstance.instanceId;
                    var notify = GameServerHelper.GetInstance().GetMessage(141);
                    notify.SetData(msg141);
                    GameServerHelper.GetInstance().SendMessage(notify);
                }
                else
                {
                    var msg140 = new ProtoApply.C0140_ApplyReqMessage();
                    msg140.type = 8;
                    msg140.param = mInstance.instanceId;
                    var notify = GameServerHelper.GetInstance().GetMessage(140);
                    notify.SetData(msg140);
                    GameServerHelper.GetInstance().SendMessage(notify);
                }
            }
            
            return;
        }

        // A maxPassTimes of zero places no limit here; with max 3 and passTimes 3 the remainder is
        // 0, so the alert shows instead of a request.
        if (mInstance.maxPassTimes > 0 && (mInstance.maxPassTimes - mInstance.passTimes) <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(14004), 3);
        }
        else
        {
            SendEntryReq(mInstance.instanceId);
        }
    }

    void SendEntryReq(int instanceID)
    {
        // Wraps the id in message 623 with the same get, fill and send steps as the other requests
        // in this class.
        var msg623 = new ProtoInstance.C0623_InstanceEnterReqMessage();
        msg623.instanceId = instanceID;
        var notify = GameServerHelper.GetInstance().GetMessage(623);
        notify.SetData(msg623);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void OnClickMatch()
    {
        var msg2601 = new ProtoTeam.C2601_TeamListReqMessage();

        // countType maps to targetType: 2 stays 2, 1 becomes 8, anything else becomes 0.
        if (mMsg0621.countType == 2)
        {
            msg2601.targetType = 2;
        }
        else if (mMsg0621.countType == 1)
        {
            msg2601.targetType = 8;
        }
        else
        {
            msg2601.targetType = 0;
        }

        msg2601.targetId = mInstance.instanceId;

        var notify = GameServerHelper.GetInstance().GetMessage(2601);
        notify.SetData(msg2601);
        GameServerHelper.GetInstance().SendMessage(notify);

        // The team module opens with a null param when already in a team and with true otherwise.
        if (TeamlistManager.GetInstance().InTeam)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, null);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, true);
        }
    }

    public void ChangeMatchState(object param)
    {
        // param must be a C0673 message; the direct cast throws on any other type.
        ProtoInstance.C0673_InstanceMatchRespMessage msg0673 = (ProtoInstance.C0673_InstanceMatchRespMessage)param;
        if (msg0673.matchState == 0)
        {
            // -1 matches no instance id, so SetButtonLabel stops showing the elapsed time.
            mMsg0621.matchInstanceId = -1;
            mMatchTimer.StopTimer();
        }
        else
        {
            mMsg0621.matchInstanceId = msg0673.instanceId;
            // A new match counts from now, so the caption starts near one second.
            mCurTeamTimerTick = Time.realtimeSinceStartup;
            mMatchTimer.StartTimer(0, 1f);
        }

        SetButtonLabel();
    }

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        switch (eventType)
        {
            // Only TIMER events are handled; each one rewrites the enter caption.
            case SteinTimerEvent.TIMER:
                SetButtonLabel();
                break;
        }
    }

    public void OnClickReset()
    {
        if (mInstance == null)
            return;
    }

    public void OnClickSweep()
    {
        if (mInstance == null)
            return;
    }

    public void OnClickShop()
    {
    }

    public void OnClickInfo()
    {
        // Clicking the active tab is ignored; otherwise the info scroll is shown and the other two
        // panels are hidden.
        if (mToggleIndex == 1)
            return;

        mToggleIndex = 1;
        mInfoScroll.gameObject.SetActive(true);
        mGuidePanel.SetActive(false);
        mPanel.gameObject.SetActive(false);
    }

    public void Refresh(ProtoInstance.InstanceItem instance)
    {
		// mInstance is set first because RefreshSchedule and SetButtonLabel read it.
		mInstance = instance;

        RefreshSchedule();

        mNameLabel.text = GetStrByDifficultColor(instance.difficulty) + instance.name;
        // Only the value modulo 100000 names the sprite: 310512 gives 10512.
        mIcon.spriteName = (instance.iconId % 100000).ToString();
        // The level limit is prefixed with red when the role level is below it.
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(1001159), (RoleCharacter.GetInstance().Level >= instance.levelLimit ? string.Empty : "[ff0000]") + instance.levelLimit);
        mPersonLabel.text = string.Format(ManualLangCommon.GetString(1001160), instance.minPlayerNum, instance.maxPlayerNum);

        mTitleSprite.spriteName = "fuben";
        // countType 2 counts entries from the message, while 1 and 0 count passes on the instance;
        // each shows remaining over max, so max 5 with 2 used shows 3/5, and a used count at or
        // past max shows 0 in [C32E00]. Any other countType leaves the previous text.
        if (mMsg0621.countType == 2)
        {
            mTitleSprite.spriteName = "fuben5";
            if (mMsg0621.entryNum >= mMsg0621.maxEntryNum)
                mTimesLabel.text = "[C32E00]"+ManualLangCommon.GetString(14060, true) + "0/" + mMsg0621.maxEntryNum;
            else
                mTimesLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(14060, true) + (mMsg0621.maxEntryNum - mMsg0621.entryNum) + "/" + mMsg0621.maxEntryNum;
        }
        else if (mMsg0621.countType == 1)
        {
            mTitleSprite.spriteName = "fuben10";
            if (instance.passTimes >= instance.maxPassTimes)
                mTimesLabel.text = "[C32E00]" + ManualLangCommon.GetString(14061, true) + "0/" + instance.maxPassTimes;
            else
                mTimesLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(14061, true) + (instance.maxPassTimes - instance.passTimes) + "/" + instance.maxPassTimes;
        }
        else if (mMsg0621.countType == 0)
        {
            if (instance.passTimes >= instance.maxPassTimes)
                mTimesLabel.text = "[C32E00]" + ManualLangCommon.GetString(14062, true) + "0/" + instance.maxPassTimes;
            else
                mTimesLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(14062, true) + (instance.maxPassTimes - instance.passTimes) + "/" + instance.maxPassTimes;
        }

        mTitleSprite.MakePixelPerfect();

        mTimesEffectObj.SetActive(false);
        // A red dot replaces the count text, plays the effect and jumps to the guide tab; setting
        // mToggleIndex to -1 lets OnClickGuide get past its guard.
        if (mInstance.redDot)
        {
            mTimesLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(14074);
            mTimesEffectObj.SetActive(true);

            // The effect proxy is built once and reused; OnStop terminates it.
            if (mTimesEffect == null)
                mTimesEffect = new ParticleEffectProxy(mTimesEffectObj);

            mTimesEffect.SetAttachToPanel(true);
            mTimesEffect.SetScale(1);
            mTimesEffect.Play(26267.ToString(), false);

            // 跳转到攻略
            mToggleIndex = -1;
            mInfoBtn.Set(false);
            mGuideBtn.Set(true);
            mDescBtn.Set(false);
            OnClickGuide();
        }


        // A null or empty reward list clears the container instead of leaving old items in it.
        var items = CommonTools.GetItemCell(instance.rewardItems);
        if (items != null && items.Count > 0)
        {
            mAwardContain.SetContents(items.ToArray());
            mAwardContain.container.Reposition();
        }
        else
        {
            mAwardContain.container.Clear();
        }

        items = CommonTools.GetItemCell(instance.allDropReward);
        if (items != null && items.Count > 0)
        {
            mDropContain.SetContents(items.ToArray());
            mDropContain.container.Reposition();
        }
        else
        {
            mDropContain.container.Clear();
        }

        // The info table is laid out again and its scroll reset to the top after the contents
        // change.
        mInfoTable.enabled = true;
        mInfoTable.Reposition();
        mInfoTable.repositionNow = true;

        mInfoScroll.SetDragAmount(0, 0, false);

        // 按钮状态
        mEnterBtn.SetActive(true);
        mTeamBtn.SetActive(true);

        var enterBtn = mEnterBtn.GetComponent<UIButton>();
        // A closed instance disables and grays both buttons and shows openInfo as the hint.
        enterBtn.enabled = !mInstance.closed;
        var teamBtn = mTeamBtn.GetComponent<UIButton>();
        teamBtn.enabled = !mInstance.closed;

        var enterSprite = mEnterBtn.GetComponent<UISprite>();
        ColorUtils.GraySprite(enterSprite, mInstance.closed);
        var teamSprite = mTeamBtn.GetComponent<UISprite>();
        ColorUtils.GraySprite(teamSprite, mInstance.closed);
        mCloseHintLabel.text = mInstance.closed ? mInstance.openInfo : string.Empty;
        SetButtonLabel();

        // 说明
        bool hasDesc = !string.IsNullOrEmpty(mInstance.desc);
        // The description tab button hides when desc is empty; the description panel shows only
        // while that tab is active.
        mDescBtn.gameObject.SetActive(hasDesc);
        mDescLabel.text = CommonTools.General_Black + mInstance.desc;
        mPanel.gameObject.SetActive(mToggleIndex == 3);
    }

    // 刷新进度
    void RefreshSchedule()
    {
        // The label hides without bossProgress; statuses 0 and 1 use formatted texts, 2 shows the
        // bare name, and any other status keeps the previous text.
        if (mInstance.bossProgress == null)
        {
            mScheduleLabel.gameObject.SetActive(false);
        }
        else
        {
            mScheduleLabel.gameObject.SetActive(true);
            switch (mInstance.bossProgress.status)
            {
                case 0: mScheduleLabel.text = string.Format(ManualLangCommon.GetString(1001161), mInstance.bossProgress.name); break;
                case 1: mScheduleLabel.text = string.Format(ManualLangCommon.GetString(1001162), mInstance.bossProgress.name); break;
                case 2: mScheduleLabel.text = CommonTools.General_Black + mInstance.bossProgress.name; break;
            }
        }
    }

    /// <summary>
    /// Boss info for one instance, reused by OnClickGuide only while its instanceId matches
    /// mInstance.
    /// </summary>
    ProtoInstance.C0674_InstanceBossInfoRespMessage mMsg0674;

    public void OnClickGuide()
    {
        if (mToggleIndex == 2)
            return;
        mToggleIndex = 2;

        // All three panels hide here; the guide panel is shown only by RefreshGuide, either at
        // once from the cache or once it receives a 674 response as its param.
        mInfoScroll.gameObject.SetActive(false);
        mGuidePanel.SetActive(false);
        mPanel.gameObject.SetActive(false);

        if (mMsg0674 != null && mMsg0674.instanceId == mInstance.instanceId)
        {
            RefreshGuide();
        }
        else
        {
            var msg674 = new ProtoInstance.C0674_InstanceBossInfoReqMessage();
            msg674.instanceId = mInstance.instanceId;
            var notify = GameServerHelper.GetInstance().GetMessage(674);
            notify.SetData(msg674);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }

    public void RefreshGuide(object param = null)
    {
        // A null param reuses mMsg0674, so that cache must already be set.
        if (param != null)
            mMsg0674 = param as ProtoInstance.C0674_InstanceBossInfoRespMessage;

        mGuidePanel.SetActive(true);

        // The award title shows only when rewardTips is empty; otherwise the tips go into the hint
        // label.
        mGuideAwardTitleLabel.gameObject.SetActive(string.IsNullOrEmpty(mMsg0674.rewardTips));
        if (string.IsNullOrEmpty(mMsg0674.rewardTips))
            mGuideAwardHintLabel.text = string.Empty;
        else
            mGuideAwardHintLabel.text = CommonTools.General_Black + mMsg0674.rewardTips;

        mBossContain.SetContents(mMsg0674.bossList.ToArray());
        mBossContain.container.Reposition();

        // Removing before adding keeps a single subscription however often the guide reloads.
        mBossContain.container.OnItemEvent -= HandleOnSelectItemEvent;
        mBossContain.container.OnItemEvent += HandleOnSelectItemEvent;

        // Relies on bossList having at least one entry; selecting the first item raises item event
        // 0, which runs HandleOnSelectItemEvent to fill the detail labels.
        var bossFirst = mBossContain.container.GetItem(0) as CopyBossTempalte;
        bossFirst.OnClickSelect();

        CheckTaskImproveCopyGuide();
    }

    public void HandleOnSelectItemEvent(int eventOp, ASUIItemBase item)
    {
        // eventOp is not checked, so every item event from the boss container fills the detail
        // from that item's mInfo.
        var instance = item as CopyBossTempalte;
        var bossInfo = instance.mInfo;

        mBossNameLabel.text = string.Empty;
        mIntroLabel.text = CommonTools.General_Black + bossInfo.desc;
        mSkillLabel.text = CommonTools.General_Black + bossInfo.skillDesc;

        var items = CommonTools.GetItemCell(bossInfo.reward);
        if (items != null && items.Count > 0)
        {
            mBossAwardContain.SetContents(items.ToArray());
            mBossAwardContain.container.Reposition();

            // The guide table and scroll are laid out again only when the boss has rewards.
            mGuideTable.enabled = true;
            mGuideTable.Reposition();
            mGuideTable.repositionNow = true;
            mGuideScroll.SetDragAmount(0, 0, false);
        }
        else
        {
            mBossAwardContain.container.Clear();
        }
    }

    public void OnClickDesc()
    {
        if (mToggleIndex == 3)
            return;

        // The description scroll is reset to the top before it is shown.
        mToggleIndex = 3;
        mInfoScroll.gameObject.SetActive(false);
        mGuidePanel.SetActive(false);
        mPanel.SetDragAmount(0, 0, false);
        mPanel.gameObject.SetActive(true);
    }

    void CheckTaskImproveCopyGuide()
    {
        // Chains guide steps, each callback checking that the next step is open before pointing at
        // the next widget: steps 4 and 5 of guide 10042 lead to the guide tab; steps 6 to 8, tried
        // only when step 5 is closed, lead through the boss rewards and boss list to entering;
        // otherwise guide 2020 step 4 points straight at the enter button.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10042, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mAwardContain.widgetGo, () =>
            {
                if (PlayerGuideManager.GetInstance().GuideIsOpen(10042, 5))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mGuideBtn.gameObject, () =>
                    {
                        OnClickGuide();
                    }, 10042, 5);
                }
            }, 10042, 4);
        }
        else if (!PlayerGuideManager.GetInstance().GuideIsOpen(10042, 5)
            && PlayerGuideManager.GetInstance().GuideIsOpen(10042, 6))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBossAwardContain.widgetGo, () =>
            {
                if (PlayerGuideManager.GetInstance().GuideIsOpen(10042, 7))
                {
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBossContain.widgetGo.transform.parent.gameObject, () =>
                    {
                        if (PlayerGuideManager.GetInstance().GuideIsOpen(10042, 8))
                        {
                            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mEnterBtn.gameObject, () => {
                                OnClickEnter();
                            }, 10042, 8);
                        }
                    }, 10042, 7);
                }
            }, 10042, 6);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(2020, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mEnterBtn, () => {
                OnClickEnter();
            }, 2020, 4);
        }

    }
}
