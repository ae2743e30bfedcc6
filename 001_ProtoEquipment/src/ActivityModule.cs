/*
 * Registers the activity screens under numeric UI indexes and routes custom commands to whichever
 * of them is open. ProcessCustomCommand picks its target by operation code: most codes go to the
 * main ActivityUI at index 0, 80 goes to the progress UI at 23, and 90 to 94 go to the battle UI
 * at 17. Every case does nothing when its target UI isn't open, so a command that arrives with no
 * open screen is dropped.
 */
using ProtoActivity;
using UnityEngine;

public class ActivityModule : ASteinModuleBase
{
    public bool AwardGray;

    public ActivityModule()
        : base()
    {
    }

    /// <summary>
    /// Returns the same ID that ActivityContainItem and ActivityUIItem use when they address this
    /// module.
    /// </summary>
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineActivity.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Activity";
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Looked up before the switch for every operation, even for the codes that go to another
        // UI. It is null when index 0 isn't open.
        ActivityUI ui = GetOpennedUi(0) as ActivityUI;

        switch (operation)
        {
            case 20:
                if (ui != null)
                {
                    ui.SendUpdateActivity(param);
                }

                break;
            case 21:
                if (ui != null)
                {
                    // Closes the reward box screen registered at index 7 before the main UI
                    // refreshes its box rewards.
                    CloseUI(7, null);
                    ui.UpdateBoxReward(param);
                }
                break;
            case 40:
                if (ui != null)
                {
                    // Operation 40 hands param straight to RefreshList. This method never inspects
                    // any param, so its shape is up to each receiving UI.
                    ui.RefreshList(param);
                }
                break;
            case 16:
                {
                    if (ui != null)
                    {
                        ui.PlayCloseGuide();
                    }
                    break;
                }

            case 80:
            {
                SquareDanceProgressUI progressUI = GetOpennedUi(23) as SquareDanceProgressUI;
                if (progressUI != null)
                {
                    progressUI.ShowAnimPrepare();
                }
            }
            break;

            case 90:
                {
                    YaoXianBattleUI yaoxUI = GetOpennedUi(17) as YaoXianBattleUI;
                    if (yaoxUI != null)
                    {
                        // param must be a boxed bool. Unboxing null or any other type throws.
                        yaoxUI.Show((bool)param);
                    }
                }
                break;
            case 91:
                {
                    YaoXianBattleUI yaoxUI = GetOpennedUi(17) as YaoXianBattleUI;
                    if (yaoxUI != null)
                    {
                        yaoxUI.RefreshTop(param);
                    }
                }
                break;
            case 92:
                {
                    YaoXianBattleUI yaoxUI = GetOpennedUi(17) as YaoXianBattleUI;
                    if (yaoxUI != null)
                    {
                        yaoxUI.RefreshInfo(param);
                    }
                }
                break;
            case 93:
                {
                    YaoXianBattleUI yaoxUI = GetOpennedUi(17) as YaoXianBattleUI;
                    if (yaoxUI != null)
                    {
                        yaoxUI.RefreshHelp(param);
                    }
                }
                break;
            case 94:
                {
                    YaoXianBattleUI yaoxUI = GetOpennedUi(17) as YaoXianBattleUI;
                    if (yaoxUI != null)
                    {
                        yaoxUI.RefreshRight(param);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Pairs each index with a name and a UI class. Any caller of GetOpennedUi, CloseUI or OpenUI
    /// must pass the index given here, such as 70 opened from ActivityUIItem.OnClickGoTo.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "ActivityUI", typeof(ActivityUI)));
        RegistUI(new UIRegisttryData(7, "BoxRewardUI", typeof(ActivityRewardBoxUI)));
        RegistUI(new UIRegisttryData(8, "GiveExpUI", typeof(GiveExpUI)));
        RegistUI(new UIRegisttryData(15, "YaoXianUI", typeof(YaoXianUI)));
        RegistUI(new UIRegisttryData(29, "YaoXian2UI", typeof(YaoXian2UI)));
        RegistUI(new UIRegisttryData(17, "YaoXianBattleUI", typeof(YaoXianBattleUI)));
        RegistUI(new UIRegisttryData(16, "Calendar", typeof(Calendar)));
        RegistUI(new UIRegisttryData(18, "MarriedAnswerUI", typeof(MarriedAnswerUI)));
        RegistUI(new UIRegisttryData(22, "GiveExpUI2", typeof(SquareDanceUI)));
        RegistUI(new UIRegisttryData(23, "squaredance_progress_ui", typeof(SquareDanceProgressUI)));
        RegistUI(new UIRegisttryData(60, "SoulGatherActivityUI", typeof(SoulGatherActivityUI)));
        RegistUI(new UIRegisttryData(70, "SDKPicIntro", typeof(SDKPicIntro)));
        RegistUI(new UIRegisttryData(24, "KillManyMonsterUI", typeof(KillManyMonsterMainUI)));
        RegistUI(new UIRegisttryData(25, "KillManyMonsterInBattleUI", typeof(KillManyMonsterBattleUI)));
        RegistUI(new UIRegisttryData(28, "NormalActivityUI", typeof(NormalActivityUI)));
    }
}
