/*
 * Shows the guild worship panel from a C1572 data notification: its explanation, its name, a
 * progress bar, an efficiency text and a countdown of the remaining time. The convene button sends
 * request 1725 and is shown only when the message allows calling. Two worship buttons send request
 * 1570 with type 1 or 2. OnStart fills the panel through SetEXP and starts the countdown, and the
 * panel closes itself when the time is already up or runs out. OnPostWidgetAssemble binds widgets
 * by GameObject name and must run before OnStart uses them.
 */
using UnityEngine;
using ProtoWorship;
using ProtoGuild;

public class WorshipTempleUI : ASteinUIBase
{
    private GameObject m_ConveneBtm;
    private GameObject m_TempleBtn;
    private GameObject m_PetalsBtn;
    private UILabel m_Explain;
    private UILabel m_Efficiency;
    private UILabel m_Exp;
    private UILabel m_Time;
    private UISlider m_WorshipBar;
    private UILabel m_name;
    private UILabel m_Number;
    private UILabel m_build;
    private UILabel m_buildNum;
    private SteinTimer mTimeout;
    /// <summary>
    /// Needed by SetEXP, which divides by its progressMax, so it is assigned before SetEXP is
    /// called.
    /// </summary>
    private C1572_WorshipDataNotifyMessage pmsg;
    private int time;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "ConveneBtm":
                m_ConveneBtm = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        C1725_GuildSummonMembersReqMessage pmsg = new C1725_GuildSummonMembersReqMessage();
                        var notification = GameServerHelper.GetInstance().GetMessage(1725);
                        notification.SetData<C1725_GuildSummonMembersReqMessage>(pmsg);
                        GameServerHelper.GetInstance().SendMessage(notification);
                    };
                break;
            case "TempleBtn":
                m_TempleBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        C1570_WorshipReqMessage wpmsg = new C1570_WorshipReqMessage();
                        // The temple and petals buttons differ only in this type value: 1 here and
                        // 2 below.
                        wpmsg.type = 1;
                        var notification = GameServerHelper.GetInstance().GetMessage(1570);
                        notification.SetData<C1570_WorshipReqMessage>(wpmsg);
                        GameServerHelper.GetInstance().SendMessage(notification);
                    };
                break;
            case "PetalsBtn":
                m_PetalsBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        C1570_WorshipReqMessage wpmsg = new C1570_WorshipReqMessage();
                        wpmsg.type = 2;
                        var notification = GameServerHelper.GetInstance().GetMessage(1570);
                        notification.SetData<C1570_WorshipReqMessage>(wpmsg);
                        GameServerHelper.GetInstance().SendMessage(notification);
                    };
                break;
            case "build":
                m_build = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "buildNum":
                m_buildNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "btnlabel":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Explain":
                m_Explain = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Efficiency":
                m_Efficiency = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Exp":
                m_Exp = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WorshipBar":
                m_WorshipBar = widget.widgetGo.GetComponent<UISlider>();
                break;
            case "Number":
                m_Number = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public void SetEXP(WorshipDataItem data)
    {
        m_Exp.text = data.percentExp.ToString() + "%";
        // The float cast avoids integer division; with progress 30 and progressMax 120 the bar is
        // set to 0.25.
        m_WorshipBar.value = (float)data.progress * 1f / pmsg.progressMax * 1f;
        // The same ratio scaled to a percent, followed by the guild build rate and the added
        // content; progress 30 of 120 with a rate of 5 gives 25%+5%(content). A progressMax of 0
        // yields Infinity or NaN rather than an exception.
        m_Efficiency.text = (float)data.progress * 1f / pmsg.progressMax * 1f * 100f + "%" + "+" + data.guildBuildRate.ToString() + "%" + "(" + data.addedContent + ")";
        
        // Both build labels are cleared on every refresh.
        m_build.text = string.Empty;
        m_buildNum.text = string.Empty;
        
    }



    public void OnClickClose()
    {
        SelfClose();
    }

    public override void OnStart(object param = null)
    {
        pmsg = param as C1572_WorshipDataNotifyMessage;
        m_Explain.text = pmsg.detail; 
        SetEXP(pmsg.worshipDataItem);
        m_name.text = pmsg.name;
        m_ConveneBtm.SetActive(pmsg.canCall);

        time = pmsg.remainTime;
        // A remaining time of zero or less closes the panel at once instead of starting a timer.
        if (time > 0)
        {
            if (mTimeout != null)
                mTimeout.StopTimer();
            mTimeout = null;

            if (mTimeout == null)
            {
                mTimeout = SteinTimer.GenerateCountDownTimer();
                mTimeout.OnSteinTimerEvent += RefreshTimeout;
            }

            // One tick per second, and each tick writes the truncated LeftTime through
            // CommonTools.ConvertToHMS.
            mTimeout.StartTimer(time,  1f);
        }
        else
        {
            SelfClose();
        }
    }

    public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.EventCountDown)
        {
            int sec = (int)mTimeout.LeftTime;
            m_Time.text = CommonTools.ConvertToHMS(sec);
        }
        else if (eventType == SteinTimerEvent.EventTimerEnd)
        {
            // When the countdown ends, the label is cleared and the panel closes.
            m_Time.text = string.Empty;
            SelfClose();
        }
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
