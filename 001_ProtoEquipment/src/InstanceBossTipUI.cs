/*
 * Shows a guild boss notice from a C1729_GuildBossTipsNotifyMessage. Type 0 hides the panel; any
 * other type shows the title and content. When the message carries a positive time, a countdown
 * SteinTimer appends the remaining time, formatted by ConvertToHMS6, to the content and rewrites
 * it on each loop event. Otherwise the content is shown alone and any existing timer is stopped.
 * The timer is created lazily, reused across OnStart calls, and released and set to null in
 * OnStop.
 */
using UnityEngine;
using ProtoGuild;

public class InstanceBossTipUI : ASteinUIBase
{

    GameObject mPanel;
    UILabel mTittle;
    UILabel mTips;

    C1729_GuildBossTipsNotifyMessage mMsg;

    SteinTimer mTimer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "Tittle":
                mTittle = widget.widgetGo.GetComponent<UILabel>();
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
            return XBModuleDefine.LAYER_UNDER_MAIN;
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
    
        mMsg = param as C1729_GuildBossTipsNotifyMessage;

        if (mMsg.type == 0)
        {
            mPanel.SetActive(false);
            return;
        }

        mPanel.SetActive(true);
        mTittle.text = mMsg.title;

        if (mMsg.time > 0)
        {
            // The time is rounded up before formatting, so 12.3 seconds displays as 13.
            mTips.text = mMsg.content +  CommonTools.ConvertToHMS6(Mathf.CeilToInt(mMsg.time));

            if (null == mTimer)
            {
                mTimer = SteinTimer.GenerateCountDownTimer();
            }
            // Removing the handler before adding it leaves exactly one subscription when OnStart
            // runs again on the reused timer, so each tick updates the label once.
            mTimer.OnSteinTimerEvent -= HandleTimerEvent;
            mTimer.OnSteinTimerEvent += HandleTimerEvent;

            mTimer.StartTimer(mMsg.time, 0);
        }
        else
        {
            if (mTimer != null)
            {
                mTimer.OnSteinTimerEvent -= HandleTimerEvent;
                mTimer.StopTimer();
            }
            mTips.text = mMsg.content;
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
            mTimer.OnSteinTimerEvent -= HandleTimerEvent;
            mTimer.StopTimer();
            mTimer = null;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    void HandleTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_END:
                {
                    mTimer.OnSteinTimerEvent -= HandleTimerEvent;
                    break;
                }
            case SteinTimerEvent.TIMER_LOOP:
                {
                    // paramArray[0] is read as the remaining seconds and rounded up the same way
                    // as in OnStart, so the first text and the later ticks agree.
                    float leftTime = (float)(Mathf.CeilToInt(paramArray[0]));
                    mTips.text = mMsg.content +  CommonTools.ConvertToHMS6((int)leftTime);
                    break;
                }
        }
    }

}
