/*
 * Shows a countdown notice: the label is filled from format 1001192 with the seconds left, a
 * count-down timer updates it, and the panel closes itself when the timer reports an event with no
 * value.
 */
using UnityEngine;
using System.Text;
using Albenor;
using Albenor.Commons.Network;
using ProtoMelee;
/// <summary>
/// "盗墓竞技"tips
/// </summary>
public class TombKing2TipsUI : ASteinUIBase
{
    private UILabel mTipsLbl;
    private SteinTimer mTime;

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
    /// <summary>
    /// The timer and its handler are set up once; each OnStart restarts it with req.time as the
    /// start value and 1 as the interval.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        C0287_MeleeEnterNotifyMessage req = param as C0287_MeleeEnterNotifyMessage;
        mTipsLbl.text = string.Format(ManualLangCommon.GetString(1001192), req.time);

        if (mTime == null)
        {
            mTime = SteinTimer.GenerateCountDownTimer();
            mTime.OnSteinTimerEvent += HandleOnSteinTimerEvent2;

        }
        mTime.StartTimer(req.time, 1);
    }

    /// <summary>
    /// An event carrying a value rewrites the label with that value truncated to int; an event with
    /// no values counts as the end and closes the panel, unless the label is already null.
    /// </summary>
    void HandleOnSteinTimerEvent2(SteinTimerEvent eventType, float[] paramArray)
    {
        if (paramArray == null || paramArray.Length <= 0)
        {
            if (mTipsLbl == null)
            {
                return;
            }
            SelfClose();
        }
        else
        {
            mTipsLbl.text = string.Format(ManualLangCommon.GetString(1001192), (int)paramArray[0]);
        }
        
    }

    public override void OnOpenBegin()
    {
        //Do nothing
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    public override void OnStop(object param = null)
    {
        //Do nothing
    }

    protected override void ManualAssembleUI() 
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Info2":
                mTipsLbl = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }
}
