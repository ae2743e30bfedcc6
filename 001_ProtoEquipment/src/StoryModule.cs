

/// <summary>
/// Story module that stays loaded when all UIs are closed and loads all of its asset bundles. It
/// registers the story main UI as id 0 and the black-screen fade as id 1. Custom commands are
/// routed to the opened UI 0: 0 sets alpha from AlphaChangeData, 1 closes the mask with a float
/// duration, 2 plays an effect, 3 sets talk text and 6 sets a button. Command 4 does nothing, and
/// command 5 plays story text even with a null param. Each command is ignored when UI 0 is not
/// open, and all except 5 also ignore a null param.
/// </summary>
public class StoryModule : ASteinModuleBase
{
    public override bool UnLoadWhenCloseAll {
        get {
            return false;
        }
    }

    public override int ModuleID {
        get { return XBModuleDefine.DefineStory.MODULE_ID; }
    }

    public override string ModuleName {
        get { return "Story"; }
    }

    public override bool LoadAssetbundleAll {
        get {
            return true;
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        StoryUI ui = GetOpennedUi(0) as StoryUI;
        switch (operation)
        {
        // 改变画面颜色
        case 0:
            if (ui != null && param != null)
            {
                StoryUIAlphaChangeAction.AlphaChangeData data = param as StoryUIAlphaChangeAction.AlphaChangeData;
                ui.SetAlpha(data.targetValue, data.time);
            }
            break;
        case 1:
            if (ui != null && param != null)
            {
                ui.CloseMask(1.0f, (float)param);
            }
            break;
        case 2:
            if (ui != null && param != null)
            {
                PlayUIFxAction.UIfxAction data = param as PlayUIFxAction.UIfxAction;
                ui.PlayFx(data.resId, data.pos);
            }
            break;
        # region 剧情对话
        case 3:
            if (ui != null && param != null)
            {
                ui.SetTalkContent((string)param);
            }
            break;
        #endregion
        case 4:
            break;

        case 5:
            if (ui != null)
            {
                ui.PlayStoryTextAnim(param as StoryTextParam);
            }
            break;

        case 6:
            if (ui != null && param != null)
            {
                ui.SetBtn(param as string);
            }
            break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "story_main_ui", typeof(StoryUI), false));

        RegistUI(new UIRegisttryData(1, "blackScreenAnimationUI", typeof(BlackScreenAnimationUI), false));
    }
}
