/*
 * Welcome panel whose close and go buttons both just close it; when the close completes, it opens
 * the system setting module's UI_VIEW.
 */
using UnityEngine;

public class WelcomeUI : ASteinUIBase {
    public override void OnStart(object param = null)
    {
        
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        // The next UI is opened after the base close handling, whichever button closed the panel.
        base.OnCloseComplete();
        // 检测新手充值
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_VIEW);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
    }

    public override void OnStop(object param = null)
    {
    }

    public void CloseBtnOnClick()
    {
        SelfClose();
    }
    public void GoToBtnOnClick()
    {
        SelfClose();
    }
    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
}
