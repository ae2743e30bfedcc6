/*
 * Drives a quest-tracker panel that switches between a filtered quest list, a team-member list, an
 * instance goal panel, and city-fight or yaoxian modes that hide the first two.
 * OnPostWidgetAssemble captures widgets by GameObject name, and ManualAssembleUI then binds item
 * prefabs to those containers, so it needs them captured first. OnOpenComplete selects the quest
 * tab, rebuilds the list from the quest manager and flushes guide requests held until then. The
 * static CommonTools.s_bShowTeam flag, mIsShowCityFight and mIsShowYaoxian decide which view a tab
 * click or an empty team falls back to. mMsg2050 holds the current goal, and its null or non-null
 * state gates every goal method.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuestUI : ASteinUIBase
{
    /// <summary>
    /// 面板根;
    /// </summary>
    private GameObject mPanelRoot;

    private UIToggle mTeamBtn;
    private UIToggle mTaskBtn;
    private GameObject mTaskPanel;
    private WrapContainerWidget mTaskContainner;
    private UIScrollView scrollview;
    private UIScrollView mTeamScrollview;
    private UIRenderEffect txEffect;

    /// <summary>
    /// Quest type of the last selected quest, or -1 before any selection; HandleOnQuestUpdate uses
    /// it to reselect an item when the exact quest id is no longer listed.
    /// </summary>
    private int CurQuestTypeClick = -1;

    public QuestUI()
    {
    }

    /// <summary>
    /// Called once per assembled widget; the switch keys on the GameObject name, and names not
    /// listed here are ignored. The fields captured here are dereferenced later without null
    /// checks, so each named widget must exist.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanelRoot = widget.widgetGo;
                break;
            case "TaskBtn":
                mTaskBtn = widget.widgetGo.GetComponent<UIToggle>(); ;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickQuest;
                break;
            case "TeamBtn":
                mTeamBtn = widget.widgetGo.GetComponent<UIToggle>(); ;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTeam;
                break;
            case "TaskPanel":
                mTaskPanel = widget.widgetGo;
                break;
            case "quest_item_container":
                mTaskContainner = (widget as WrapContainerWidget);
                // The item size is set before any contents are assigned, so every layout pass of
                // the quest list uses 62.
                mTaskContainner.container.itemSize = 62;
                // The scroll view sits on the container's parent; it is later used to toggle
                // dragging, reset the scrollbar for guides and re-anchor under the chapter tip.
                scrollview = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                break;
            case "TeamPanel":
                mTeamPanel = widget.widgetGo;
                break;
            case "team_item_container":
                mTeamContain = widget as ContainerWidget;
                // Only the first team container's parent scroll view is kept; ShowTeamPanel resets
                // it whichever container is active.
                mTeamScrollview = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                break;
            case "team_item_container2":
                mTeamContain2 = widget as ContainerWidget;
                break;
            case "Follow":
                mFollowBtn = widget.widgetGo;
                UIEventListener.Get(mFollowBtn).onClick = OnClickFellow;
                break;
            case "FollowLabel":
                mFollowLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "timeLabel":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ChapterPanel":
                mChapterPanel = widget.widgetGo;
                // Must run here, right after mChapterPanel is set, because it looks up children by
                // fixed paths under it; a missing path makes GetComponent run on null and throw.
                InitChapterObj();
                break;
            case "GoalBtn":
                mGoalBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGoal;
                break;
            case "GoalPanel":
                mGoalPanel = widget.widgetGo;
                break;
            case "GoalClick":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGoalOperate;
                mGoalClickBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GoalName":
                mGoalNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoalDetail":
                mGoalDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoalContain":
                mGoalContain = widget as ContainerWidget;
                break;
            case "GoalRect":
                mGoalRect = widget.widgetGo;
                break;
            case "GoalFinger":
                mGoalFinger = widget.widgetGo.GetComponent<UITexture>();                
                CommonTools.SetTextureEffect(mGoalFinger, "ui_quest_tips", true);
                break;
        }
    }

    /// <summary>
    /// Runs after the widgets are captured: each container gets its item template, ensuring the
    /// template component exists on the loaded prefab.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        GameObject goQuestItemPrefab = Module.LoadGameObject("quest_template");
        QuestItem questItem = SteinGeneralUtils.EnsureComponent<QuestItem>(goQuestItemPrefab);
        mTaskContainner.SetPrefab(questItem);
        // The DeliverEff child and its texture are optional; when both exist, the prefab's texture
        // is limited to a fixed sub-rectangle of its image.
        var tf = goQuestItemPrefab.transform.Find("DeliverEff");
        if (tf != null)
        {
            var tex = tf.GetComponent<UITexture>();
            if(tex != null)
            {
                tex.uvRect = new Rect(0.05f, 0.333f, 0.95f, 0.333f);
            }
        }

        GameObject goTeamHeadPrefab = Module.LoadGameObject("TeamHeadTemplate");
        TeamHeadTemplate mItemTeam = SteinGeneralUtils.EnsureComponent<TeamHeadTemplate>(goTeamHeadPrefab);
        mTeamContain.SetPrefab(mItemTeam);

        GameObject goTeamHeadPrefab2 = Module.LoadGameObject("TeamHeadTemplate2");
        TeamHeadTemplate mItemTeam2 = SteinGeneralUtils.EnsureComponent<TeamHeadTemplate>(goTeamHeadPrefab2);
        mTeamContain2.SetPrefab(mItemTeam2);        

        // Subscribing here means every quest change rebuilds the list through HandleOnQuestUpdate
        // without the UI polling.
        RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestEvent += HandleOnQuestUpdate;
        

        GameObject goGoalContainPrefab = Module.LoadGameObject("QuestGoalTemplate");
        QuestGoalCondTemplate goalCondTemplate = SteinGeneralUtils.EnsureComponent<QuestGoalCondTemplate>(goGoalContainPrefab);
        mGoalContain.SetPrefab(goalCondTemplate);
    }

    #region

    /// <summary>
    /// Releases the render-texture unit if one is held and clears the field, so a second call does
    /// nothing.
    /// </summary>
    public override void OnUIDestroy()
    {

        if (txEffect != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txEffect);
            txEffect = null;
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    #region Open/Close Event Invoke

    public override void OnStart(object param)
    {
    }
    public override void OnOpenBegin()
    {
    }
    /// <summary>
    /// 打开动画完成时被调用;
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUIOpenInvoke += OnModuleUIOpenInvoke;

        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke += OnModuleUICloseInvoke;

        // The toggle is set before ShowTaskPanel so the quest tab is the selected one on every
        // open.
        mTaskBtn.value = true;
        ShowTaskPanel();

        // The quest event only fires on later changes, so the list is built once by hand with the
        // current quest data.
        HandleOnQuestUpdate(RoleCharacter.GetInstance().RolePlayer.questManager);
        // Guides are released only after the list is filled, because several guide cases search
        // the list items for their target.
        PosAnimEnd();

        // When the role-head main UI is open but inactive, this panel hides as well; otherwise it
        // shows itself and asks that module to show the role head.
        if (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN) != null
            && SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN).gameObject.activeSelf == false)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SHOW_ROLE_HEAD, true));
        }

        // Module must be a QuestModule here; its cached plot message drives the chapter tip, and a
        // null message hides the tip.
        NotifyChapterTip((Module as QuestModule).mChaptertipMsg);
    }
    /// <summary>
    /// Stops and drops the team timer if one is running, so a later stop finds nothing to stop.
    /// </summary>
    public override void OnStop(object param)
    {
        if (mTeamTimer != null)
        {
            mTeamTimer.StopTimer();
            mTeamTimer = null;
        }
    }

    /// <summary>
    /// Mirrors the subscriptions made in OnOpenComplete so the closed UI no longer receives module
    /// open/close events.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;

        SteinModuleManager.GetInstance().moduleUICloseInvoke -= OnModuleUICloseInvoke;
    }

    private void OnModuleUIOpenInvoke(ASteinModuleBase pModule, ASteinUIBase pUI)
    {
        if (pModule.ModuleID == XBModuleDefine.DefineRoleHead.MODULE_ID && pUI.UIIndex == 4)
        {
        }
    }

    private void OnModuleUICloseInvoke(int nModule, int uiIndex)
    {
        if (nModule == XBModuleDefine.DefineRoleHead.MODULE_ID && uiIndex == 4)
        {
        }
    }
    #endregion


    /// <summary>
    /// Blocked with a 3-second alert in CopyLogic scenes or while the role has the give-exp state.
    /// If the team view is showing, this switches back to the quest list; if the quest list is
    /// already showing, it forces the toggles back and opens the summary quest UI instead.
    /// </summary>
    private void OnClickQuest(GameObject go)
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001088), 3f);
            return;
        }
        if (RoleCharacter.GetInstance().HaveState(XBActorCommon.XB_ACTOR_STATE_GIVE_EXP))
        {
            AlertHelper.Text(ManualLangCommon.GetString(274), 3f);
            return;
        }
        if (CommonTools.s_bShowTeam)
        {
            ShowTaskPanel();

            // The flag is set when the list was rebuilt while hidden; repositioning now, with the
            // list visible, lays the items out, and clearing the flag stops OnEnable from doing it
            // again.
            if (mNeedTaskContainerResetPosition)
            {
                if (mTaskContainner != null && mTaskContainner.container != null)
                {
                    mNeedTaskContainerResetPosition = false;
                    mTaskContainner.container.Reposition();
                }
            }
        }
        else
        {
            mTeamBtn.Set(false);
            mTaskBtn.Set(true);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main, null);
        }
    }

    /// <summary>
    /// When the scene disallows teams, the toggles are reverted and an alert shown. Example: in a
    /// team with 2 mates and the quest list showing, the team panel opens and the method returns;
    /// clicking again while the team panel shows sends a team-list request and falls back to city
    /// fight, yaoxian or, if the scene allows tasks, the quest list.
    /// </summary>
    public void OnClickTeam(GameObject go)
    {
        if (!SteinSceneManager.GetInstance().showTeam)
        {
            mTeamBtn.value = false;
            mTaskBtn.value = true;
            AlertHelper.Text(ManualLangCommon.GetString(747), 3f);
            return;
        }

        mTeamBtn.Set(true);
        mTaskBtn.Set(false);

        //如果有队伍数据在客户端，则显示组队界面，
        if (TeamlistManager.GetInstance().InTeam)
        {
            mTeamers = TeamlistManager.GetInstance().teammateList();
            if ((mTeamers != null) && (mTeamers.Count > 0) && (!CommonTools.s_bShowTeam))
            {
                ShowTeamPanel();
                return;
            }
        }

        // Reached when there is no local team data or the team view is already shown; the request
        // goes out before the fallback view is chosen.
        SendTeamListReq();

        if (mIsShowCityFight)
        {
            ShowCityFightPanel();
        }
        else if (mIsShowYaoxian)
        {
            OnShowYaoxian();
        }
        else if (SteinSceneManager.GetInstance().showTask)
        {
            ShowTaskPanel();
        }
    }

    /// <summary>
    /// Builds the 2601 team-list request, fetches a notification object for that id from
    /// GameServerHelper, attaches the data and sends it; no reply is handled here.
    /// </summary>
    private void SendTeamListReq()
    { 
        ProtoTeam.C2601_TeamListReqMessage msg = new ProtoTeam.C2601_TeamListReqMessage();
        msg.targetType = 1;//pk
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(2601);
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }
    /// <summary>
    /// Follow-button handler. With a leader who is not the local role, it sends a 2615 follow
    /// request that toggles the current auto-follow state. As leader, or with no leader but
    /// teammates present, it sends a 2617 gather request. With neither, nothing is sent.
    /// </summary>
    public void OnClickFellow(GameObject go)
    {
        TeamlistManager.TeamMemberInfo leader = TeamlistManager.GetInstance().GetTeamLeader();
        if (leader != null)
        {
            // Role ids are compared as strings because PlayerModel.RoleId is a string while the
            // member's roleID is converted with ToString.
            if (leader.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
            {
                ProtoTeam.C2615_TeamFollowReqMessage msg = new ProtoTeam.C2615_TeamFollowReqMessage();
                // 0 asks to stop following when auto-follow is on, 1 asks to start it otherwise.
                msg.follow = AutoFollowManager.GetInst().IsAutoFollow ? 0 : 1;
                Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(2615);
                req.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(req);
            }
            else
            {
                //归队 
                ProtoTeam.C2617_TeamTogetherReqMessage msg = new ProtoTeam.C2617_TeamTogetherReqMessage();
                Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(2617);
                req.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(req);
            }
        }
        else
        {
            if (TeamlistManager.GetInstance().teammateList().Count > 0)
            {
                //归队 
                ProtoTeam.C2617_TeamTogetherReqMessage msg = new ProtoTeam.C2617_TeamTogetherReqMessage();
                Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(2617);
                req.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(req);
            }
        }
    }

    /// <summary>
    /// Applies a reposition deferred while the panel was hidden, as soon as the component becomes
    /// enabled again (for example after OnOpenComplete reactivates the GameObject).
    /// </summary>
    void OnEnable()
    {
        if (mNeedTaskContainerResetPosition)
        {
            if (mTaskContainner != null && mTaskContainner.container != null)
            {
                mNeedTaskContainerResetPosition = false;
                mTaskContainner.container.Reposition();
            }
        }
    }

    #endregion

    #region 任务数据获取
    /// <summary>
    /// Rebuilds the quest list from the manager: clear, sort, filter, set contents, lay out, set
    /// drag, then restore the selection. Any exception is logged under "questui", and the remaining
    /// steps are skipped. Before the container is captured it does nothing.
    /// </summary>
    private void HandleOnQuestUpdate(GameQuestManager questManager)
    {
        if (mTaskContainner == null)
        {
            return;
        }
 
        try
        {
            mTaskContainner.container.Clear();
            questManager.SortList();
            List<ProtoQuest.RoleQuestItem> mList = new List<ProtoQuest.RoleQuestItem>();

            for (int j = 0; j < questManager.roleQuestList.Count; j++)
            {
                // QuestMetro quests and quests flagged canAcceptShow are left out. Example: 5
                // quests with one of each give 3 rows.
                if (questManager.roleQuestList[j].questBaseItem.type == (int)ProtoQuest.QuestType.QuestMetro)
                    continue;

                if (questManager.roleQuestList[j].questBaseItem.canAcceptShow)
                    continue;

                mList.Add(questManager.roleQuestList[j]);
            }

            mTaskContainner.SetContents(mList.ToArray());


            // Repositioning a hidden container is deferred to OnEnable or the next quest-tab click
            // through the flag.
            if (mTaskContainner.widgetGo.activeInHierarchy)
            {
                mTaskContainner.container.Reposition();
            }
            else
            {
                
                mNeedTaskContainerResetPosition = true;
            }

            // With 3 or fewer rows, dragging is turned off; more rows enable it.
            if (mList.Count <= 3)
            {
                if (scrollview != null)
                {
                    scrollview.EnableDrag(false);
                }
            }
            else
            {
                scrollview.EnableDrag(true);
            }

            // The first exact quest-id match wins and returns, so the type fallback below runs
            // only when the clicked quest is gone.
            for (int i = 0; i < mTaskContainner.container.Count; i++)
            {
                QuestItem item = mTaskContainner.container.GetItem(i) as QuestItem;
                if (item.mQuestItem.questId == CurClickQuestId)
                {
                    item.SetSelectObjState(true);
                    return;
                }
            }

            for (int i = 0; i < mTaskContainner.container.Count; i++)
            {
                QuestItem item = mTaskContainner.container.GetItem(i) as QuestItem;
                if (item.mQuestItem.questBaseItem.type == CurQuestTypeClick)
                {
                    item.SetSelectObjState(true);
                    return;
                }
            }
        }
        catch (System.Exception e)
        {

            SLog.Error("questui", e.ToString());
        }
    }
    /// <summary>
    /// Records the clicked quest id and clears the selection and running effects of every other
    /// row; the matched row's type becomes the fallback for the next rebuild. If no row matches,
    /// CurQuestTypeClick keeps its old value.
    /// </summary>
    public void ResetQuestClick(int param)
    {
        CurClickQuestId = param;
        for (int i = 0;i < mTaskContainner.container.Count; i++)
        {
            QuestItem item = mTaskContainner.container.GetItem(i) as QuestItem;
            if (item.mQuestItem.questId != param)
            {
                item.SetSelectObjState(false);
                item.SetRunningEffectsState(false);
            }
            else
            {
                CurQuestTypeClick = item.mQuestItem.questBaseItem.type;
            }
        }
    }

    /// <summary>
    /// Guide callback that behaves like a quest-tab click; the null GameObject is ignored by
    /// OnClickQuest.
    /// </summary>
    private void OpenSumQuest()
    {
        OnClickQuest(null);
    }
    #endregion

    #region 新手指引接口

    /// <summary>
    /// Guides are held until PosAnimEnd sets this; a request made earlier is stored in guideIndex
    /// with needShowGuide set, and a later early request overwrites an earlier one.
    /// </summary>
    private bool posAnimIsEnd = false;
    private bool needShowGuide = false;
    private int guideIndex = 0;

    /// <summary>
    /// Only after the opening step; index 1001 falls into ShowGuide's default case, and passing
    /// false keeps the guide entry when no matching row exists.
    /// </summary>
    public void ShowIdleGuide()
    {
        if (!posAnimIsEnd)
        {
            return;
        }
        guideIndex = 1001;
        ShowGuide(guideIndex, false);
    }

    /// <summary>
    /// param must be a boxed int or the cast throws. Before the opening step the index is stored
    /// for PosAnimEnd; -1 means no guide. Depending on the index, the guide targets the quest tab,
    /// a row found by quest id, or a row found by quest type. When the target row is missing, the
    /// guide is removed only if removeGuide is true.
    /// </summary>
    public void ShowGuide(object param, bool removeGuide = true)
    {

        if (!posAnimIsEnd)
        {
            guideIndex = (int)param;
            needShowGuide = true;
            return;
        }
        guideIndex = (int)param;

        if (guideIndex == -1)
        {
            return;
        }


        switch (guideIndex)
        {
            case 2008:
            case 2022:
            case 10033:

                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mTaskBtn.gameObject, OpenSumQuest, guideIndex, 1);
                break;
            case 10047:
                // The list is scrolled to its top before the target row is searched.
                scrollview.verticalScrollBar.value = 0;
                // Guide 10047 reads its target quest id from step 3; the value must parse as an
                // int, or int.Parse throws.
                PlayerGuideData playerGuide = PlayerGuideManager.GetInstance().GetPlayerGuide(10047, 3);
                QuestItem item = null;
                for (int i = 0; i < mTaskContainner.container.Count; i++)
                {
                    item = mTaskContainner.container.GetItem(i) as QuestItem;
                    if (item.mQuestItem.questId == int.Parse(playerGuide.value))
                    {
                        break;
                    }
                    // Reset after each miss so item is null after the loop whenever no row
                    // matched.
                    item = null;
                }
                if (item == null)
                {
                    if (removeGuide)
                    {
                        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(guideIndex);
                    }
                    return;
                }

                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.gameObject, item.clickQuestBtn, guideIndex, 3);
                break;
            case 10042:
            case 10043:
            case 2056:
            case 2060:
            case 10037:
            case 10050:
                scrollview.verticalScrollBar.value = 0;
                // These indices read a quest id from step 1 of their guide and highlight that
                // row's quest button.
                PlayerGuideData playerGuidenew = PlayerGuideManager.GetInstance().GetPlayerGuide(guideIndex, 1);
                QuestItem itemnew = null;
                for (int i = 0; i < mTaskContainner.container.Count; i++)
                {
                    itemnew = mTaskContainner.container.GetItem(i) as QuestItem;
                    if (itemnew.mQuestItem.questId == int.Parse(playerGuidenew.value))
                    {
                        break;
                    }
                    itemnew = null;
                }
                if (itemnew == null)
                {
                    if (removeGuide)
                    {
                        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(guideIndex);
                    }
                    return;
                }

                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(itemnew.gameObject, itemnew.clickQuestBtn, guideIndex, 1);
                break;
            default:
                scrollview.verticalScrollBar.value = 0;
                // Any other index reads a quest type from step 1, and the first row of that type
                // becomes the target.
                PlayerGuideData playerGuidedefault = PlayerGuideManager.GetInstance().GetPlayerGuide(guideIndex, 1);
                QuestItem itemdefault = null;
                for (int i = 0; i < mTaskContainner.container.Count; i++)
                {
                    itemdefault = mTaskContainner.container.GetItem(i) as QuestItem;
                    if (itemdefault.mQuestItem.questBaseItem.type == int.Parse(playerGuidedefault.value))
                    {
                        break;
                    }
                    itemdefault = null;
                }
                if (itemdefault == null)
                {
                    if (removeGuide)
                    {
                        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(guideIndex);
                    }
                    return;
                }

                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(itemdefault.gameObject, itemdefault.clickQuestBtn, guideIndex, 1);
                break;
        }


    }

    /// <summary>
    /// 任务箭头显示接口;
    /// </summary>    
    public void ShowTipsEffect(int questId)
    {
        for (int i = 0; i < mTaskContainner.container.Count; i++)
        {
            QuestItem item = mTaskContainner.container.GetItem(i) as QuestItem;
            if (item.mQuestItem.questId == questId)
            {
                item.SetTipsEffectState(true);
            }
        }
    }

    /// <summary>
    /// Marks only the matching row as running and switches the effect off on all others; ids of 0
    /// or below and a missing container are ignored, and rows that are not QuestItems are skipped.
    /// </summary>
    public void ShowQuestDoing(int questid)
    {
        if (questid <= 0 || mTaskContainner == null)
        {
            return;
        }
        for (int i = 0; i < mTaskContainner.container.Count; i++)
        {
            QuestItem item = mTaskContainner.container.GetItem(i) as QuestItem;
            if (item == null)
            {
                continue;
            }

            if (item.mQuestItem.questId == questid)
            {
                item.SetRunningEffectsState(true);
            }
            else
            {
                item.SetRunningEffectsState(false);
            }
        }
    }

    /// <summary>
    /// 任务打开动画完成
    /// </summary>
    private void PosAnimEnd()
    {
        posAnimIsEnd = true;
        int deferredIndex = guideIndex;
        guideIndex = -1;
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1013, 1))
        {
            guideIndex = 1013;
            ShowGuide(guideIndex);
        }
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1014, 1))
        {
            guideIndex = 1014;
            ShowGuide(guideIndex);
        }

        // Guide 1000 runs only while its step 1 is open and its step 2 is not.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1000, 1)
            && !PlayerGuideManager.GetInstance().GuideIsOpen(1000, 2))
        {
            guideIndex = 1000;
            ShowGuide(guideIndex);
        }
        if (needShowGuide)
        {
            needShowGuide = false;
            ShowGuide(deferredIndex);
        }

    }



    /// <summary>
    /// 刷新单条任务prefab;
    /// </summary>
    /// <param name="questid"></param>
    public void UpdateSingleItem(int questid, int runningState)
    {
        if (mTaskContainner == null)
        {
            return;
        }
        for (int i = 0; i < mTaskContainner.container.Count; i++)
        {
            QuestItem item = mTaskContainner.container.GetItem(i) as QuestItem;
            if (item != null && item.mQuestItem != null && item.mQuestItem.questBaseItem != null && item.mQuestItem.questBaseItem.questId == questid)
            {
                ProtoQuest.RoleQuestItem quest = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(questid);
                item.UpdateContent(quest);
                break;
            }
        }

        for (int i = 0; i < mTaskContainner.container.mContents.Count; i++)
        {
            ProtoQuest.RoleQuestItem questT = mTaskContainner.container.mContents[i] as ProtoQuest.RoleQuestItem;
            // Content entries are expected to be RoleQuestItem; the first matching id is replaced.
            if (questT.questId == questid)
            {
                mTaskContainner.container.mContents[i] = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(questid);
                break;
            }
        }
    }
    #endregion

    #region 自己队伍
    #region UI switch
    /// <summary>
    /// Team-member view; only one of the task, team and goal panels is shown at a time by the
    /// switch methods.
    /// </summary>
    private GameObject mTeamPanel;

    /// <summary>
    /// Clears the shared team flag that OnClickQuest and OnClickTeam read, and shows the quest tab
    /// and list.
    /// </summary>
    public void ShowTaskPanel()
    {
        CommonTools.s_bShowTeam = false;
        mTaskBtn.gameObject.SetActive(true);
        mTeamBtn.Set(false);
        mTaskBtn.Set(true);
        mTaskPanel.SetActive(true);
        mTeamPanel.SetActive(false);

        // Restores the normal team-tab handler, which ShowGoal replaces with OnClickTeamForGoal.
        UIEventListener.Get(mTeamBtn.gameObject).onClick = OnClickTeam;

        mGoalBtn.gameObject.SetActive(false);
        mGoalPanel.SetActive(false);
    }
    /// <summary>
    /// Sets the shared team flag, shows the team panel and fills the container that
    /// GetCurrentTeamContainer activates. Big teams list members with roles, and others use the
    /// plain teammate list.
    /// </summary>
    public void ShowTeamPanel()
    {
        CommonTools.s_bShowTeam = true;

        mTeamBtn.Set(true);
        mTaskBtn.Set(false);

        mGoalBtn.Set(false);

        mTaskPanel.SetActive(false);
        mGoalPanel.SetActive(false);

        mTeamPanel.SetActive(true);

        ContainerWidget mCurContain = GetCurrentTeamContainer();

        if (TeamlistManager.GetInstance().IsBigTeam())
        {
            mTeamers = TeamlistManager.GetInstance().teammateListWithRole();
        }
        else
        {
            mTeamers = TeamlistManager.GetInstance().teammateList();
        }


        mCurContain.SetContents(mTeamers.ToArray());

        mCurContain.container.Reposition();
        mTeamScrollview.ResetPosition();

        int iCount = mCurContain.container.Count;
        for (int i = 0; i < iCount; ++i)
        {
            // Each head gets a UIDragScrollView so dragging on a head scrolls the team list.
            SteinGeneralUtils.EnsureComponent<UIDragScrollView>(mCurContain.container.GetItem(i).gameObject);
        }
        // An empty team falls back to city fight, yaoxian or the quest list, in that priority; a
        // non-empty team hides the city-fight and yaoxian displays through their modules.
        if (mTeamers.Count <= 0)
        {
            if (mIsShowCityFight)
            {
                ShowCityFightPanel();
            }
            else if (mIsShowYaoxian)
            {
                OnShowYaoxian();
            }
            else
            {
                ShowTaskPanel();
            }

        }
        else if (mTeamers.Count > 0)
        {
            if (mIsShowCityFight)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UnionCityFightModule.CMD_SHOW_BATTLE_INFO, false);
            }
            if (mIsShowYaoxian)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, XBModuleDefine.DefineActivity.YAOXIAN_GOAL_SHOW, false);
            }
        }
        // Called after mTeamers is set, which OnTeamLeaderChange reads when there is no leader.
        OnTeamLeaderChange(TeamlistManager.GetInstance().GetTeamLeader());

    }
    #endregion

    #region 队伍操作
    /// <summary>
    /// Finds the head whose roleID equals memberId and updates its level text and HP bar. Example:
    /// curHp 300 and maxHp 1200 give 0.25; a maxHp of 0 makes the float division give Infinity or
    /// NaN rather than throw.
    /// </summary>
    public void ChangeMemberData(object param)
    {
        ProtoTeam.C2610_TeamMemberDataNotifyMessage msg = param as ProtoTeam.C2610_TeamMemberDataNotifyMessage;
        ContainerWidget curContain = GetCurrentTeamContainer();
        for (int i = 0; i < curContain.container.Count; i++)
        {
            TeamHeadTemplate ht = curContain.container.GetItem(i).GetComponent<TeamHeadTemplate>();
            if (ht.roleID == msg.memberId)
            {
                ht.mLevel.text = string.Format(ManualLangCommon.GetString(24401), msg.memberLevel);
                float perHP = ((float)msg.curHp) / ((float)msg.maxHp);
                ht.mHP_bar.Value = perHP;
                break;
            }
        }
    }

    /// <summary>
    /// Shows or hides the ride icon on the matching head; returns early if no container is
    /// returned.
    /// </summary>
    public void ChangeMemberSeat(object param)
    {
        ProtoMount.C0757_MountSeatNotifyMessage msg = param as ProtoMount.C0757_MountSeatNotifyMessage;
        ContainerWidget curContain = GetCurrentTeamContainer();
        if (curContain == null)
            return;
        for (int i = 0; i < curContain.container.Count; i++)
        {
            TeamHeadTemplate ht = curContain.container.GetItem(i).GetComponent<TeamHeadTemplate>();
            if (ht.roleID == msg.roleId)
            {
                ht.mRide.SetActive(msg.seat);
                break;
            }
        }
    }

    #endregion

    #region follow btn

    #region UI widget

    private GameObject mFollowBtn;
    private UILabel mFollowLabel;

    #endregion



    /// <summary>
    /// Last leader seen, compared by reference to decide whether the follow label needs rewriting.
    /// </summary>
    TeamlistManager.TeamMemberInfo mLeader;
    /// <summary>
    /// The follow button is made visible first, then hidden again only when there is no leader and
    /// no teammates. A new leader who is another role gets text 20003 or 20001 depending on the
    /// follow state; the local role as leader, or no leader with teammates, gets 20002. An
    /// unchanged non-null leader leaves the label as it is.
    /// </summary>
    public void OnTeamLeaderChange(TeamlistManager.TeamMemberInfo pLeader)
    {
        mFollowBtn.SetActive(true);

        if (mLeader != pLeader)
        {
            mLeader = pLeader;
            if (mLeader != null)
            {
                if (mLeader.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
                {
                    mFollowLabel.text = ManualLangCommon.GetString(TeamlistManager.GetInstance().isFollow ? 20003 : 20001);
                }
                else
                {
                    mFollowLabel.text = ManualLangCommon.GetString(20002);
                }
            }
            else
            {
                if (mTeamers.Count > 0)
                {
                    mFollowLabel.text = ManualLangCommon.GetString(20002);
                }
                else
                {
                    mFollowBtn.SetActive(false);
                }
            }
        }
        else
        {
            if (pLeader == null)
            {
                if (mTeamers.Count > 0)
                {
                    mFollowLabel.text = ManualLangCommon.GetString(20002);
                }
                else
                {
                    mFollowBtn.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Updates the follow icon on every head with this role id, with no early break. When the
    /// notice concerns the local role, the label becomes 20002 for the leader and 20003 or 20001 by
    /// the follow flag for others.
    /// </summary>
    public void ChangeMemeberFollow(object param)
    {
        ProtoTeam.C2616_TeamFollowStatusNotifyMessage msg = param as ProtoTeam.C2616_TeamFollowStatusNotifyMessage;
        ///////////////////////////////////////与头像相关
        ContainerWidget curContain = GetCurrentTeamContainer();
        for (int i = 0; i < curContain.container.Count; i++)
        {
            TeamHeadTemplate ht = curContain.container.GetItem(i).GetComponent<TeamHeadTemplate>();
            if (ht.roleID == msg.roleId)
            {
                ht.mFollow.SetActive(msg.follow == 1);
            }
        }
        ////////////////////follow
        if (msg.roleId.ToString() == RoleCharacter.GetInstance().PlayerModel.RoleId)
        {
            if (TeamlistManager.GetInstance().isLeader())
            {
                mFollowLabel.text = ManualLangCommon.GetString(20002);
            }
            else
            {
                mFollowLabel.text = ManualLangCommon.GetString(msg.follow == 1 ? 20003 : 20001);
            }
        }
    }

    /// <summary>
    /// param must be a boxed bool; only the collider is toggled, so the quest tab stays visible but
    /// ignores clicks when false.
    /// </summary>
    public void ShowOrHideQuestBtn(object param)
    {
        bool isShow = (bool)param;

        BoxCollider coll = mTaskBtn.GetComponent<BoxCollider>();
        coll.enabled = isShow;
    }
    #endregion
    #endregion

    #region 当前章节信息
    private GameObject mChapterPanel;
    private UILabel mChapterTipDes;
    private UILabel mChapterTipRrogress;
    private UISprite mChapterTipIcon;
    /// <summary>
    /// Caches the title, percent and icon widgets under the chapter panel through fixed child
    /// paths.
    /// </summary>
    private void InitChapterObj()
    {
        mChapterTipDes = mChapterPanel.transform.Find("ChapterTip/Content/Title").GetComponent<UILabel>();
        mChapterTipRrogress = mChapterPanel.transform.Find("ChapterTip/Content/Percent").GetComponent<UILabel>();
        mChapterTipIcon = mChapterPanel.transform.Find("ChapterTip/Content/Icon").GetComponent<UISprite>();
    }
    /// <summary>
    /// A missing message, a message of another type or an empty plot name hides the chapter tip and
    /// anchors the quest scroll view's top at 49; otherwise the tip shows its title and the anchor
    /// becomes 16.
    /// </summary>
    public void NotifyChapterTip(object param)
    {
        ProtoPlot.C0960_PlotRoleNotifyMessage msg = param as ProtoPlot.C0960_PlotRoleNotifyMessage;


        if (msg == null || string.IsNullOrEmpty(msg.plotName))
        {
            mChapterPanel.SetActive(false);
            scrollview.GetComponent<UIPanel>().topAnchor.absolute = 49;
        }
        else
        {
            mChapterPanel.SetActive(true);
            scrollview.GetComponent<UIPanel>().topAnchor.absolute = 16;
            mChapterTipDes.text = msg.plotName;



        }
        // The panel's update is re-initialised and the scroll view is deactivated and reactivated,
        // so the new anchor takes effect at once.
        scrollview.GetComponent<UIPanel>().InitUpdate();

        scrollview.gameObject.SetActive(false);
        scrollview.gameObject.SetActive(true);
    }
    /// <summary>
    /// Copies the finish percentage and reward state into the module's cached plot message in
    /// place, then re-renders; with no cached message nothing happens.
    /// </summary>
    public void ModifyChapterTip(object param)
    {
        ProtoPlot.C0960_PlotRoleNotifyMessage msg = (Module as QuestModule).mChaptertipMsg;
        ProtoPlot.C0961_PlotRoleModifyNotifyMessage modifymsg = param as ProtoPlot.C0961_PlotRoleModifyNotifyMessage;
        if (msg != null)
        {
            msg.finishPerc = modifymsg.finishPerc;
            msg.rewardState = modifymsg.rewardState;
            NotifyChapterTip(msg);
        }
    }
    #endregion

    #region 任务目标
    /// <summary>
    /// Goal widgets are shown by ShowGoal and hidden by CloseGoal or ShowTaskPanel.
    /// </summary>
    private GameObject mGoalPanel;
    private UISprite mGoalClickBg;
    private UILabel mGoalNameLabel;
    private UILabel mGoalDetailLabel;
    private ContainerWidget mGoalContain;

    private GameObject mGoalRect;
    private UITexture mGoalFinger;

    /// <summary>
    /// Switches from the team view back to the goal view.
    /// </summary>
    public void OnClickGoal(GameObject go)
    {
        mGoalBtn.Set(true);
        mTeamBtn.Set(false);

        mGoalPanel.SetActive(true);
        mTeamPanel.SetActive(false);
    }

    #region 数据

    /// <summary>
    /// True only when this UI turned auto-fight on, so RefreshGoal and CloseGoal turn off only the
    /// auto-fight that this UI started.
    /// </summary>
    bool mIsAutoFight = false;
    ParticleEffectProxy mFinishEffect;

    /// <summary>
    /// mIsUpdateGoal marks goal data waiting to be drawn; mIsCanUpdateGoal lets UpdateGoal draw at
    /// once. Example: ShowGoal draws and clears both, a later UpdateGoal only stores its data, and
    /// the delayed RefreshGoal after a finish draws it.
    /// </summary>
    private bool mIsUpdateGoal = false;
    private bool mIsCanUpdateGoal = false;

    /// <summary>
    /// Set when every condition has reached its max; while true, clicking the goal does nothing.
    /// </summary>
    private bool mIsFinish = false;

    /// <summary>
    /// A null param is ignored, and an already visible goal panel is treated as an update.
    /// Otherwise the goal tab replaces the quest tab, the team tab is rebound to
    /// OnClickTeamForGoal, organ completions are listened for, and the goal is drawn.
    /// </summary>
    public void ShowGoal(object param)
    {
        if (param == null)
        {
            return;
        }
        if (mGoalPanel.activeSelf)
        {
            UpdateGoal(param);
            return;
        }
        //显示目标UI，隐藏任务目标
        mGoalBtn.gameObject.SetActive(true);
        mGoalPanel.SetActive(true);

        mTaskBtn.gameObject.SetActive(false);
        mTaskPanel.SetActive(false);
        mTeamPanel.SetActive(false);

        mGoalBtn.Set(true);
        mTeamBtn.Set(false);

        UIEventListener.Get(mTeamBtn.gameObject).onClick = OnClickTeamForGoal;

        #region 监听条件完成
        XBCharacterManager.GetInstance().OnOrganItemCompleteInvoke += CompleteGoalCondition;
        #endregion

        mMsg2050 = param as ProtoInstance.C2050_InstanceHelpSyncNotifyMessage;

        mIsUpdateGoal = true;
        RefreshGoal();
    }

    /// <summary>
    /// Stores the newest goal; it is drawn at once only when RefreshGoal has opened the gate since
    /// the last draw.
    /// </summary>
    public void UpdateGoal(object param)
    {
        if (param == null)
        {
            return;
        }

        mMsg2050 = param as ProtoInstance.C2050_InstanceHelpSyncNotifyMessage;

        mIsUpdateGoal = true;
        if (!mIsCanUpdateGoal)
        {
            return;
        }
        RefreshGoal();
    }

    /// <summary>
    /// Opens the gate first, so with nothing pending the next UpdateGoal draws at once. With
    /// pending data, mMsg2050 must be a C2050 message, or the reads below throw.
    /// </summary>
    public void RefreshGoal()
    {
        mIsCanUpdateGoal = true;
        if (!mIsUpdateGoal)
        {
            return;
        }

        mGoalNameLabel.text = mMsg2050.helpData.name;
        mGoalDetailLabel.text = mMsg2050.helpData.desc;

        mGoalContain.SetContents(mMsg2050.helpData.condList.ToArray());
        mGoalContain.container.Reposition();

        ///刷新背景高度
        mGoalClickBg.height = 130 + (mMsg2050.helpData.condList.Count - 1) * 30;

        mGoalFinger.gameObject.SetActive(true);

        if (mIsAutoFight)
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
        }

        // Both flags are cleared, so further updates wait for the next RefreshGoal call.
        mIsUpdateGoal = false;
        mIsCanUpdateGoal = false;
        mIsAutoFight = false;
        mIsFinish = false;

        mGoalRect.SetActive(false);
    }

    /// <summary>
    /// Does nothing without a goal. Otherwise it restores the quest tab and list, drops the goal,
    /// stops listening for organ completions, turns off auto-fight this UI started and terminates
    /// the finish effect.
    /// </summary>
    public void CloseGoal()
    {
        if(mMsg2050 == null)
        {
            return;
        }

        mGoalBtn.gameObject.SetActive(false);
        mGoalPanel.SetActive(false);

        mTaskBtn.gameObject.SetActive(true);
        mTaskPanel.SetActive(true);
        mTaskBtn.Set(true);

        mTeamBtn.Set(false);

        mMsg2050 = null;

        #region 移除监听事件
        XBCharacterManager.GetInstance().OnOrganItemCompleteInvoke -= CompleteGoalCondition;
        #endregion

        if (mIsAutoFight)
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
        }
        mIsAutoFight = false;

        if (mFinishEffect != null)
        {
            mFinishEffect.Terminate();
            mFinishEffect = null;
        }
    }

    /// <summary>
    /// Ignored without a goal or when the help id differs. The first condition with the same condId
    /// gets the new current value, and the template at the same index is refreshed, since the goal
    /// container was filled in condList order.
    /// </summary>
    public void UpdateGoalCondition(object param)
    {
        if (param == null)
        {
            return;
        }
        if(mMsg2050== null || mMsg2050.helpData == null)
        {
            return;
        }
        ProtoInstance.C2051_InstanceHelpUpdateNotifyMessage data = param as ProtoInstance.C2051_InstanceHelpUpdateNotifyMessage;
        if (mMsg2050.helpData.helpId != data.helpId)
        {
            return;
        }
        for (int i = 0; i < mMsg2050.helpData.condList.Count; i++)
        {
            ProtoInstance.InstanceHelpCondItem condItem = mMsg2050.helpData.condList[i];
            if (condItem.confItem.condId != data.condId)
            {
                continue;
            }
            condItem.current = data.current;
            QuestGoalCondTemplate item = mGoalContain.container.GetItem(i) as QuestGoalCondTemplate;
            item.Refresh(data.current);

            break;
        }
        //计算是否已完成目标
        bool isFinish = true;
        for (int i = 0; i < mMsg2050.helpData.condList.Count; i++)
        {
            ProtoInstance.InstanceHelpCondItem condItem = mMsg2050.helpData.condList[i];
            if (condItem.current < condItem.confItem.max)
            {
                isFinish = false;
                break;
            }
        }
        mIsFinish = isFinish;
        if (!isFinish)
        {
            return;
        }
        //播放光效
        float fScale = mGoalClickBg.height * 1.0f / 180f;
        mGoalRect.transform.localScale = new Vector3(1f, fScale, 1f);

        if (mFinishEffect == null)
        {
            mFinishEffect = new ParticleEffectProxy(mGoalRect.gameObject);
        }
        mFinishEffect.SetAttachToPanel(true);
        mFinishEffect.SetScale(1f);
        mFinishEffect.Play(26005.ToString(), false);

        // Deactivating and reactivating restarts the rect so the effect shows again on a repeat
        // finish.
        mGoalRect.SetActive(false);
        mGoalRect.SetActive(true);

        //延迟刷新UI
        Invoke("RefreshGoal", 0.5f);


    }

    /// <summary>
    /// Team-tab handler while a goal is shown. It follows OnClickTeam, but when the team panel
    /// cannot open directly it restores the goal toggle, requests the team list and opens the team
    /// module's main UI.
    /// </summary>
    public void OnClickTeamForGoal(GameObject go)
    {
        if (!SteinSceneManager.GetInstance().showTeam)
        {
            mTeamBtn.value = false;
            mGoalBtn.value = true;
            AlertHelper.Text(ManualLangCommon.GetString(747), 3f);
            return;
        }

        mTeamBtn.Set(true);
        mGoalBtn.Set(false);
        //如果有队伍数据在客户端，则显示组队界面，
        if (TeamlistManager.GetInstance().InTeam)
        {
            mTeamers = TeamlistManager.GetInstance().teammateList();
            if ((mTeamers != null) && (mTeamers.Count > 0) && (!CommonTools.s_bShowTeam))
            {
                ShowTeamPanel();
                return;
            }
        }
        mTeamBtn.value = false;
        mGoalBtn.value = true;
        SendTeamListReq();
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, XBModuleDefine.DefineTeam.UI_MAIN, null);
    }

    /// <summary>
    /// Ignored during a quest jump, without goal data, while the call-stone UI is open, or once the
    /// goal is finished. Otherwise it hides the finger hint and acts by condition type.
    /// </summary>
    public void OnClickGoalOperate(GameObject go)
    {

        if (RoleCharacter.GetInstance().QuestJump)
        {
            return;
        }
        if (mMsg2050 == null || mMsg2050.helpData == null)
        {
            return;
        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_CALL_STONE))
        {
            return;
        }

        if (mIsFinish)
        {
            return;
        }

        mGoalFinger.gameObject.SetActive(false);

        switch (mMsg2050.helpData.condType)
        {

            case ((int)ProtoEnum.HelpCondType.HELP_COND_TYPE_BOSS):
                {
                    ProtoCommon.PointItem point = mMsg2050.helpData.point;
                    if (string.IsNullOrEmpty(point.npcId))
                    {
                        // The point's z feeds the vertical component and its y the depth component
                        // of the Unity position.
                        Vector3 pos = new Vector3(point.x,
                               point.z,
                               point.y);

                        RoleCharacter.GetInstance().AutoGotoPos(
                            new NavSession(pos, NavSession.NavFlag.AutoFight, "-1"), 0f);
                    }
                    else
                    {
                        // A boss with an npc id is looked up among monsters: when it is not
                        // present, the role navigates to the point in auto-fight mode; when it is,
                        // auto-fight starts in place and is recorded for later shutdown.
                        XBActorCharacter xBActorCharacter = XBCharacterManager.GetInstance().FindNpcBySpriteId(point.npcId, XBActorType.Monster);
                        if (xBActorCharacter == null)
                        {
                            Vector3 pos = new Vector3(point.x,
                                   point.z,
                                   point.y);
                            RoleCharacter.GetInstance().AutoGotoPos(
                                new NavSession(pos, NavSession.NavFlag.AutoFight, "-1"), 0f);
                        }
                        else
                        {
                            if (!AutoFightManager.GetInst().IsAutoFight)
                            {
                                AutoFightManager.GetInst().SetAutoFightState(true, false);
                                mIsAutoFight = true;
                            }
                        }
                    }
                }
                break;
            case ((int)ProtoEnum.HelpCondType.HELP_COND_TYPE_POS):
                {
                    Vector3 pos = new Vector3(mMsg2050.helpData.point.x,
                        mMsg2050.helpData.point.z,
                        mMsg2050.helpData.point.y);

                    RoleCharacter.GetInstance().AutoGotoPos(
                        new NavSession(pos, NavSession.NavFlag.GotoPos, "-1"), 0f);
                }
                break;
            case ((int)ProtoEnum.HelpCondType.HELP_COND_TYPE_ORAGN_STRENGTH):
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.Opt_Click_OrganBtn, null);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Handler for organ-item completions. The first condition whose organ data matches both
    /// chainID and itemID sends a 2052 completion request with the help and condition ids;
    /// conditions without organ data are skipped.
    /// </summary>
    public void CompleteGoalCondition(int chainID, int itemID)
    {
        if (mMsg2050 == null || mMsg2050.helpData == null || mMsg2050.helpData.condList == null || mMsg2050.helpData.condList.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < mMsg2050.helpData.condList.Count; i++)
        {
            ProtoInstance.InstanceHelpCondItem condItem = mMsg2050.helpData.condList[i];
            ProtoInstance.InstanceHelpCondOrganItem organ = condItem.confItem.organData;
            if (organ == null)
            {
                continue;
            }
            if (organ.chainId != chainID || organ.itemId != itemID)
            {
                continue;
            }

            ProtoInstance.C2052_InstanceHelpCondCompleteReqMessage msg = new ProtoInstance.C2052_InstanceHelpCondCompleteReqMessage();
            msg.helpId = mMsg2050.helpData.helpId;
            msg.condId = condItem.confItem.condId;
            Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(2052);
            req.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(req);
            break;
        }
    }
    #endregion
    #endregion

    #region UI组件
    private ContainerWidget mTeamContain;
    private ContainerWidget mTeamContain2;
    private UILabel mTimeLabel;
    private UIToggle mGoalBtn;
    #endregion

    #region 数据
    /// <summary>
    /// Last teammate list shown or checked; OnTeamLeaderChange reads its count when there is no
    /// leader.
    /// </summary>
    private List<TeamlistManager.TeamMemberInfo> mTeamers;
    /// <summary>
    /// Set when the quest list was rebuilt while hidden; cleared when a reposition is finally
    /// applied.
    /// </summary>
    private bool mNeedTaskContainerResetPosition;
    /// <summary>
    /// Id of the clicked quest; HandleOnQuestUpdate reselects the row with this id first.
    /// </summary>
    private int CurClickQuestId;
    private SteinTimer mTeamTimer;
    /// <summary>
    /// Current instance goal, or null when no goal is shown; UpdateGoalCondition changes its
    /// condition values in place.
    /// </summary>
    private ProtoInstance.C2050_InstanceHelpSyncNotifyMessage mMsg2050;

    /// <summary>
    /// Besides returning the container, it activates the one for the current team size and
    /// deactivates the other. Plain teams use the first container and big teams the second.
    /// </summary>
    private ContainerWidget GetCurrentTeamContainer()
    {
        if (!TeamlistManager.GetInstance().IsBigTeam())
        {
            NGUITools.SetActive(mTeamContain.widgetGo, true);
            NGUITools.SetActive(mTeamContain2.widgetGo, false);

            return mTeamContain;
        }
        else
        {
            NGUITools.SetActive(mTeamContain.widgetGo, false);
            NGUITools.SetActive(mTeamContain2.widgetGo, true);
            return mTeamContain2;
        }
    }

    #region 公会战

    /// <summary>
    /// While set, an empty team or a team-tab click falls back to the city-fight view instead of
    /// the quest list.
    /// </summary>
    private bool mIsShowCityFight = false;
    public void OnShowUnionCityFight()
    {
        mIsShowCityFight = true;
        ShowCityFightPanel();
    }

    /// <summary>
    /// Hides the quest tab, quest list and team panel and asks the city-fight module to show its
    /// battle info; s_bShowTeam is not changed.
    /// </summary>
    void ShowCityFightPanel()
    {
        NGUITools.SetActive(mTaskBtn.gameObject, false);
        NGUITools.SetActive(mTaskPanel, false);

        NGUITools.SetActive(mTeamPanel, false);

        mTeamBtn.Set(false);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UnionCityFightModule.CMD_SHOW_BATTLE_INFO, true);
    }

    /// <summary>
    /// Restores the quest tab and goes through ShowTeamPanel, which shows the quest list when the
    /// team is empty.
    /// </summary>
    public void OnHideUnionCityFight()
    {
        mIsShowCityFight = false;
        mTaskBtn.gameObject.SetActive(true);
        ShowTeamPanel();
    }
    #endregion
    #region
    private bool mIsShowYaoxian = false;
    /// <summary>
    /// Clearing s_bShowTeam lets the next team-tab click open the team panel; the quest and team
    /// views are hidden and the activity module shows the yaoxian goal.
    /// </summary>
    public void OnShowYaoxian()
    {
        CommonTools.s_bShowTeam = false;

        mIsShowYaoxian = true;
        mTaskBtn.gameObject.SetActive(false);
        mTaskPanel.SetActive(false);
        mTeamBtn.Set(false);

        mTeamPanel.SetActive(false);

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, XBModuleDefine.DefineActivity.YAOXIAN_GOAL_SHOW, true);
    }

    /// <summary>
    /// Clears the yaoxian mode and returns to the quest list with the quest tab selected.
    /// </summary>
    public void OnHideYaoxian()
    {
        CommonTools.s_bShowTeam = false;
        mIsShowYaoxian = false;
        mTaskBtn.gameObject.SetActive(true);
        mTaskBtn.Set(true);
        mTaskPanel.SetActive(true);
        mTeamBtn.Set(false);
        mTeamPanel.SetActive(false);
    }
    #endregion
    #endregion
}
