/*
 * Shows a timed notice. OnStart copies the text of a C0494_FunctionSummaryNotifyMessage into the
 * Info label, which OnPostWidgetAssemble must already have bound, and resets an elapsed-time
 * counter. Update adds each frame's deltaTime and closes the window once the counter reaches the
 * message's showTime in seconds. OnCloseClick closes it at once.
 */
using UnityEngine;


public class InstanceBeginTipUI : ASteinUIBase
{
    private UILabel infoLabel;

    private int countTime;
    /// <summary>
    /// Seconds elapsed since OnStart. It is compared against the whole-second countTime, so with
    /// showTime 3 the window closes on the first frame where t reaches 3.0.
    /// </summary>
    private float t;

    public override void OnStart(object param)
    {
        ProtoActivity.C0494_FunctionSummaryNotifyMessage msg = param as ProtoActivity.C0494_FunctionSummaryNotifyMessage;
        infoLabel.text = msg.text.text;
        infoLabel.ProcessText();
        infoLabel.InitUpdate();
        countTime = msg.showTime;
        t = 0;

    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    void Update()
    {
        t += Time.deltaTime;
        // A showTime of 0 or less is already met on the first Update, so the notice closes after
        // one frame.
        if(t >= countTime)
        {
            SelfClose();
        }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.LABEL:
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    switch (widget.widgetGo.name)
                    {
                        case "Info":
                            infoLabel = lable.lable;
                            break;
                    }
                }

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
            return XBModuleDefine.LAYER_MAIN;
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStop(object param = null)
    {

    }

    public void OnCloseClick()
    {
        SelfClose();
    }
}
