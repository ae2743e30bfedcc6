using UnityEngine;
using System;

/// <summary>
/// Routes quest, team, goal and chapter commands to the screens of module 8.
/// </summary>
public class QuestModule : ASteinModuleBase
{
    public ProtoPlot.C0960_PlotRoleNotifyMessage mChaptertipMsg;
    public override int ModuleID
    {
        get { return 8; }
    }

    public override string ModuleName { get { return "Quest"; } }

    public override bool UnLoadWhenCloseAll { get { return false; } }

    public override bool LoadAssetbundleAll { get { return true; } }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Most commands reach the main quest UI only while it is open and are dropped otherwise.
        var UiObj = GetOpennedUi((int)SteinConst.QUESTUIENUM.SPRING) as QuestUI;
        switch (operation)
        {
            case (int)SteinConst.MODULEEVENENUM.BrokeProgress:
                var UiObj1 = GetOpennedUi((int)SteinConst.QUESTUIENUM.SPRITE) as QuestProgressUI;
                // The break runs whether or not the progress UI is open.
                if (UiObj1 != null)
                    UiObj1.BreakProgress(param); break;

            // param is "a_b" with two integers, e.g. "1203_2" calls UpdateSingleItem(1203, 2).
            // Text that is not a number throws FormatException, and fewer than two parts throw
            // IndexOutOfRangeException.
            case (int)SteinConst.MODULEEVENENUM.UpdateSingleItem:
                if (UiObj != null)
                {
                    string content = param as string;
                    string[] args = content.Split('_');
                    UiObj.UpdateSingleItem(int.Parse(args[0]), int.Parse(args[1]));
                }
                break;

            case (int)SteinConst.MODULEEVENENUM.ShowGuide:
                if (UiObj != null)
                {
                    UiObj.ShowGuide(param, true);
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.InitGuide:
                if (UiObj != null)
                {
                    UiObj.ShowIdleGuide();
                }
                break;
            // Sent by QuestItem.clickQuestBtn with the quest id as a boxed int.
            case (int)SteinConst.MODULEEVENENUM.ReleaseClick:
                if (UiObj != null)
                {
                    UiObj.ResetQuestClick((int)param);
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.OpeningFunctionList:
                // Opened once; repeated commands while the rename UI is open do nothing.
                if (!SteinModuleManager.GetInstance().IsOpen(ModuleID, (int)SteinConst.QUESTUIENUM.RENAME_UI))
                {
                    SteinModuleManager.GetInstance().OpenUI(ModuleID, (int)SteinConst.QUESTUIENUM.RENAME_UI,param);
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.ShowTipsEffect:
                {
                    // param must be a boxed int, or the cast throws.
                    if (UiObj != null)
                    {
                        UiObj.ShowTipsEffect((int)param);
                    }
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.ShowQuestDoing:
                {
                    if (UiObj != null)
                    {
                        UiObj.ShowQuestDoing((int)param);
                    }
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.MANUALTASK:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ShowTaskPanel();
                break;
            case (int)SteinConst.MODULEEVENENUM.TEAM_NOTIFY_TEAMINFO:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ShowTeamPanel();
                break;
            case (int)SteinConst.MODULEEVENENUM.TEAM_NOTIFY_MEMBERINFO:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ChangeMemberData(param);
                break;
            case (int)SteinConst.MODULEEVENENUM.TEAM_CHANGE_POS:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ChangeMemberSeat(param);
                break;
            case (int)SteinConst.MODULEEVENENUM.TEAM_NOTIFY_MEMBERFOLLOW:
                {
                    if (UiObj == null)
                    {
                        return;
                    }
                    UiObj.ChangeMemeberFollow(param);
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.MainToggle:
                if(UiObj == null)
                {
                    return;
                }
                UiObj.ShowOrHideQuestBtn(param);
                break;
            case (int)SteinConst.MODULEEVENENUM.NotifyChapterTip:
                // Stored before the UI check so the message is kept while the quest UI is closed;
                // a param of another type stores null.
                mChaptertipMsg = param as ProtoPlot.C0960_PlotRoleNotifyMessage;
                if (UiObj == null)
                {
                    return;
                }
                UiObj.NotifyChapterTip(param);
                break;
            case (int)SteinConst.MODULEEVENENUM.ModifyChapterTip:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.ModifyChapterTip(param);
                break;
            case (int)SteinConst.MODULEEVENENUM.NotifyGameGoalInfo:
                // Goal data goes to the quest UI when it is open, otherwise to the goal UI, never
                // to both.
                if (UiObj != null)
                {
                    UiObj.ShowGoal(param);
                    return;
                }

                var goalUi = GetOpennedUi((int)SteinConst.QUESTUIENUM.GAMEGOAL_UI) as StartGameInstanceGoalUI;
                if (goalUi != null)
                {
                    goalUi.UpdateGoal(param);
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.UpdateGameGoalInfo:
                if (UiObj != null)
                {
                    UiObj.UpdateGoalCondition(param);
                    return;
                }

                var goalUii = GetOpennedUi((int)SteinConst.QUESTUIENUM.GAMEGOAL_UI) as StartGameInstanceGoalUI;
                if (goalUii != null)
                {
                    goalUii.UpdateGoalCondition(param);
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.GameOverClearGoal:
                if (UiObj == null)
                {
                    return;
                }
                UiObj.CloseGoal();
                break;
            case (int)SteinConst.MODULEEVENENUM.ShowUnionFight:
                if (UiObj != null)
                {
                    UiObj.OnShowUnionCityFight();
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.HIDEUnionFight:
                if (UiObj != null)
                {
                    UiObj.OnHideUnionCityFight();
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.SHOWYAOXIAN:
                if (UiObj != null)
                {
                    UiObj.OnShowYaoxian();
                }
                break;
            case (int)SteinConst.MODULEEVENENUM.CLOSEYAOXIAN:
                if (UiObj != null)
                {
                    UiObj.OnHideYaoxian();
                }
                break;
        }
    }

    /// <summary>
    /// Binds each UI id to its prefab name and type; GetOpennedUi above looks screens up by these
    /// ids.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.SPRING, "quest_ui", typeof(QuestUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.NPCDIALOG, "QuestNPCTalkUI", typeof(QuestHandOverUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.SPRITE, "ProgressBarUI", typeof(QuestProgressUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.QUEST_COMPLETED, "QuestCompleteUI", typeof(QuestCompleteUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.QUEST_GETITEM, "QuestCompleterItemUI", typeof(QuestGetItemUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.NPC_FUNCTION_UI, "NPCFunctionUI", typeof(NPCFunctionUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.BRUSHMANSKILLTEXT, "BrushManSkillTextUI", typeof(BrushManSkillTextUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.RENAME_UI, "ReNamePanel", typeof(ReNameUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.QUESTCHAPTER_UI, "QuestChapterOverUi", typeof(QuestChapterUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.SIMULATOR_UI, "GameplayTrailer", typeof(GameplayTrailer), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.MIRROR_TALK, "MirrorTalk", typeof(MirrorTalkUI), false));
        RegistUI(new UIRegisttryData((int)SteinConst.QUESTUIENUM.GAMEGOAL_UI, "StartGameInstanceGoalUI", typeof(StartGameInstanceGoalUI), false));
    }
}
