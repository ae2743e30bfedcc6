/*
 * Quest UI module that registers the quest-related panels with the module system and turns
 * numbered commands into calls on whichever panel is open. Most commands look up the simple quest
 * panel once and do nothing if it is closed. Goal commands fall back to the instance goal panel
 * when the quest panel is closed. The chapter-tip notify command stores its message before it
 * checks for the panel.
 */
using UnityEngine;
using System;

public class QuestModule : ASteinModuleBase
{
    /// <summary>
    /// Holds the last chapter-tip message received through OP_CHAPTER_TIP_NOTIFY, even if the quest
    /// panel was closed when it arrived.
    /// </summary>
    public ProtoPlot.C0960_PlotRoleNotifyMessage mChaptertipMsg;
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineQuest.MODULE_ID; }
    }

    public override string ModuleName { get { return "Quest"; } }

    public override bool UnLoadWhenCloseAll { get { return false; } }

    public override bool LoadAssetbundleAll { get { return true; } }

    /// <summary>
    /// The param type depends on the operation. Commands that cast it to int throw if it is not a
    /// boxed int, and Opt_UpdateQuest expects a string. Nothing runs after the switch, so return
    /// and break end a command the same way.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Fetched before the switch because most operations target the simple quest panel. The
        // value is null when that panel is not open.
        var UiObj = GetOpennedUi(XBModuleDefine.DefineQuest.QUEST_SIMPLE) as QuestUI;
        switch (operation)
        {
            case XBModuleDefine.DefineQuest.operatBreakProgress:
                var UiObj1 = GetOpennedUi(XBModuleDefine.DefineQuest.QUEST_Gather_Progress) as QuestProgressUI;
                if (UiObj1 != null)
                    UiObj1.BreakProgress(param); break;

            case XBModuleDefine.DefineQuest.Opt_UpdateQuest:
                if (UiObj != null)
                {
                    // The param must be two integers joined by '_'. For example, "1001_2" calls
                    // UpdateSingleItem(1001, 2). A string with no '_' or a non-numeric part
                    // throws.
                    string content = param as string;
                    string[] args = content.Split('_');
                    UiObj.UpdateSingleItem(int.Parse(args[0]), int.Parse(args[1]));
                }
                break;

            case XBModuleDefine.DefineQuest.operatPlayerGuide:
                if (UiObj != null)
                {
                    UiObj.ShowGuide(param, true);
                }
                break;
            case XBModuleDefine.DefineQuest.operatGuideQuestIdle:
                if (UiObj != null)
                {
                    UiObj.ShowIdleGuide();
                }
                break;
            case XBModuleDefine.DefineQuest.operatQuestClick:
                if (UiObj != null)
                {
                    // QuestItem.clickQuestBtn sends this operation with the clicked quest's id.
                    UiObj.ResetQuestClick((int)param);
                }
                break;
            case XBModuleDefine.DefineQuest.operatRemoveQuest:
                // The rename panel is opened only when it is not already open, so repeated
                // commands do not open it twice, and the param is passed on to it.
                if (!SteinModuleManager.GetInstance().IsOpen(ModuleID, XBModuleDefine.DefineQuest.UI_RENAME))
                {
                    SteinModuleManager.GetInstance().OpenUI(ModuleID, XBModuleDefine.DefineQuest.UI_RENAME,param);
                }
                break;
            case XBModuleDefine.DefineQuest.Opt_QuestPlayerStop:
                {
                    if (UiObj != null)
                    {
                        UiObj.ShowTipsEffect((int)param);
                    }
                }
                break;
            case XBModuleDefine.DefineQuest.Opt_ShowQuestDoing:
                {
                    if (UiObj != null)
                    {
                        UiObj.ShowQuestDoing((int)param);
                    }
                }
                break;
            case XBModuleDefine.DefineQuest.TASK_REFRESH:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ShowTaskPanel();
                break;
            case XBModuleDefine.DefineQuest.TEAM_REFRESH:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ShowTeamPanel();
                break;
            case XBModuleDefine.DefineQuest.TEAM_CHANGE_MEMBER:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ChangeMemberData(param);
                break;
            case XBModuleDefine.DefineQuest.TEAM_MEMBER_SEAT:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ChangeMemberSeat(param);
                break;
            case XBModuleDefine.DefineQuest.TEAM_FOLLOW:
                {
                    if (UiObj == null)
                    {
                        return;
                    }
                    UiObj.ChangeMemeberFollow(param);
                }
                break;
            case XBModuleDefine.DefineQuest.TEAM_BTN:
                if(UiObj == null)
                {
                    return;
                }
                UiObj.ShowOrHideQuestBtn(param);
                break;
            case XBModuleDefine.DefineQuest.OP_CHAPTER_TIP_NOTIFY:
                // The message is stored before the panel check, so it stays available to later
                // readers of mChaptertipMsg when no panel can show it yet.
                mChaptertipMsg = param as ProtoPlot.C0960_PlotRoleNotifyMessage;
                if (UiObj == null)
                {
                    return;
                }
                UiObj.NotifyChapterTip(param);
                break;
            case XBModuleDefine.DefineQuest.OP_CHAPTER_TIP_MODIFY:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ModifyChapterTip(param);
                break;
            case XBModuleDefine.DefineQuest.GOAL_SHOW:
                if (UiObj != null)
                {
                    // When the quest panel is open, it takes the goal display, and the instance
                    // goal panel is not updated.
                    UiObj.ShowGoal(param);
                    return;
                }

                var goalUi = GetOpennedUi(XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL) as StartGameInstanceGoalUI;
                if (goalUi != null)
                {
                    goalUi.UpdateGoal(param);
                }
                break;
            case XBModuleDefine.DefineQuest.GOAL_CONDITION_UPDATE:
                if (UiObj != null)
                {
                    UiObj.UpdateGoalCondition(param);
                    return;
                }

                // Same routing as GOAL_SHOW: the instance goal panel gets the condition update
                // only when the quest panel is closed.
                var goalUii = GetOpennedUi(XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL) as StartGameInstanceGoalUI;
                if (goalUii != null)
                {
                    goalUii.UpdateGoalCondition(param);
                }
                break;
            case XBModuleDefine.DefineQuest.GOAL_CLOSE:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.CloseGoal();
                break;
            case XBModuleDefine.DefineQuest.CityBattle_ShowBattleInfo:
                if (UiObj != null)
                {
                    UiObj.OnShowUnionCityFight();
                }
                break;
            case XBModuleDefine.DefineQuest.CityBattle_HideBattleInfo:
                if (UiObj != null)
                {
                    UiObj.OnHideUnionCityFight();
                }
                break;
            case XBModuleDefine.DefineQuest.YAOXIAN_SHOW:
                if (UiObj != null)
                {
                    UiObj.OnShowYaoxian();
                }
                break;
            case XBModuleDefine.DefineQuest.YAOXIAN_HIDE:
                if (UiObj != null)
                {
                    UiObj.OnHideYaoxian();
                }
                break;
        }
    }

    /// <summary>
    /// Registers twelve panels. Each one maps a DefineQuest UI id to its prefab name and the UI
    /// class that drives it, and all of them are passed false for the same last flag.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.QUEST_SIMPLE, "quest_ui", typeof(QuestUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.QUEST_DETAIL, "QuestNPCTalkUI", typeof(QuestHandOverUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.QUEST_Gather_Progress, "ProgressBarUI", typeof(QuestProgressUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.QUEST_Complete, "QuestCompleteUI", typeof(QuestCompleteUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.QUEST_GetItem, "QuestCompleterItemUI", typeof(QuestGetItemUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk, "NPCFunctionUI", typeof(NPCFunctionUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.UI_SKILLNAME, "BrushManSkillTextUI", typeof(BrushManSkillTextUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.UI_RENAME, "ReNamePanel", typeof(ReNameUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.UI_Chapter, "QuestChapterOverUi", typeof(QuestChapterUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER, "GameplayTrailer", typeof(GameplayTrailer), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.UI_MIRROR_TALK, "MirrorTalk", typeof(MirrorTalkUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineQuest.UI_START_GAME_INSTANCE_GOAL, "StartGameInstanceGoalUI", typeof(StartGameInstanceGoalUI), false));
    }
}
