/*
 * Shows a phase banner. When the UI starts, OnStart fills the name and tip labels from a phase
 * notify message and replays the panel's alpha tween. The finished tween closes the UI, and once
 * the close completes the quest module is asked to refresh its tasks. OnPostWidgetAssemble must
 * bind all three widgets before OnStart runs, because OnStart uses them without null checks.
 */
using UnityEngine;

public class InstancePhaseUI : ASteinUIBase
{
    private TweenAlpha mPanelTween;
    private UILabel mName;
    private UILabel mTips;


    public override void OnPostWidgetAssemble (WidgetBase widget)
    {
        base.OnPostWidgetAssemble (widget);

        switch (widget.widgetGo.name) 
        {
        case "Panel":
            mPanelTween = widget.widgetGo.GetComponent<TweenAlpha>();
            mPanelTween.SetOnFinished(new EventDelegate.Callback(OnTweenComplete));
            // Keeps the panel almost transparent until OnStart replays the tween.
            mPanelTween.value = 0.01f;
            break;
        case "Name":
           mName = widget.widgetGo.GetComponent<UILabel>();
            break;

        case "Tip":
            mTips = widget.widgetGo.GetComponent<UILabel>();
            break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

   
    public override void OnStart(object param)
    {
        
        ProtoInstance.C0669_InstancePhaseNotifyMessage PhaseMessage = param as ProtoInstance.C0669_InstancePhaseNotifyMessage;

        // Resetting before enabling makes the tween play from its start on every open, and its
        // finish callback then closes the UI.
        mPanelTween.ResetToBeginning();
        mPanelTween.enabled = true;

        mName.text = PhaseMessage.phaseName;
        mTips.text = PhaseMessage.phaseTips;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param)
    {
        
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // The quest module gets TASK_REFRESH with a null param once the banner has fully closed.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.TASK_REFRESH,null);
    }

    private void OnTweenComplete()
    {
        SelfClose(null);
    }
}
