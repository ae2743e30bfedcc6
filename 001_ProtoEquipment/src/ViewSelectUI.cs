/*
 * Lets the player choose a 2D or a 3D camera view. Each choice writes AngleOfView into the
 * player's settings, switches the role camera, calls the chat module with 25 and the role-head
 * module with 97, and closes the screen. Closing saves the settings and, when player guide 1000
 * step 2 is open, removes that step and notifies the quest module.
 */
using UnityEngine;

/// <summary>
/// 2D或者3D游戏视觉选择界面
/// </summary>
public class ViewSelectUI : ASteinUIBase
{
    private UILabel titleLabel;
    private UILabel tipLabel;

    /// <summary>
    /// The labels are bound in OnPostWidgetAssemble and must exist before this runs.
    /// </summary>
    public override void OnStart(object param = null)
    {
        titleLabel.text = ManualLangCommon.GetString(48050);
        tipLabel.text = ManualLangCommon.GetString(48051);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "titleLabel":
                this.titleLabel = widget.GetComponent<UILabel>();
                break;
            case "tipLabel":
                this.tipLabel = widget.GetComponent<UILabel>();
                break;
            // The widget "Button2.5" leads to the 2D handler and "Button3" leads to the 3D
            // handler; the handler names do not say which is which.
            case "Button2.5":
                UIEventListener.Get(widget.widgetGo).onClick = this.OnView1Button_Click;
                break;
            case "Button3":
                UIEventListener.Get(widget.widgetGo).onClick = this.OnView2Button_Click;
                break;
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = this.OnCloseSelf;
                break;
        }
    }
    void OnCloseSelf(GameObject go)
    {
        SelfClose();
    }
    void OnView2Button_Click(GameObject go)
    {
        // The 3D choice stores AngleOfView 0, and the 2D handler below stores 1.
        RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = 0;
        SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo3DView();
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 25, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 97, null);
        SelfClose();
    }
    void OnView1Button_Click(GameObject go)
    {
        RoleCharacter.GetInstance().RolePlayer.settingsData.AngleOfView = 1;
        SteinSceneCamManager.GetInstance().RoleCamera.ChangeTo2DView();
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 25, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 97, null);
        SelfClose();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // The guide step is removed only if it is open, and the quest module is then told that
        // guide 1000 has moved on.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(1000, 2))
        {
            PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(1000, 2);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatPlayerGuide, 1000);
        }
    }

    public override void OnOpenBegin()
    {
       
    }

    /// <summary>
    /// Saving at close keeps whatever AngleOfView is set, including when the screen is closed
    /// through the background without a choice.
    /// </summary>
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        RoleCharacter.GetInstance().RolePlayer.settingsData.Save();
    }

    public override string DefaultLayer
    {
        get { return "upon_main";

        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
}
