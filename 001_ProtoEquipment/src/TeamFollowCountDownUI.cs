/*
 * Shows the prompt asking the player to follow the team, with a reject label counting down from
 * the notify message's timeout. OnPostWidgetAssemble binds the four labels by GameObject name, and
 * OnStart fills them and starts the timer, so the labels must be bound before OnStart runs. Each
 * timer update rewrites the reject label with the remaining time. Running out of time or pressing
 * reject just closes the panel, while confirm sends a follow request and then closes.
 */
using ProtoTeam;
using Albenor.Commons.Network;

using UnityEngine;

public class TeamFollowCountDownUI : ASteinUIBase
{
    private UILabel m_pConfirmLabel;
    private UILabel m_pRejectLabel;
    private UILabel m_pInfo;
    private UILabel m_pTittle;
    /// <summary>
    /// Replaced in OnStart by the open parameter; the as-cast gives null for any other type.
    /// </summary>
    private C2618_TeamTogetherSelectNotifyMessage notify = new C2618_TeamTogetherSelectNotifyMessage();
    //组队跟随，倒数助手自动关闭
    private SteinTimer m_pTimer;

    public override void OnStart(object param)
    {
        notify = param as ProtoTeam.C2618_TeamTogetherSelectNotifyMessage;
        m_pTittle.text = ManualLangCommon.GetString(35300);
        m_pInfo.text = ManualLangCommon.GetString(20005);
        m_pConfirmLabel.text = ManualLangCommon.GetString(20001);
        m_pRejectLabel.text = string.Format(ManualLangCommon.GetString(20004), StringUtils.GetTimeStr((float)notify.timeout, false, false, false, true));
        // The timer is built once per panel instance and reused on later opens. Subscribing only
        // here keeps CountDownTimerEvent from being attached twice.
        if (m_pTimer == null)
        {
            m_pTimer = SteinTimer.GenerateCountDownTimer();
            m_pTimer.OnSteinTimerEvent += CountDownTimerEvent;
        }
        m_pTimer.StartTimer(notify.timeout, 1.0f);

    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    private void CountDownTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.OnUpdate)
        {
            // paramArray[0] is formatted the same way as the initial timeout in OnStart, so the
            // label keeps one format while counting.
            m_pRejectLabel.text = string.Format(ManualLangCommon.GetString(20004), StringUtils.GetTimeStr(paramArray[0], false, false, false, true));
        }
        else if (eventType == SteinTimerEvent.OnOvertime)
        {
            // Closing on timeout sends nothing to the server, the same as pressing reject.
            SelfClose();
        }

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType type = widget.data.type;
        switch (type)
        {
            case SteinUIWidgetType.Label:
                {
                    SUILableWidget label = widget as SUILableWidget;
                    switch (widget.widgetGo.name)
                    {
                        case "Label":
                            {
                                m_pTittle = label.lable;
                            }
                            break;
                        case "Info1":
                            {
                                m_pInfo = label.lable;
                            }
                            break;
                        case "ConfirmLabel":
                            {
                                m_pConfirmLabel = label.lable;

                            }
                            break;
                        case "RejectLabel":
                            {
                                m_pRejectLabel = label.lable;
                            }
                            break;
                    }
                }
                break;
        }
    }

    protected override void ManualAssembleUI() {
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

    public override void OnStop(object param = null)
    {
        // Stopping here keeps a closed panel from receiving further updates, or a later overtime
        // event, from the reused timer.
        if (m_pTimer != null)
        {
            m_pTimer.StopTimer();
        }
    }

    public void OnRejectClick()
    {
        SelfClose();
    }

    public void OnConfirmClick()
    {
        C2615_TeamFollowReqMessage followReq = new C2615_TeamFollowReqMessage();
        // The request is sent with follow set to 1, before SelfClose.
        followReq.follow = 1;
        Notification notification = GameServerHelper.GetInstance().GetMessage(2615);
        notification.SetData<C2615_TeamFollowReqMessage>(followReq);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }
}
