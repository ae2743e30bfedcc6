/*
 * Shows a login queue with the player's position and remaining wait, taken from the limiter
 * response passed to OnStart. A countdown timer updates the wait label and re-sends the limiter
 * request every nextReqInterval seconds, and once more when it ends. The PlayButton disconnects
 * and closes the UI. It stays disabled and grayed for five seconds after opening. The Time, Desc
 * and PlayButton widgets must be assembled before OnStart and OnOpenComplete, which use them
 * without null checks.
 */
using ProtoLogin;
using Albenor.Commons.Network;
using UnityEngine;

public class LoginQuequeUI : ASteinUIBase
{
    UILabel m_Time;
    UILabel m_Desc;
    GameObject m_Close;
    float mWaitSecond;
    float mNextTime;
    SteinTimer mTimer;
    SteinTimer mBtnEnableTimer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.Type)
        {
            case SteinUIWidgetType.Common:
                // Common widgets are told apart only by their GameObject name. A name other than
                // these three is silently skipped.
                switch (widget.widgetGo.name)
                {
                    case "Time":
                        m_Time = widget.widgetGo.GetComponent<UILabel>();                        
                            break;
                    case "PlayButton":
                        m_Close = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                        break;
                    case "Desc":
                        m_Desc = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;                
            default:
                Debug.LogWarning("[" + widget.widgetGo.name + "]Ignored in post assemble");
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be a limiter response message. Any other object leaves message null and the
        // following reads fail.
        C0102_UserLoginLimiterInfoRespMessage message = param as C0102_UserLoginLimiterInfoRespMessage;
        mTimer = SteinTimer.GenerateCountDownTimer();
        // Removing before adding keeps the handler attached at most once, so each tick updates the
        // label and checks resending only once.
        mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
        mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
        mWaitSecond = message.waitScencod;
        mNextTime = message.nextReqInterval;
        m_Desc.text = string.Format(ManualLangCommon.GetString(1018), message.orderIndex);     
        ShowTime(mWaitSecond);
        mTimer.StartTimer(message.waitScencod, 1);
    }

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.Running:
                ShowTime(paramArray[0]);
                // mWaitSecond marks the remaining time at the last send. Take a 300 second wait
                // with a 30 second interval: at 269 remaining, 300 − 269 = 31 > 30, so a request
                // goes out and the next one waits for a value below 239.
                if (mWaitSecond - paramArray[0] > mNextTime)
                {
                    mWaitSecond = paramArray[0];
                    SendLoginAgain();
                }
                break;
            case SteinTimerEvent.End:
                SendLoginAgain();
                break;
        }
    }

    void HandleOnSteinBtnEnableTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.Running:
                // The remaining seconds are rounded up, so 4.2 shows as "(5)" and a fraction near
                // the end still shows "(1)".
                m_Close.GetComponentInChildren<UILabel>().text = ManualLangCommon.GetString(1000258) + "(" + Mathf.CeilToInt(paramArray[0]) + ")";
                break;
            case SteinTimerEvent.End:
                m_Close.GetComponentInChildren<UILabel>().text = ManualLangCommon.GetString(1000258);
                // Once the countdown ends, the handler detaches and the button becomes clickable
                // and loses its gray.
                mBtnEnableTimer.OnSteinTimerEvent -= HandleOnSteinBtnEnableTimerEvent;
                m_Close.GetComponent<BoxCollider>().enabled = true;
                ColorUtils.GraySprite(m_Close.GetComponent<UISprite>(), false);
                break;
        }
    }

    void ShowTime(float time)
    {
        m_Time.text = string.Format(ManualLangCommon.GetString(1019), CommonTools.ConvertToHMS2((int)time));
    }

    void SendLoginAgain()
    {
        // The request carries no fields. It is wrapped in notification 102 and sent through the
        // shared game server helper.
        C0102_UserLoginLimiterInfoReqMessage m = new C0102_UserLoginLimiterInfoReqMessage();
        Notification l_notification = GameServerHelper.GetInstance().GetMessage(102);
        ProtobufMessageExtensions.SetData(l_notification, m);
        GameServerHelper.GetInstance().SendMessage(l_notification);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mBtnEnableTimer = SteinTimer.GenerateCountDownTimer();
        mBtnEnableTimer.OnSteinTimerEvent -= HandleOnSteinBtnEnableTimerEvent;
        mBtnEnableTimer.OnSteinTimerEvent += HandleOnSteinBtnEnableTimerEvent;
        // Five seconds at one-second steps, matching the "(5)" label set below before the first
        // tick.
        mBtnEnableTimer.StartTimer(5, 1);
        m_Close.GetComponent<BoxCollider>().enabled = false;
        ColorUtils.GraySprite(m_Close.GetComponent<UISprite>(), true);
        m_Close.GetComponentInChildren<UILabel>().text = ManualLangCommon.GetString(1000258) + "(5)";
    }

    public override void OnStop(object param = null)
    {
        // Only the queue timer's handler is detached here. The button timer's handler is removed
        // in OnCloseComplete or when it ends.
        mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mBtnEnableTimer.OnSteinTimerEvent -= HandleOnSteinBtnEnableTimerEvent;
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

    public void OnCloseClick(GameObject pObj)
    {
        // Resets the join state before disconnecting, then closes this UI.
        GameMainRoleEnterManager.GetInstance().ResetJoinState();
        GameServerHelper.GetInstance().Disconect();
        SelfClose();
    }
}
