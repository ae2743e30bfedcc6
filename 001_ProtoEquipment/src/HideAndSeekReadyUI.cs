/*
 * Shows the pre-start ready screen from a ready response and counts down to the activity. OnStart
 * publishes the ready text as HideAndSeekUI's help content, fills the labels, and keeps
 * activitySeconds. When seconds is positive it also starts a countdown timer. When that timer
 * completes, the window closes itself and opens the instance module's tower UI with the kept
 * activity time. OnStop detaches and stops the timer so no event reaches a closed window.
 */
using UnityEngine;
using ProtoTeam;

public class HideAndSeekReadyUI : ASteinUIBase
{
    private UILabel mContentLabel;
    private UILabel mHintLabel;
    private UILabel mCountDownLabel;
    private SteinTimer mCountDownTimer;
    private int mActivityTime;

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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Content":
                mContentLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Hint":
                mHintLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CountDown":
                mCountDownLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        ProtoHideAndSeek.C1893_HideAndSeekReadyRespMessage msg = param as ProtoHideAndSeek.C1893_HideAndSeekReadyRespMessage;
        // This is assigned through the type name, so it is a static member of HideAndSeekUI and
        // needs no open instance of that window.
        HideAndSeekUI.mHelpContent = msg.readyInfo;
        mContentLabel.text = msg.readyInfo;
        mHintLabel.text = "[ff97e8]" + msg.info;
        // Kept until the countdown completes, then passed as the tower UI's parameter.
        mActivityTime = msg.activitySeconds;

        if (msg.seconds > 0)
        {
            mCountDownTimer = SteinTimer.GenerateCountDownTimer();
            mCountDownTimer.OnSteinTimerEvent += OnCountDownTimerInvoke;
            mCountDownTimer.StartTimer(msg.seconds, 1);
            // The label is filled immediately with the full count, e.g. 10, before any timer event
            // arrives.
            mCountDownLabel.text = string.Format(ManualLangCommon.GetString(1070009), msg.seconds);
        }
        else
        {
            // With zero or negative seconds no timer starts, so this window never closes itself or
            // opens the tower UI.
            mCountDownLabel.text = string.Empty;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        if (mCountDownTimer != null)
        {
            mCountDownTimer.OnSteinTimerEvent -= OnCountDownTimerInvoke;
            mCountDownTimer.StopTimer();
            mCountDownTimer = null;
        }
    }

    void OnCountDownTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        // LeftTime is clamped at zero and truncated, so 3.7 shows as 3 and -0.2 as 0.
        int leftTime = mCountDownTimer.LeftTime >= 0 ? (int)mCountDownTimer.LeftTime : 0;
        // Only the START and COMPLETE events are handled; other event types are ignored.
        switch (eventType)
        {
            case SteinTimerEvent.START:
                mCountDownLabel.text = string.Format(ManualLangCommon.GetString(1070009), leftTime);
                break;
            case SteinTimerEvent.COMPLETE:
                {
                    mCountDownLabel.text = string.Format(ManualLangCommon.GetString(1070009), leftTime);
                    // The window closes first, then the tower UI opens with the stored activity
                    // time.
                    SelfClose();
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.TOWER_UI, mActivityTime);
                }
                break;
        }
    }
}
