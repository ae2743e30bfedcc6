/*
 * Shows the live battlefield HUD: each side's count, the own kill count and score, and a battle
 * countdown. OnOpenComplete resets the scores and starts the countdown, either at once or after
 * BattleFieldManager's mBattleTimeDown delay. RefreshScore takes C0795 score messages, and
 * OnClickRealScore asks the server for one.
 */
using System.Text;
using UnityEngine;
using ProtoBattlefield;
using ProtoCommon;

/// <summary>
/// 跨服战场战斗UI
/// </summary>
public class BattleFieldUI : ASteinUIBase
{
    private UILabel mLeftNum;
    private UILabel mRightNum;
    private UILabel mTime;
    private UILabel mBeat;
    private UILabel mIntegral;
    private SteinTimer mBattleTimer;  //战斗时间定时器


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "LEFT_NUM":
                mLeftNum = (widget as SUILableWidget).lable;
                break;
            case "RIGHT_NUM":
                mRightNum = (widget as SUILableWidget).lable;
                break;
            case "TIME":
                mTime = (widget as SUILableWidget).lable;
                break;
            case "Beat":
                mBeat = (widget as SUILableWidget).lable;
                mBeat.text = "0";
                break;
            case "Integral":
                mIntegral = (widget as SUILableWidget).lable;
                mIntegral.text = "0";
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "under_main"; }
    }

    public override string Displayer { get { return "Main"; } }

    /// <summary>
    /// UI相关信息初始化
    /// </summary>
    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin() { }
    public override void OnStop(object param = null)
    {
        if (mBattleTimer != null)
        {
            mBattleTimer.OnSteinTimerEvent -= RefreshTimer;
            mBattleTimer.StopTimer();
            mBattleTimer = null;
        }
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // The null path shows 0 for both sides; kill and score keep the "0" set during assembly.
        RefreshScore(null);
        if (BattleFieldManager.GetInst().mBattleTimeDown > 0)  //开始倒计时
        {
            // Invoke calls StartBattleTime by name, so renaming that method breaks the delayed
            // start.
            Invoke("StartBattleTime", BattleFieldManager.GetInst().mBattleTimeDown);
        }
        else
        {
            StartBattleTime();
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public void RefreshScore(object param)
    {
        // A null param resets only the side counts; a non-null one is read as a C0795 message and
        // also updates kills and score.
        if (param == null)
        {
            mLeftNum.text = ManualLangCommon.GetString(450005) + "  0";
            mRightNum.text = ManualLangCommon.GetString(450006) + "  0";
            return;
        }

        var msg = param as C0795_BattlefieldScoreNotifyMessage;
        mLeftNum.text = ManualLangCommon.GetString(450005) + "  " + msg.selfNum;
        mRightNum.text = ManualLangCommon.GetString(450006) + "  " + msg.targetNum;

        mBeat.text = msg.selfKillNum.ToString();
        mIntegral.text = msg.selfScore.ToString();
    }

    public void OnClickRealScore()
    {
        var req = new C0797_BattlefieldScoreReqMessage();

        C0797_BattlefieldScoreReqMessage objectAsT = req;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(797);
        ((Albenor.Commons.Network.IMessage)notification).SetData<C0797_BattlefieldScoreReqMessage>(objectAsT);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void StartBattleTime()
    {
        if (mBattleTimer == null)
        {
            mBattleTimer = SteinTimer.GenerateCountDownTimer();
            mBattleTimer.OnSteinTimerEvent += RefreshTimer;
        }
        // The timer is created once and reused; it counts down mBattleTotalTime with a 1-second
        // interval, and the label is set straight away because RefreshTimer only writes it when
        // the timer raises an event.
        mBattleTimer.StartTimer(BattleFieldManager.GetInst().mBattleTotalTime, 1f);
        mTime.text = StringUtils.GetTimeStr(BattleFieldManager.GetInst().mBattleTotalTime, false, false, true, true);
    }
    public void RefreshTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        // Only TIMER_START events update the label, and only while time left is above zero, so the
        // label keeps its last positive value when the countdown ends.
        if (eventType != SteinTimerEvent.TIMER_START)
            return;

        int currentTime = (int)mBattleTimer.LeftTime;
        if (currentTime > 0)
            mTime.text = StringUtils.GetTimeStr(currentTime, false, false, true, true);

    }
}
