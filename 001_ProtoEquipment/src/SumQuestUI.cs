/*
 * Runs a full-screen quest panel with a column of quest-type entries on the left and, on the
 * right, one of four views: mDefault, hongMengPanelObj (quest detail), teamUnAcceptPanelObj or
 * mRelationPanelObj. OnPostWidgetAssemble caches widgets by GameObject name, ManualAssembleUI
 * gives containers their item prefabs, OnStart reads the open parameter and fills the type list,
 * and OnOpenComplete clicks the starting type and quest. Type and quest clicks go through
 * QuestTypeClick and QuestItemClick, which read the shared questManager and fill buttons, costs,
 * labels and rewards. The selection lives in curQuestId and curTpyeClick, which the button
 * handlers read. Update animates the luck bar and the box timers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

public class SumQuestUI : ASteinUIBase {

    private ContainerWidget questTypeCon;
	private UIScrollView questTypeScroll;
	private ContainerWidget questRewardCon;
	private ContainerWidget formRewardCon;
	private SUILableWidget questNameLbl;
	private SUILableWidget revertTimeLbl;
	private ProgressBarWidget luckBar;
	private SUILableWidget progressBarLbl;
	private SUILableWidget questKillLbl;
	private SUILableWidget questDetailLbl;
	private SUILableWidget questTargetLbl;
	private UILabel questQuickFinishNumLbl;
	private UISprite questQuickFinishIcon;
	private GameObject hongMengBoxObj;
	private GameObject multiTaskRewardsObj;
	private UILabel multiTaskRewardsDesc;
	private ContainerWidget multiTaskRewardContainer;
	private GameObject m_Teamtasks;
	
	private GameObject huangBangConsumeObj;
	private UILabel doubleConsumeLbl;
	private UISprite doubleConsumeIcon;
	
	private GameObject doubleCheck;
	private GameObject acceptObj;
	private GameObject giveUpObj;
	private GameObject deliverObj;
	private GameObject refreshObj;
	private GameObject quickFinishObj;
	private GameObject gotoObj;
	private GameObject hongMengPanelObj;

	/// <summary>
	/// Quest shown on the right side. QuestItemClick and ShowRelationPanel set it, and the accept,
	/// give-up, deliver, goto and quick-finish handlers read it. UpdateQuestInfo redraws only when
	/// an update names this id or -1.
	/// </summary>
	private int curQuestId = 0;
	/// <summary>
	/// Quest type selected in the left column; QuestTypeClick sets it. ShowInfoPanel,
	/// AcceptBtnOnClick, RefreshBtnOnClick, RefreshCurKindQuest and OnQuestReposition all branch on
	/// it.
	/// </summary>
	public int curTpyeClick = 0;
	/// <summary>
	/// Quest id taken from a string open parameter. OnStart zeroes it on each open, so
	/// OnOpenComplete clicks it only when the current open supplied one.
	/// </summary>
	private int tempQuestID = 0;
	
	private UIIcon refreshIcon;
	private UILabel refreshNumLbl;	
	private GameObject boxGetted;

	/// <summary>
	/// Luck value currently drawn on the bar. Update raises it by one per frame while it is at most
	/// maxLuckValue, so the bar counts up instead of jumping.
	/// </summary>
	private int curLuckValue;
	/// <summary>
	/// Denominator of the bar label and fill, e.g. curLuckValue 35 shows "35/100" and fill 0.35.
	/// UpdateBoxAnim(true) also uses it as the count-up target.
	/// </summary>
	private int luckValue = 100;
	/// <summary>
	/// Upper bound of Update's per-frame count-up; UpdateBoxAnim sets it.
	/// </summary>
	private int maxLuckValue;
	/// <summary>
	/// Countdown of 0.5 s, armed when the drawn value reaches luckValue. When it runs out during
	/// the box animation, boxGetted is shown.
	/// </summary>
	private float animTime = 0f;
	/// <summary>
	/// Second countdown of 0.2 s, started when animTime ends. When it expires the animation flag
	/// clears and the bar resyncs from questManager.
	/// </summary>
	private float boxOpenTime = 0f;
	/// <summary>
	/// While true, UpdateBoxAnim returns at once and Update advances the two box timers.
	/// </summary>
	private bool isBoxAnimPlaying = false;
	
	/// <summary>
	/// Type entry to click in OnOpenComplete. OnStart derives it from the open parameter, and it is
	/// 0 when that parameter is null.
	/// </summary>
	private int OpenStartQuestType;
	private CommonCurrencyHelper currencyHelper;

    /// <summary>
    /// Set when OnStart receives this response and cleared on every OnStart. OnOpenComplete passes
    /// it to UI 1 of the same module.
    /// </summary>
    private ProtoQuest.C0598_QuestBusinessHelpPanelRespMessage businessHelpResp = null;

    //监察
    private ContainerWidget teamReardCon;
    private UILabel teamQuestTypelbl;
    private UILabel teamTimeLbl;
    private UILabel teamMemNumLbl;
    private UILabel teamTargetDetailLbl;
    private GameObject teamUnAcceptPanelObj;
    private GameObject questRewardDes;

    //工会建设
    private UILabel mUnionBuild;

    //npc关系面板
    private GameObject mRelationPanelObj;
    private GameObject mRelationAcceptObj;
    private GameObject mRelationUnAcceptObj;
    private GameObject mRelationPanel;
    private ContainerWidget mRelationPanelGrid;
    private GameObject mRelationHead;
    private UILabel mRelationTaskTarget;
    private UILabel mRelationTaskDetail;
    private ContainerWidget mRelationTaskRewardContainer;
    private GameObject mRelationGotoBtn;
    private GameObject mRelationOver;
    private UILabel mRelationTaskNpcName;
    private UILabel mRelationTaskNpcRelationAdd;
    private UILabel mRelationTaskPrestigeRewardValue;
    private UILabel mRelationTaskPrestigeRewardName;
    private GameObject mRelationExtraTaskRewardsObj;
    private UILabel mRelationExtraTaskRewardsDesc;
    private ContainerWidget mRelationExtraTaskRewardContainer;
    //默认界面
    private GameObject mDefault;


    /// <summary>
    /// Caches each assembled widget by its GameObject name, with one else-if arm per name; a name
    /// matching no arm is ignored. Some arms keep the widget wrapper, some a component on it, some
    /// a child found by a fixed path, and teamAcceptBtn and getTeamBtn only bind click handlers.
    /// ManualAssembleUI and the show methods use these fields directly, so every named object must
    /// have passed through here first.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
		if (widget.widgetGo.name == "questKindCon") //第一列宏梦任务，折扣任务等类型
        {
			questTypeCon = widget as ContainerWidget;
			// The scroll view sits on the same GameObject as the type container; OnQuestReposition
			// and the guide coroutines move its vertical bar.
			questTypeScroll = widget.widgetGo.GetComponent<UIScrollView>();
		}
		else if (widget.widgetGo.name == "rewardCon")//任务奖励
        {
			questRewardCon = widget as ContainerWidget;		
		}
		else if (widget.widgetGo.name == "formRewardCon")
        {
			formRewardCon = widget as ContainerWidget;		
		}
		else if (widget.widgetGo.name == "questNamelbl")//任务名称
        {
			questNameLbl = widget as SUILableWidget;
		}
		else if (widget.widgetGo.name == "UnionBuild")
		{
			mUnionBuild = widget.widgetGo.GetComponent<UILabel>();
		}
		else if (widget.widgetGo.name == "revertTimeDesLbl")
        {
			revertTimeLbl = widget as SUILableWidget;
		}
		else if (widget.widgetGo.name == "questDetailLbl")//任务详情
        {
			questDetailLbl = widget as SUILableWidget;
		}
		else if (widget.widgetGo.name == "questkillLbl")//击杀目标
		{
			questKillLbl = widget as SUILableWidget;
		}
		else if (widget.widgetGo.name == "LuckBar")//幸运槽
		{
			luckBar = widget as ProgressBarWidget;
		}
		else if (widget.widgetGo.name == "probarLbl")//幸运槽label
		{
			progressBarLbl = widget as SUILableWidget;
		}
		else if (widget.widgetGo.name == "questTargetLbl")//任务目标
        {
			questTargetLbl = widget as SUILableWidget;
		}
		else if (widget.widgetGo.name == "HongMengBoxObj")//宏梦宝箱
        {
			hongMengBoxObj = widget.widgetGo;
			// The "Get" child is hidden by UpdateBoxAnim(false) and shown by Update when animTime
			// runs out.
			boxGetted = widget.widgetGo.transform.Find("Get").gameObject;
		}
		else if (widget.widgetGo.name == "MultiTasksRewardsObj")//多次奖励
        {
			multiTaskRewardsObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "MultiTasksRewardsDeslabel")//多次奖励
        {
			multiTaskRewardsDesc = widget.widgetGo.GetComponent<UILabel>();		
		}
		else if (widget.widgetGo.name == "MultiTasksRewardsCon")//多次奖励
        {
			multiTaskRewardContainer = widget as ContainerWidget;		
		}
		else if (widget.widgetGo.name == "huangBangConsumeObj")//兑换
        {
			huangBangConsumeObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "Teamtasks")//组队
		{
			m_Teamtasks  = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "DoubleBtn")//兑换
        {
			// DoubleBtn itself is not cached, only its num label and icon. SetBtnConsumeState
			// fills them with the double-reward cost.
			doubleConsumeLbl = widget.widgetGo.transform.Find("num").GetComponent<UILabel>();
			doubleConsumeIcon = widget.widgetGo.transform.Find("icon").GetComponent<UISprite>();
		}
		else if (widget.widgetGo.name == "DoubleCheck")//兑换
        {
			doubleCheck = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "HongMenPanelObj")
        {
			hongMengPanelObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "money_component")
        {
			// Adds a new CommonCurrencyHelper component to this object; OnOpenComplete calls its
			// Init on each open.
			currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
		}
		else if (widget.widgetGo.name == "AcceptBtn")//接受按钮
        {
			acceptObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "GiveupBtn")//放弃按钮	
        {
			giveUpObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "DelivertBtn")//提交按钮
        {
			deliverObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "RefreshBtn")//刷新按钮
        {
			refreshObj = widget.widgetGo;
			// timeLabel shows either the free refresh count or the refresh cost, and consumeObj is
			// the cost icon; SetBtnConsumeState switches between the two.
			refreshNumLbl = widget.widgetGo.transform.Find("timeLabel").GetComponent<UILabel>();
			refreshIcon = widget.widgetGo.transform.Find("consumeObj").GetComponent<UIIcon>();	
		}
		else if (widget.widgetGo.name == "QuickFinishBtn")//快速完成按钮
        {
			quickFinishObj = widget.widgetGo;
			// The num and icon children show the quick-finish cost that SetBtnConsumeState writes.
			questQuickFinishNumLbl  = widget.widgetGo.transform.Find("num").GetComponent<UILabel>();	
			questQuickFinishIcon = widget.widgetGo.transform.Find("icon").GetComponent<UISprite>();	
		}
		else if (widget.widgetGo.name == "GotoBtn")//领取或前往按钮
        {
			gotoObj = widget.widgetGo;
		}
		else if (widget.widgetGo.name == "teamAcceptBtn") //交接任务
        {
			UIEventListener.Get(widget.widgetGo).onClick = AcceptTeamQuestOnClick;
		}
        else if (widget.widgetGo.name == "getTeamBtn")//查询组队任务
        {
            UIEventListener.Get(widget.widgetGo).onClick = GetTeamOnClick;
        }
        else if (widget.widgetGo.name == "teamRewardCon")//组队奖励
        {
            teamReardCon = widget as ContainerWidget;
        }
        else if (widget.widgetGo.name == "teamQuestTypelbl")//组队任务类型
        {
            // These team fields keep only the inner label of the SUILableWidget, so later code
            // writes .text on them directly.
            teamQuestTypelbl = (widget as SUILableWidget).lable;
        }
        else if (widget.widgetGo.name == "teamTimeLbl")//组队完成时间
        {
            teamTimeLbl = (widget as SUILableWidget).lable;
        }
        else if (widget.widgetGo.name == "teamMemNumLbl")//组队人数
        {
            teamMemNumLbl = (widget as SUILableWidget).lable;
        }
        else if (widget.widgetGo.name == "teamTargetDetailLbl")//组队任务详情
        {
            teamTargetDetailLbl = (widget as SUILableWidget).lable;
        }
        else if (widget.widgetGo.name == "TeamUnAcceptPanelObj")
        {
            teamUnAcceptPanelObj = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "questReward") //任务奖励字描述
        {
            questRewardDes = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "NpcRelatePanelObj")
        {
            mRelationPanelObj = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "Accepted")
        {
            mRelationAcceptObj = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "UnAccept")
        {
            mRelationUnAcceptObj = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "RelationPanel")
        {
            mRelationPanel = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "RelationGrid")
        {
            mRelationPanelGrid = widget as ContainerWidget;
        }
        else if (widget.widgetGo.name == "RelationHead")
        {
            mRelationHead = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "RelationRewardCon")
        {
            mRelationTaskRewardContainer = widget as ContainerWidget;
        }
        else if (widget.widgetGo.name == "RelationTargetLbl")
        {
            mRelationTaskTarget = widget.widgetGo.GetComponent<UILabel>();
        }
        else if (widget.widgetGo.name == "RelationDetailLbl")
        {
            mRelationTaskDetail = widget.widgetGo.GetComponent<UILabel>();
        }
        else if (widget.widgetGo.name == "RelationGotoBtn")
        {
            mRelationGotoBtn = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "RelationOver")
        {
            mRelationOver = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "RelationRewardName")
        {
            mRelationTaskNpcName = widget.widgetGo.GetComponent<UILabel>();
        }
        else if (widget.widgetGo.name == "RelationRewardValue")
        {
            mRelationTaskNpcRelationAdd = widget.widgetGo.GetComponent<UILabel>();
        }
        else if (widget.widgetGo.name == "PrestigeRewardValue")
        {
            mRelationTaskPrestigeRewardValue = widget.widgetGo.GetComponent<UILabel>();
            // The prestige name label is a child of PrestigeRewardValue, so both come from the
            // same widget.
            mRelationTaskPrestigeRewardName = widget.widgetGo.transform.Find("PrestigeRewardName").GetComponent<UILabel>();
        }
        else if (widget.widgetGo.name == "NpcRalateExtraTasksRewardsObj")
        {
            mRelationExtraTaskRewardsObj = widget.widgetGo;
        }
        else if (widget.widgetGo.name == "NpcRalateExtraTasksRewardsDeslabel")
        {
            mRelationExtraTaskRewardsDesc = widget.widgetGo.GetComponent<UILabel>();
        }
        else if (widget.widgetGo.name == "NpcRalateExtraTasksRewardsCon")
        {
            mRelationExtraTaskRewardContainer = widget as ContainerWidget;
        }        
        else if (widget.widgetGo.name == "Default")
        {
            mDefault = widget.widgetGo;
        }        
    }

    /// <summary>
    /// Builds a 2601 team-list request with targetType 5, sends it through GameServerHelper, then
    /// opens UI 0 of the team module.
    /// </summary>
    private void GetTeamOnClick(GameObject go)
    {
        ProtoTeam.C2601_TeamListReqMessage req = new ProtoTeam.C2601_TeamListReqMessage();
        req.targetType = 5;
        Notification notify = GameServerHelper.GetInstance().GetMessage(2601);
        notify.SetData<ProtoTeam.C2601_TeamListReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notify);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, null);
    }

    private void AcceptTeamQuestOnClick(GameObject go)
    {
        // Asks questManager to accept a quest of type 8, the same type that ShowUnAcceptTeamPanel
        // reads.
        RoleCharacter.GetInstance().RolePlayer.questManager.sendAcceptTeamQuestMessage(8);
    }

    public void ShowInfoPanel()
    {
        // Picks the right-side view from curTpyeClick and from how many quests of that type the
        // role holds. Type 8 with none shows teamUnAcceptPanelObj, and types 0, 1 or 7 with none
        // show mDefault. Type 10 shows the relation panel whatever the count, and any other case
        // shows hongMengPanelObj. Example: type 1 with two quests falls to the last branch. Each
        // branch writes all four views, so exactly one stays active.
        int count = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestByType(curTpyeClick).Count;
        if (curTpyeClick == 8 && count <= 0)
        {
            mDefault.SetActive(false);
            hongMengPanelObj.SetActive(false);
            mRelationPanelObj.SetActive(false);
            teamUnAcceptPanelObj.SetActive(true);
        }
        else if ((curTpyeClick == 0 || curTpyeClick == 1 || curTpyeClick == 7) &&  count <= 0)
        {
            mDefault.SetActive(true);
            hongMengPanelObj.SetActive(false);
            mRelationPanelObj.SetActive(false);
            teamUnAcceptPanelObj.SetActive(false);
        }
        else if (curTpyeClick == 10)
        {
            mDefault.SetActive(false);
            hongMengPanelObj.SetActive(false);
            teamUnAcceptPanelObj.SetActive(false);
            mRelationPanelObj.SetActive(true);
        }
        else
        {
            mDefault.SetActive(false);
            hongMengPanelObj.SetActive(true);
            teamUnAcceptPanelObj.SetActive(false);
            mRelationPanelObj.SetActive(false);
        }
    }
	
    protected override void ManualAssembleUI()
    {
        // Needs the containers cached by OnPostWidgetAssemble. One SumQuestGoodsItem template
        // serves all six reward containers, and the relation grid uses a QuestRelationNpcItem
        // template.
        QuestTypeItem typeItem = base.Module.LoadGameObject("QuestTypeItem").EnsureComponent<QuestTypeItem>();
        questTypeCon.SetPrefab(typeItem);
        typeItem.SetModule(58);
        SumQuestGoodsItem goodsItem = base.Module.LoadGameObject("Goods_item").EnsureComponent<SumQuestGoodsItem>();
        QuestRelationNpcItem conItem = base.Module.LoadGameObject("NpcRelationTemplate").EnsureComponent<QuestRelationNpcItem>();
        questRewardCon.SetPrefab(goodsItem);
        teamReardCon.SetPrefab(goodsItem);
        formRewardCon.SetPrefab(goodsItem);
        multiTaskRewardContainer.SetPrefab(goodsItem);
        mRelationTaskRewardContainer.SetPrefab(goodsItem);
        mRelationExtraTaskRewardContainer.SetPrefab(goodsItem);
        mRelationPanelGrid.SetPrefab(conItem);
    }

    public override String DefaultLayer
    {
        get { return "main"; }
    }
	
	public override String Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get{ return true; }
	}

    public override void OnStart(object param = null)
    {
		// Resets per-open state, then derives the starting type from param. Null gives 0, an int
		// is the type itself, and a string "questId_type" gives both ids. A business-help response
		// forces type 3 and keeps the message. Example: "1203_4" sets tempQuestID 1203 and
		// OpenStartQuestType 4. A string without '_' or with non-numeric parts throws from the
		// index or int.Parse. A param of any other type leaves OpenStartQuestType at its previous
		// value.
		tempQuestID = 0;
        businessHelpResp = null;
        if (param == null)
        {
            OpenStartQuestType = 0;
        }
        else if (param is int){
        	OpenStartQuestType = (int)param;
        }
        else if (param is string){
        	string[] questInfo = ((string)param).Split('_');
        	OpenStartQuestType = int.Parse(questInfo[1]);
        	tempQuestID = int.Parse(questInfo[0]);
        }
        else if (param is ProtoQuest.C0598_QuestBusinessHelpPanelRespMessage)
        {
            businessHelpResp = param as ProtoQuest.C0598_QuestBusinessHelpPanelRespMessage;
            OpenStartQuestType = 3;
        }
        GameQuestManager questManager = RoleCharacter.GetInstance().RolePlayer.questManager;
		// The type list is rebuilt on each open from the entries questManager returns for the
		// role's current level.
		questTypeCon.SetContents(questManager.GetRightBasicItemList(RoleCharacter.GetInstance().Level).ToArray()); 
        questKillLbl.Text = String.Empty;
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.LEFT;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param)
    {
	}

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Order on open: init the currency bar, then take the luck value, click the starting type,
        // click the quest from a string parameter, open UI 1 with any business-help reply, and
        // finally start guides.
        currencyHelper.Init();
		// Starting the drawn value at the manager's current value means the bar shows it at once
		// instead of counting up from an old value.
		curLuckValue = RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue;
		for (int i=0;i<questTypeCon.container.Count;i++){
			QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
			// Every entry whose questType matches is clicked, not just the first; with no match,
			// no type gets selected here.
			if (typeItem.questType == OpenStartQuestType){
				typeItem.CurTypeOnClick(null);
			}
		}
		// Only a positive id is clicked, so an int or null parameter only selects the type.
		if (tempQuestID > 0) {
			QuestItemClick(tempQuestID);
		}
        if (businessHelpResp != null)
        {
            // QuestItemClick closes UI 1 again for types other than 3 and 10.
            base.Module.OpenUI(1, businessHelpResp);
        }
        ShowPlayerGuide();
    }

    public void UpdateQuestInfo(int questId) {
		// Example: with curQuestId 12, an update for 12 or for -1 redraws quest 12, and one for 15
		// is ignored.
		if (questId != -1 && curQuestId != questId) {
			return;
		}
		QuestItemClick(curQuestId);
	}
	
	public void QuestItemClick(int questId) {
		// Shows one quest. It stores the id and resets the views to the detail panel, then fills
		// cost buttons, the name and per-type extras. Next it picks buttons from the quest state,
		// fills target, detail and rewards, and updates the selection in the type list. Types 3
		// and 10 hide the detail panel, request their data from the server and return, so none of
		// the later steps run for them.
		curQuestId = questId;
		mDefault.SetActive(false);
		hongMengBoxObj.SetActive(false);
		multiTaskRewardsObj.SetActive(false);
		hongMengPanelObj.SetActive(true);
        teamUnAcceptPanelObj.SetActive(false);
        mRelationPanelObj.SetActive(false);

		// The result is dereferenced at once, so questId must belong to a quest the manager holds.
		ProtoQuest.RoleQuestItem questItem = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(questId);

		// This runs before the state switch below because the button-state helpers hide some of
		// the refresh and quick-finish buttons it may show.
		SetBtnConsumeState(questItem.questBaseItem.type);
		questNameLbl.lable.text = string.Format("{0}{1}", RoleCharacter.GetInstance().RolePlayer.questManager.GetQuestNamePre(questItem.questBaseItem.type), questItem.questBaseItem.questName);
		switch(questItem.questBaseItem.type){
		case 2:
			hongMengBoxObj.SetActive(true);
			mUnionBuild.text = string.Empty;
			ShowHongMenBoxUI(questItem);
            // UI 1 is closed here for every type except 3 and 10.
            base.Module.CloseUI(1);
			break;
        case 4:
		case 5:
			ProtoQuest.QuestBasicItem item = RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(questItem.questBaseItem.type);
			// Types 4 and 5 show the repeat-reward block and union-build text only when their
			// basic item carries timesAwardShowItem. Otherwise the block stays hidden and
			// mUnionBuild keeps its previous text.
			if (item.timesAwardShowItem != null)
            {
				multiTaskRewardsObj.SetActive(true);
				multiTaskRewardsDesc.text = item.timesAwardDesc;
				List<ProtoGoodsCommon.GoodsLiteItem> tmpList = item.timesAwardShowItem;
				List<ItemCell> tmpRewardsList = CommonTools.GetItemCell(tmpList); 
				multiTaskRewardContainer.container.SetContents(tmpRewardsList.ToArray());
                multiTaskRewardContainer.container.Reposition();
				mUnionBuild.text = item.addedContent;
			}
            base.Module.CloseUI(1);
			break;
			
		case 3: //点击折扣任务
			hongMengPanelObj.SetActive(false);
            teamUnAcceptPanelObj.SetActive(false);
            mRelationPanelObj.SetActive(false);
			mUnionBuild.text = string.Empty;
			// Type 3 only hides the views and sends the 599 request, so giveUp, the buttons and
			// the rewards keep what they showed before.
			SendLoopShopInfo();
			return;
        case 10:
            // Type 10 fills the extra-reward block of the relation panel and then sends a type-10
            // 451 request. ShowRelationPanel draws the rest of that panel from a C0587 message.
            hongMengPanelObj.SetActive(false);
            teamUnAcceptPanelObj.SetActive(false);
            mRelationPanelObj.SetActive(false);
            mRelationExtraTaskRewardsObj.SetActive(false);
			ProtoQuest.QuestBasicItem relationitem = RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(questItem.questBaseItem.type);
            if (relationitem.timesAwardShowItem != null)
            {
                mRelationExtraTaskRewardsObj.SetActive(true);
                mRelationExtraTaskRewardsDesc.text = relationitem.timesAwardDesc;
                List<ProtoGoodsCommon.GoodsLiteItem> tmpList = relationitem.timesAwardShowItem;
                List<ItemCell> tmpRewardsList = CommonTools.GetItemCell(tmpList);
                mRelationExtraTaskRewardContainer.container.SetContents(tmpRewardsList.ToArray());
                mRelationExtraTaskRewardContainer.container.Reposition();
                mUnionBuild.text = relationitem.addedContent;
            }
		    SendRelationInfo();
		    return;
        default:
            mUnionBuild.text = string.Empty;
            base.Module.CloseUI(1);
		    break;
		}
		if (questItem.questBaseItem.giveUp) {
			giveUpObj.SetActive(true);
		}
		else {
			giveUpObj.SetActive(false);
		}
		#region 道具任务状态
		try{
		// For condition type 12 outside type 3, the state is recomputed from the role's count of
		// the first condition item: enough items gives 1 (deliver), fewer gives 3 (goto). Example:
		// condNum 5 with 3 held sets state 3. Any exception is logged and the state is left as it
		// was.
		if(questItem.questBaseItem.questCondType == 12 && questItem.questBaseItem.type != 3 && questItem.roleQuestConditionItemList.Count > 0){
			int currentNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(questItem.roleQuestConditionItemList[0].goodsItem.goodsId,false,false);
            if(currentNum >= questItem.roleQuestConditionItemList[0].condNum)
            {
                questItem.state = 1;
            }
            else
            {
                questItem.state = 3;
            }
		}
		}catch (Exception e) { Debug.LogError(e.ToString()); }
		#endregion
		// States 2, 3, 1 and 5 each pick a button set. Any other state leaves the buttons as
		// SetBtnConsumeState and the previously shown quest left them.
		switch (questItem.state) {
		case 2:
			SetAcceptBtnState();
			break;
		case 3:
			SetAcceptedBtnState();
			break;
		case 1:
			SetDeliverBtnState();
			break;
		case 5:
			SetFailBtnState();
			break;
		}
		ShowPanelInfo(questItem);

		// Each type entry resets its selection against questId, then the list is laid out again.
		for (int i=0;i<questTypeCon.container.Count;i++){
			QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
			typeItem.ResetSingleItem(questId);
        }
        questTypeCon.container.Reposition();
	}

    private void ShowHongMenBoxUI(ProtoQuest.RoleQuestItem item)
    {
        UpdateBoxAnim();
    }

    public void UpdateBoxAnim(bool playAnim = false){
		// While the box animation runs, calls are ignored. With playAnim true, luckValue becomes
		// the count-up target, so Update raises the bar to full and arms the timers. With false,
		// boxGetted is hidden and the bar syncs to the manager. A rise becomes the new target,
		// while a drop snaps curLuckValue down. Example: drawn 40 and manager 55 give maxLuckValue
		// 55 and a count from 40 to 55.
		if (isBoxAnimPlaying){
			return;
		}
		if (playAnim){
			maxLuckValue = luckValue;
			isBoxAnimPlaying = true;
		}
		else{
            boxGetted.SetActive(false);
            if (curLuckValue <= RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue)
            {
                maxLuckValue = RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue;
            }
            else
            {
                curLuckValue = RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue;
                maxLuckValue = curLuckValue;
            }
			progressBarLbl.Text = string.Format("{0}/{1}",curLuckValue,luckValue);
			luckBar.Value = (float)curLuckValue/(float)luckValue;
		}
	}
	
	public void RefreshLuckValue(){
		// Snaps the bar to the manager's value without counting up. maxLuckValue is untouched, so
		// Update keeps stepping only while curLuckValue is still at or below it.
		curLuckValue = RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue;
		progressBarLbl.Text = string.Format("{0}/{1}",curLuckValue,luckValue);
		luckBar.Value = (float)curLuckValue/(float)luckValue;
	}

	private void Update() {
		// Draws first and then increments, so the final frame of a count-up shows maxLuckValue and
		// leaves curLuckValue one above it, which stops the block. Example: from 98 with target
		// 100, frames draw 98, 99 and 100, and the frame drawing 100 arms animTime.
		if (curLuckValue <= maxLuckValue){
			progressBarLbl.Text = string.Format("{0}/{1}",curLuckValue,luckValue);
			luckBar.Value = (float)curLuckValue/(float)luckValue;
			if (curLuckValue >= luckValue){
				animTime = 0.5f;
			}
			++curLuckValue;
		}
		// The timers advance only during the box animation: animTime first, then boxOpenTime.
		if (!isBoxAnimPlaying){
			return;
		}
		if (animTime > 0f){
			animTime -= Time.deltaTime;
			if (animTime <= 0f){
				boxGetted.SetActive(true);
                boxOpenTime = 0.2f;
			}
		}
		else if (boxOpenTime > 0f) {
            boxOpenTime -= Time.deltaTime;
			if (boxOpenTime <= 0f){
				isBoxAnimPlaying = false;
				curLuckValue = RoleCharacter.GetInstance().RolePlayer.questManager.RingChestLuckValue;
				// With the flag cleared, this call takes the non-animated branch and hides
				// boxGetted again.
				UpdateBoxAnim();
			}
		}
	}

	public void UpdateKindInfo(int param){
		// Pushes the latest basic item for type param into each entry with that questType; other
		// entries keep their content.
		for (int i=0;i<questTypeCon.container.Count;i++){
			if ((questTypeCon.container.GetItem(i) as QuestTypeItem).questType == param){
				(questTypeCon.container.GetItem(i) as QuestTypeItem).SetContent(RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(param));
			}
		}
	}
	
	private void SetBtnConsumeState(int questType){
		// Shows each cost widget only when its spend exists in the type's basic item, and
		// resetType picks the revert-time text (1, 2 or none). The item is dereferenced at once,
		// so the type must be one the manager knows.
		ProtoQuest.QuestBasicItem item = RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(questType);
		if (item.doubleRewardSpend != null){
			huangBangConsumeObj.SetActive(true);
			// Example: cost 20 with 15 tokens renders "[ff0000]20", while 20 or more tokens prefix
			// CommonTools.General instead. The checkbox mirrors the static
			// QuestConstants.doubleSpend, so the choice carries across quests and opens.
			doubleConsumeLbl.text = ((RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(item.doubleRewardSpend.type) >= item.doubleRewardSpend.num) ? CommonTools.General : "[ff0000]") +  item.doubleRewardSpend.num;
            CommonTools.SetTokenTypeSmallIcon(doubleConsumeIcon, item.doubleRewardSpend.type);
			doubleCheck.SetActive(QuestConstants.doubleSpend);
		}
		else {
			huangBangConsumeObj.SetActive(false);
		}
		if (item.refreshSpend != null){
			refreshObj.SetActive(true);
			int remainTimes = item.freeRefreshTimes;
			// With free refreshes left, string 413 is formatted with the count and the cost icon
			// is hidden. At 0, the token cost and its icon are shown.
			if (remainTimes > 0){
				refreshNumLbl.text = string.Format(ManualLangCommon.GetString(413),remainTimes);
                refreshIcon.gameObject.SetActive(false);
			}
			else {
				refreshNumLbl.text = item.refreshSpend.num.ToString();
                refreshIcon.gameObject.SetActive(true);
				refreshIcon.mMakePerfect = true;
				refreshIcon.IconID = CommonTools.GetTokenTypeIcon(item.refreshSpend.type);
			}
		}
		else {
			refreshObj.SetActive(false);
		}
		if (item.directCompleteSpend != null){
			quickFinishObj.SetActive(true);	
			questQuickFinishNumLbl.text = item.directCompleteSpend.num.ToString();
			CommonTools.SetTokenTypeSmallIcon(questQuickFinishIcon, item.directCompleteSpend.type);
		}
		else {
			quickFinishObj.SetActive(false);
		}
		switch (item.resetType){
		case 1:
			revertTimeLbl.Text = ManualLangCommon.GetString(58018);
			break;
		case 2:
			revertTimeLbl.Text = ManualLangCommon.GetString(58019);
			break;
		default:
			revertTimeLbl.Text = String.Empty;
			break;
		}
	}
	
	private void ShowPanelInfo(ProtoQuest.RoleQuestItem item) {
		// Fills target and detail text and the reward list. The reward container is cleared first,
		// so a null rewardItemList leaves it empty and skips the team block and questRewardDes.
		questTargetLbl.Text = CommonTools.General_Black+ RoleCharacter.GetInstance().RolePlayer.questManager.getQuestStr(item);
		questDetailLbl.Text = CommonTools.General_Black + item.questBaseItem.questDesc;
		questRewardCon.container.Clear();

		if (null == item.questBaseItem.rewardItemList)
        {
		    return;
		}
        else if(item.questBaseItem.type == 8)
        {
            // The single m_Teamtasks object moves into the detail panel for type 8 and into the
            // unaccepted team panel for other types. formRewardCon is refilled from formTokenItem
            // in both cases.
            m_Teamtasks.transform.parent = hongMengPanelObj.gameObject.transform;
            teamMemNumLbl.text = RoleCharacter.GetInstance().RolePlayer.questManager.number;
            List<ItemCell> teamReward = CommonTools.GetItemCell(RoleCharacter.GetInstance().RolePlayer.questManager.formTokenItem);
            formRewardCon.SetContents(teamReward.ToArray());
            formRewardCon.container.Reposition();
        }
        else
        {
            m_Teamtasks.transform.parent = teamUnAcceptPanelObj.gameObject.transform;
            teamMemNumLbl.text = RoleCharacter.GetInstance().RolePlayer.questManager.number;
            List<ItemCell> teamReward = CommonTools.GetItemCell(RoleCharacter.GetInstance().RolePlayer.questManager.formTokenItem);
            formRewardCon.SetContents(teamReward.ToArray());
            formRewardCon.container.Reposition();
        }
        questRewardDes.SetActive(true);
        List<ItemCell> rewardList = CommonTools.GetItemCell(item.questBaseItem.rewardItemList);
        // An empty converted list leaves the cleared container empty while questRewardDes stays
        // shown.
        if (rewardList == null || rewardList.Count <= 0)
        {
			return;
		}
		questRewardCon.SetContents(rewardList.ToArray());
        questRewardCon.container.Reposition();
	}

    public void ShowUnAcceptTeamPanel()
    {
        // Shows the unaccepted view for type 8 and fills it from that type's basic item and from
        // questManager's team lists.
        mDefault.SetActive(false);
        hongMengPanelObj.SetActive(false);
        teamUnAcceptPanelObj.SetActive(true);
        mRelationPanelObj.SetActive(false);
        base.Module.CloseUI(1);
        ProtoQuest.QuestBasicItem item = RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(8);
        teamQuestTypelbl.text = item.name;
        // Shows remaining over max, e.g. maxTime 5 and curTime 2 show "3/5".
        teamTimeLbl.text = string.Format("{0}/{1}",item.maxTime - item.curTime,item.maxTime);
        teamTargetDetailLbl.text = ManualLangCommon.GetString(898);
        teamMemNumLbl.text = RoleCharacter.GetInstance().RolePlayer.questManager.number;

        List<ItemCell> tmpRewardsList = CommonTools.GetItemCell(RoleCharacter.GetInstance().RolePlayer.questManager.TeamshowItem);
        teamReardCon.SetContents(tmpRewardsList.ToArray());
        teamReardCon.container.Reposition();

        List<ItemCell> teamReward = CommonTools.GetItemCell(RoleCharacter.GetInstance().RolePlayer.questManager.formTokenItem);
        formRewardCon.SetContents(teamReward.ToArray());
        formRewardCon.container.Reposition();
    }

    public void ShowRelationPanel(ProtoQuest.C0587_QuestRelationPanelRespMessage pMsg)
    {
        // Draws the relation view from a C0587 reply, whose state values are given in the comment
        // below.
        mDefault.SetActive(false);
        hongMengPanelObj.SetActive(false);
        teamUnAcceptPanelObj.SetActive(false);
        mRelationPanelObj.SetActive(true);
        base.Module.CloseUI(1);
        //状态 1 已接取 2 未接取 3 已满次数
        if (pMsg.state != 1)
        {
            mRelationAcceptObj.SetActive(false);
            mRelationUnAcceptObj.SetActive(true);
            //排个序先~
            pMsg.npcItems.Sort((ProtoQuest.QuestRelationNpcItem x, ProtoQuest.QuestRelationNpcItem y) =>
            {
                return y.intimacy.CompareTo(x.intimacy);
            });

            foreach (ProtoQuest.QuestRelationNpcItem t in pMsg.npcItems)
            {
                // At state 3 each NPC item is flagged and mRelationOver is shown.
                t.reachMaxTime = (pMsg.state == 3);
            }
            mRelationOver.SetActive(pMsg.state == 3);
            mNpcs = pMsg.npcItems;
            mNpcRelationPage = 0;
            mRelationPanelGrid.container.Clear();
            mRelationPanelGrid.SetContents(mNpcs.ToArray());
            mRelationPanelGrid.container.Reposition();
        }
        else
        {
            mRelationAcceptObj.SetActive(true);
            mRelationUnAcceptObj.SetActive(false);
            ProtoQuest.RoleQuestItem item = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(pMsg.relationItem.questId);

            // If the manager does not hold that quest, the accepted view keeps its previous
            // contents and curQuestId is unchanged.
            if (item != null)
            {
				curQuestId = pMsg.relationItem.questId;
                // The handler is assigned rather than added, so repeated calls keep a single goto
                // action. It runs GotoBtnOnClick with the curQuestId set just above.
                UIEventListener.Get(mRelationGotoBtn).onClick = (gobj) =>
                    {
                        GotoBtnOnClick();
                    };
                mRelationHead.transform.Find("Icon").GetComponent<UIIcon>().IconID = pMsg.relationItem.npcItem.icon;
                UISprite quality = mRelationHead.transform.Find("Icon/Quality").GetComponent<UISprite>();
                CommonTools.SetQuality(quality, pMsg.relationItem.npcItem.quality);
                UISprite heart = mRelationHead.transform.Find("Heart").GetComponent<UISprite>();
                heart.color = CommonTools.HexToRGB(pMsg.relationItem.npcItem.color);
                mRelationHead.transform.Find("Name").GetComponent<UILabel>().text = CommonTools.GetColorByQuality(pMsg.relationItem.npcItem.quality) + pMsg.relationItem.npcItem.name;
                // Wraps intimacy in the NPC's color tag, e.g. color ff8800 and intimacy 40 give
                // "[ff8800]40".
                mRelationHead.transform.Find("Level").GetComponent<UILabel>().text = "[" + pMsg.relationItem.npcItem.color + "]" + pMsg.relationItem.npcItem.intimacy;
                // String 58033 gets remaining and max times, e.g. maxTime 3 and curTime 1 pass 2
                // and 3.
                mRelationHead.transform.Find("Name (1)").GetComponent<UILabel>().text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(58033), pMsg.relationItem.maxTime - pMsg.relationItem.curTime, pMsg.relationItem.maxTime);
                mRelationTaskTarget.text = CommonTools.General_Black + RoleCharacter.GetInstance().RolePlayer.questManager.getQuestStr(item);
                mRelationTaskDetail.text = CommonTools.General_Black + item.questBaseItem.questDesc;
                // A positive prestige picks string 1001190, which also takes the tribe name and
                // prestige. Otherwise 1001191 takes only the NPC name and intimacy reward.
                if (pMsg.relationItem.prestige > 0)
                {
                    mRelationTaskNpcName.text = string.Format(ManualLangCommon.GetString(1001190), pMsg.relationItem.npcItem.name, pMsg.relationItem.rewardIntimacy, CommonTools.GetFellowTribeName(pMsg.relationItem.tribeId), pMsg.relationItem.prestige);
                }
                else
                {
                    mRelationTaskNpcName.text = string.Format(ManualLangCommon.GetString(1001191), pMsg.relationItem.npcItem.name, pMsg.relationItem.rewardIntimacy);
                }

				// As in ShowPanelInfo, the rewards are cleared first, and a null or empty list
				// leaves them empty.
				mRelationTaskRewardContainer.container.Clear();
				if (null == item.questBaseItem.rewardItemList)
				{
					return;
				}
				List<ItemCell> rewardList = CommonTools.GetItemCell(item.questBaseItem.rewardItemList);
				if (rewardList == null || rewardList.Count <= 0)
				{
					return;
				}
				mRelationTaskRewardContainer.SetContents(rewardList.ToArray());
                mRelationTaskRewardContainer.container.Reposition();
            }
        }
    }

	#region CommonBtnState
	private void SetAcceptBtnState() {
		// State 2: only accept shows among these, and giveUp and quickFinish are hidden. Refresh
		// keeps what SetBtnConsumeState set.
		acceptObj.SetActive(true);
		giveUpObj.SetActive(false);
		deliverObj.SetActive(false);
		gotoObj.SetActive(false);
		quickFinishObj.SetActive(false);
	}
	
	private void SetAcceptedBtnState(){
		// State 3: goto shows and refresh hides. giveUp and quickFinish keep what QuestItemClick
		// and SetBtnConsumeState set, so quick finish can be visible here.
		acceptObj.SetActive(false);
		deliverObj.SetActive(false);
		gotoObj.SetActive(true);
		refreshObj.SetActive(false);
	}
	
	private void SetDeliverBtnState(){
		// State 1: deliver is the only one shown among these; giveUp keeps its earlier setting.
		acceptObj.SetActive(false);
		deliverObj.SetActive(true);
		gotoObj.SetActive(false);
		refreshObj.SetActive(false);
		quickFinishObj.SetActive(false);
	}
	
	private void SetFailBtnState(){
		// State 5: same as state 3 except that quick finish is hidden.
		acceptObj.SetActive(false);
		deliverObj.SetActive(false);
		gotoObj.SetActive(true);
		refreshObj.SetActive(false);
		quickFinishObj.SetActive(false);
	}
	
	private void SetBtnState(bool acceptState, bool giveUpState, bool deliverState, bool gotoState, bool refreshState, bool quickFinishState) {
		
		acceptObj.SetActive(acceptState);
		giveUpObj.SetActive(giveUpState);
		deliverObj.SetActive(deliverState);	
		gotoObj.SetActive(gotoState);
		refreshObj.SetActive(refreshState);
		quickFinishObj.SetActive(quickFinishState);
	}
	#endregion
	
	public void RefreshCurKindQuest(int questtype) {
		// Reacts only when the changed type is the selected one. If quests of that type remain,
		// the type is reselected without a full reset. If none remain, the first entry in the type
		// list is clicked instead.
		if (questtype != curTpyeClick) {
			return;
		}
        if (RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestByType(curTpyeClick).Count > 0)
        {
            QuestTypeClick(curTpyeClick, false);
	    }
	    else{
            (questTypeCon.container.GetItem(0) as QuestTypeItem).CurTypeOnClick(null);
        }
	}
	
	//填充列表
	public void FillTypeQuestCon(object param){
		// Expects a C0451 reply. It copies freeRefreshTimes into the manager's basic item for the
		// reply's type when that item exists, then refreshes the type if it is the selected one.
		ProtoQuest.C0451_QuestRepeatPanelRespMessage resp = param as ProtoQuest.C0451_QuestRepeatPanelRespMessage;
		ProtoQuest.QuestBasicItem item = RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(resp.item.type);
		if (null != item){
			RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(resp.item.type).freeRefreshTimes = resp.freeRefreshTimes;
		}
		RefreshCurKindQuest(resp.item.type);
	}

	public void QuestTypeCloseTree(){
		// Unless guide (2022, 2) is open, OnQuestReposition is hooked for this layout pass.
		// Removing before adding keeps at most one subscription across repeated calls.
		if (!PlayerGuideManager.GetInstance().GuideIsOpen(2022, 2)){
			questTypeCon.container.onReposition -= OnQuestReposition;
			questTypeCon.container.onReposition += OnQuestReposition;
		}
		questTypeCon.container.Reposition();
	}
	
	public void QuestTypeClick(object param, bool reset = true){
		// param must box an int. With reset true, every entry runs ResetType against the new type.
		// With reset false, only matching entries refill their containers. The list is then laid
		// out again, with the scroll hook, and the accept guide is checked.
		curTpyeClick = (int)param;
        int count = questTypeCon.container.Count;
		int curTypeID = 0;
		for (int i = 0; reset && i < count; i++){
			QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
			if (curTpyeClick == typeItem.questType){
				curTypeID = typeItem.id;
			}
			typeItem.ResetType(curTpyeClick);
		}
		for (int i = 0; !reset && i < count; i++){
			QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
			if (curTpyeClick == typeItem.questType){
				curTypeID = typeItem.id;
				typeItem.FillContainer(true);
			}
		}
		if (!PlayerGuideManager.GetInstance().GuideIsOpen(2022, 2)){
			questTypeCon.container.onReposition -= OnQuestReposition;
			questTypeCon.container.onReposition += OnQuestReposition;
		}
		questTypeCon.container.Reposition();
		ShowAcceptMonsterGuide();
	}
	
	//重新定位
	private void OnQuestReposition(){
		// Runs once per hook: it unhooks itself, refreshes the scrollbars, then finds the selected
		// type. At index 6 or later the bar jumps to id/(count-1), capped at 0.95, e.g. id 8 of 11
		// entries gives 0.8. Earlier entries move the bar by 0.01, down if above 0 and otherwise
		// up.
		float deltaOffset = 0.0f;
        float topLoc = 0.0f;
        questTypeCon.container.onReposition -= OnQuestReposition;
		questTypeScroll.UpdateScrollbars(true);
		for (int i = 0; i < questTypeCon.container.Count; i++){
			QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
			if (i == 0){
				topLoc = typeItem.transform.localPosition.y;
			}
			if (curTpyeClick == typeItem.questType){
				if (i >= 6){
					deltaOffset = topLoc - typeItem.transform.localPosition.y;
					questTypeScroll.verticalScrollBar.value = (float)typeItem.id/(float)(questTypeCon.container.Count - 1);
					if (questTypeScroll.verticalScrollBar.value > 0.95f){
						questTypeScroll.verticalScrollBar.value = 0.95f;
					}
				}else{
					if (questTypeScroll.verticalScrollBar.value > 0.0f){
						questTypeScroll.verticalScrollBar.value -= 0.01f;
					}else{
						questTypeScroll.verticalScrollBar.value += 0.01f;
					}
				}
				break;
			}
		}
	}

	private void ShowPlayerGuide(){
		// For guide (2008, 2), the entry whose questType equals the guide's value gets a guide
		// event, and a match returns before the other checks. Otherwise (2022, 2) and (10033, 2)
		// each start a coroutine, and both can run.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2008, 2)){
			PlayerGuideData data = PlayerGuideManager.GetInstance().GetPlayerGuide(2008, 2);
			for (int i = 0; i < questTypeCon.container.Count; i++){
				QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
				if (int.Parse(data.value) == typeItem.questType){
					PlayerGuideManager.GetInstance().NewPlayerGuideEvent(typeItem.gameObject, typeItem.GuideTpyeOnClick, 2008, 2);
					return;
				}
			}
		}
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2022, 2)){
			StartCoroutine(PlayLoopShopGuide());
		}
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10033, 2))
        {
            StartCoroutine(PlayLoopGroupGuide());
        }
	}
	
	IEnumerator PlayLoopShopGuide(){
		// Refreshes the scrollbars, waits 0.1 s, then checks the guide again. Each matching entry
		// scrolls the bar to id/(count-1) and gets a guide event. There is no return, so every
		// match is handled.
		questTypeScroll.UpdateScrollbars(true);
		yield return new WaitForSeconds(0.1f);
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2022, 2)){
			PlayerGuideData data = PlayerGuideManager.GetInstance().GetPlayerGuide(2022, 2);
			for (int i = 0; i < questTypeCon.container.Count; i++){
				QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
				if (int.Parse(data.value) == typeItem.questType){
					questTypeScroll.UpdateScrollbars(true);
					questTypeScroll.verticalScrollBar.value = (float)typeItem.id/(float)(questTypeCon.container.Count - 1);
					PlayerGuideManager.GetInstance().NewPlayerGuideEvent(typeItem.gameObject, typeItem.GuideTpyeOnClick, 2022, 2);
				}
			}
		}
	}
    IEnumerator PlayLoopGroupGuide()
    {
        // Same steps as PlayLoopShopGuide, for guide (10033, 2).
        questTypeScroll.UpdateScrollbars(true);
        yield return new WaitForSeconds(0.1f);
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10033, 2))
        {
            PlayerGuideData data = PlayerGuideManager.GetInstance().GetPlayerGuide(10033, 2);
            for (int i = 0; i < questTypeCon.container.Count; i++)
            {
                QuestTypeItem typeItem = questTypeCon.container.GetItem(i) as QuestTypeItem;
                if (int.Parse(data.value) == typeItem.questType)
                {
                    questTypeScroll.UpdateScrollbars(true);
                    questTypeScroll.verticalScrollBar.value = (float)typeItem.id / (float)(questTypeCon.container.Count - 1);
                    PlayerGuideManager.GetInstance().NewPlayerGuideEvent(typeItem.gameObject, typeItem.GuideTpyeOnClick, 10033, 2);
                }
            }
        }
    }

    private void ShowAcceptMonsterGuide(){
		// Targets the accept button when (2008, 3) is open and (2008, 2) is not, or else the same
		// pair for 10033. At most one guide event is registered.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2008, 3) && !PlayerGuideManager.GetInstance().GuideIsOpen(2008, 2)){
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(acceptObj, AcceptBtnOnClick, 2008, 3);
			return;
		}
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10033, 3) && !PlayerGuideManager.GetInstance().GuideIsOpen(10033, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(acceptObj, AcceptBtnOnClick, 10033, 3);
            return;
        }
	}
	
	public void AcceptBtnOnClick() {
		// Accepting is blocked with string 58024 when maxTime is positive and curTime has reached
		// it, e.g. maxTime 10 and curTime 10. A maxTime of 0 skips the check. Otherwise the quest
		// is processed and the panel closes.
		ProtoQuest.QuestBasicItem item = RoleCharacter.GetInstance().RolePlayer.questManager.GetBasicItemByType(curTpyeClick);
		if(item.maxTime > 0 && item.curTime >= item.maxTime)
        {
			AlertHelper.Text(ManualLangCommon.GetString(58024), 3);
			return;
		}
		RoleCharacter.GetInstance().RolePlayer.questManager.ProcessQuest(curQuestId);
		SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
        SelfClose();
	}
	
	public void GiveUpBtnOnClick() {
		// Only the confirm callback, OnUseConfirm, sends the give-up. It reads curQuestId when
		// confirmed, not when the dialog opened.
		AlertHelper.openAlert(ManualLangCommon.GetString(58014),ManualLangCommon.GetString(58030), ManualLangCommon.GetString(12004), OnUseConfirm,  ManualLangCommon.GetString(12005));
	}
	
	private void OnUseConfirm(System.Object data) {
		RoleCharacter.GetInstance().RolePlayer.questManager.SendGiveUpQuest(curQuestId); 
	}
	
	public void DoubleBtnOnClick() {
		// Uses the checkbox's activeInHierarchy as the current state and stores the new one in
		// QuestConstants.doubleSpend, which SetBtnConsumeState reads back.
		if (!doubleCheck.activeInHierarchy){
			doubleCheck.SetActive(true);
            QuestConstants.doubleSpend = true;
		}
		else {
			doubleCheck.SetActive(false);
            QuestConstants.doubleSpend = false;
		}
	}
	
	//交付任务
	public void DeliverBtnOnClick() {
		// A quest whose type is not 0 and whose submitItem has no NPC id is delivered by a direct
		// request, and the panel stays open. Otherwise it is processed like accept and the panel
		// closes. Example: type 4 with an empty npcId sends the request.
		ProtoQuest.RoleQuestItem quest = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(curQuestId);
		if (quest.questBaseItem.type != 0 && string.IsNullOrEmpty(quest.questBaseItem.submitItem.npcId)){
			RoleCharacter.GetInstance().RolePlayer.questManager.SendDeliverQuestRequest(curQuestId, false);
		}
        else
        {
			RoleCharacter.GetInstance().RolePlayer.questManager.ProcessQuest(curQuestId);
			SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
			SelfClose();
		}
	}
	
	//客户端消息跳转 前往
	public void GotoBtnOnClick(){
		RoleCharacter.GetInstance().RolePlayer.questManager.ProcessQuest(curQuestId);
		SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
		// Closes through CloseBtnOnClick, so UI 1 also closes, unlike accept and deliver, which
		// only call SelfClose.
		CloseBtnOnClick();
	}
	
	//刷新任务
	public void RefreshBtnOnClick(){
		// Refresh works on the selected type, not on a quest id.
		RoleCharacter.GetInstance().RolePlayer.questManager.RefreshQuest(curTpyeClick);
	}
	
	//快速完成
	public void FinishBtnOnClick(){
		RoleCharacter.GetInstance().RolePlayer.questManager.QuickFinishQuest(curQuestId);
	}

    public void CloseBtnOnClick() {		
		SelfClose();
        base.Module.CloseUI(1);
	}

	/// <summary>
	/// Sends an empty 599 request; QuestItemClick calls it for type 3.
	/// </summary>
	public void SendLoopShopInfo(){
		ProtoQuest.C0599_QuestBusinessDataReqMessage req = new ProtoQuest.C0599_QuestBusinessDataReqMessage();
		Notification notify = GameServerHelper.GetInstance().GetMessage(599);
		notify.SetData<ProtoQuest.C0599_QuestBusinessDataReqMessage>(req);
		GameServerHelper.GetInstance().SendMessage(notify);
	}

    public void SendRelationInfo()
    {
        // Requests the repeat panel for type 10 using message 451.
        ProtoQuest.C0451_QuestRepeatPanelReqMessage req = new ProtoQuest.C0451_QuestRepeatPanelReqMessage();
        req.questType = 10;
        Notification notify = GameServerHelper.GetInstance().GetMessage(451);
        notify.SetData<ProtoQuest.C0451_QuestRepeatPanelReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

	public override void OnCloseComplete (){
        base.OnCloseComplete();
		// Clears five containers, drops unaccepted quests from the manager and raises its update
		// with null. Then, if the player-guide module is open, it calls that module. Any exception
		// is logged, which skips the remaining steps without reaching the caller.
		try{
            teamReardCon.container.Clear();
            questRewardCon.container.Clear();
            formRewardCon.container.Clear();
            multiTaskRewardContainer.container.Clear();
            questTypeCon.container.Clear();

            RoleCharacter.GetInstance().RolePlayer.questManager.RemoveUnAcceptQuest();
            RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestUpdateInvoke(null);

            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1, null);
            }
		}catch(Exception e){
			Debug.LogError(e.ToString());
		};
	}

    /// <summary>
    /// NPC list from the last relation reply whose state was not 1; it is the same list object as
    /// that reply's npcItems.
    /// </summary>
    private List<ProtoQuest.QuestRelationNpcItem> mNpcs = null;
    private int mNpcRelationPage = 0;

    public void OnClickNpcRelationLeft()
    {
    }

    public void OnClickNpcRelationRight()
    {
    }

    public void ShowDefault()
    {
        // Like ShowInfoPanel's branch for empty types 0, 1 and 7, but this also closes UI 1.
        mDefault.SetActive(true);
        hongMengPanelObj.SetActive(false);
        teamUnAcceptPanelObj.SetActive(false);
        mRelationPanelObj.SetActive(false);
        base.Module.CloseUI(1);
    }
}
