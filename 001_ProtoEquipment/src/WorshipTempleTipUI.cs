/*
 * Shows a popup for a worship notification with its text and a countdown. Pressing the thanks
 * button, or letting the countdown run out, sends appreciation request 1576 with the popup's role
 * name and type and then closes the popup. The mask closes it without sending anything. OnStart
 * stops any earlier timer and starts a fresh one, and OnStop stops it.
 */
using UnityEngine;
using ProtoWorship;

public class WorshipTempleTipUI : ASteinUIBase
{
    private GameObject m_ThanksBtn;
    private GameObject m_CloseBtn;
    private UILabel m_Details;
    private UILabel m_Time;
    private SteinTimer mTimeout;
    /// <summary>
    /// The latest popup message; both the thanks click and the timer end copy its roleName and type
    /// into the reply.
    /// </summary>
    C1575_WorshipPopupNotifyMessage pmsg;
    private int time;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "ThanksBtn":
                m_ThanksBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        C1576_WorshipAppreciationReqMessage pmsg2 = new C1576_WorshipAppreciationReqMessage();
                        pmsg2.roleName = pmsg.roleName;
                        pmsg2.type = pmsg.type;
                        var notification = GameServerHelper.GetInstance().GetMessage(1576);
                        notification.SetData<C1576_WorshipAppreciationReqMessage>(pmsg2);
                        GameServerHelper.GetInstance().SendMessage(notification);
                        SelfClose();
                    };
                break;
            case "mask":
                m_CloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        SelfClose();
                    };
                break;
            case "Details":
                m_Details = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    
    
    public override void OnStart(object param = null)
    {
        pmsg = param as C1575_WorshipPopupNotifyMessage;
        m_Details.text = pmsg.content;
        // A countdown left over from an earlier open is stopped before the new one replaces it, so
        // the old timer does not keep updating the label.
        if (mTimeout != null)
            mTimeout.StopTimer();
        mTimeout = null;
        m_Time.text = string.Format(ManualLangCommon.GetString(99126, false), pmsg.countDown); 

        if (mTimeout == null)
        {
            mTimeout = SteinTimer.GenerateCountDownTimer();
            mTimeout.OnSteinTimerEvent += RefreshTimeout;
        }

        // Counts down from countDown seconds with one tick per second; for a countDown of 10 the
        // label first shows 10, then lower values on each tick.
        mTimeout.StartTimer(pmsg.countDown, 1f);
    }

    public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.EventCountDown)
        {
            // LeftTime is truncated to whole seconds, and a negative value is skipped so the label
            // keeps its last number.
            int sec = (int)mTimeout.LeftTime;
            if (sec >= 0) 
            {m_Time.text = string.Format(ManualLangCommon.GetString(99126, false), sec); }
        }
        else if (eventType == SteinTimerEvent.EventTimerEnd)
        {
            // When the timer ends it acts as an automatic thanks, sending the same request as the
            // button before closing.
            m_Time.text = string.Empty;
            C1576_WorshipAppreciationReqMessage pmsg2 = new C1576_WorshipAppreciationReqMessage();
            pmsg2.roleName = pmsg.roleName;
            pmsg2.type = pmsg.type;
            var notification = GameServerHelper.GetInstance().GetMessage(1576);
            notification.SetData<C1576_WorshipAppreciationReqMessage>(pmsg2);
            GameServerHelper.GetInstance().SendMessage(notification);
            SelfClose();
        }
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);

        // Stopping the timer here keeps it from calling RefreshTimeout on a closed popup.
        if (mTimeout != null)
            mTimeout.StopTimer();
        mTimeout = null;

    }
    
    public override void OnOpenBegin()
    {
        
    }

    public override string DefaultLayer
    {
        get { return "under_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
