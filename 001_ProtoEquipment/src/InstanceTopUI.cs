/*
 * Shows a text banner from a C0033_TopInfoNotifyMessage. OnStart writes the message's info into
 * the label and, when seconds is above zero, starts a countdown whose completion closes the
 * window. With zero or fewer seconds the banner stays until something else closes it. OnStop stops
 * and drops the timer.
 */
using ProtoBase;
using UnityEngine;

public class InstanceTopUI : ASteinUIBase
{
    private UILabel mTextLabel;
    /// <summary>
    /// Created only when the message carries a positive duration, so it may be null in OnStop.
    /// </summary>
    private SteinTimer mTimer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Text":
                mTextLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();


    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        C0033_TopInfoNotifyMessage msg = param as C0033_TopInfoNotifyMessage;
        mTextLabel.text = msg.info;

        if (msg.seconds > 0)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += UpdateTimer;
            mTimer.StartTimer(msg.seconds, 0);
        }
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
        if (mTimer != null)
        {
            mTimer.StopTimer();
            mTimer = null;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// Only the completion event is acted on; tick updates are ignored.
    /// </summary>
    public void UpdateTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.ON_TIME_COMPLETE)
        {
            SelfClose(null);
        }
    }

}
