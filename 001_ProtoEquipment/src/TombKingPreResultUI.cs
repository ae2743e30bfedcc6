/*
 * Shows the player's rank and score when a phase result arrives, together with an effect on the
 * enter button and a 10-second countdown. When the countdown expires, OnClickEnter runs the same
 * way a click would: it sends an apply request of type 17 for the current phase and closes the
 * window. OnStart creates the effect and the timer only if they do not exist yet. OnStop ends both
 * and clears them, so the next OnStart builds new ones.
 */
using UnityEngine;

public class TombKingPreResultUI : ASteinUIBase
{
    private UILabel mInfoLabel;
    private GameObject mEnterBtn;
    private ParticleEffectProxy mEffect;
    private UILabel mTimeLabel;
    private SteinTimer mTimer;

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
            case "Info":
                {
                    mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "EnterBtn":
                {
                    mEnterBtn = widget.widgetGo;
                    break;
                }
            case "Time":
                {
                    mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// param is read as a phase result notify message. The info line joins localized string 94209,
    /// myRank, padding spaces, string 94208 and myScore.
    /// </summary>
    public override void OnStart(object param = null)
    {
        var result = param as ProtoFourSeas.C2103_FourSeasPhaseResultNotifyMessage;
        mInfoLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(94209, true) + result.myRank + "        " + ManualLangCommon.GetString(94208, true) + result.myScore;
        if (mEffect == null)
        {
            // The effect proxy is attached to the enter button and is reused if OnStart runs again
            // before OnStop.
            mEffect = new ParticleEffectProxy(mEnterBtn);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1f);
        mEffect.Play(26242.ToString(), false);
        // The timer and its handler are created only when no timer exists. Running OnStart twice
        // therefore restarts one countdown without subscribing the handler a second time.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += RefreshTimer;
        }
        var seconds = 10;
        mTimer.StartTimer(seconds, 1f);
        // The label is set to the full 10 seconds at once, so it does not wait for the first tick.
        mTimeLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(94238, false), seconds);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// Calls ShowOrHideUI(true) when the window stops. The handler is removed before the timer is
    /// stopped, so this window gets no further timer events. Nulling the fields makes OnStart
    /// create fresh ones.
    /// </summary>
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        if (mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
        if (mTimer != null)
        {
            mTimer.OnSteinTimerEvent -= RefreshTimer;
            mTimer.StopTimer();
            mTimer = null;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// param is the current phase taken from TombKingData when the request is built. The window
    /// closes right after sending.
    /// </summary>
    public void OnClickEnter()
    {
        var request = new ProtoApply.C0140_ApplyReqMessage();
        request.type = 17;
        request.param = TombKingData.GetInstance().mCurPhaseID;
        var message = GameServerHelper.GetInstance().GetMessage(140);
        message.SetData(request);
        GameServerHelper.GetInstance().SendMessage(message);
        SelfClose();
    }

    /// <summary>
    /// On each tick, the left time is cut down to whole seconds, so 7.6 seconds left shows 7. On
    /// expiry the enter request is sent as if clicked.
    /// </summary>
    public void RefreshTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Tick)
        {
            var leftSeconds = (int)mTimer.LeftTime;
            mTimeLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(94238, false), leftSeconds);
            return;
        }
        if (eventType == SteinTimerEvent.Expired)
        {
            OnClickEnter();
        }
    }
}
