/*
 * Instance HUD with two timed displays. OnStart reads a mode and a time from either a
 * personalise-notify message or a plain boxed int, and OnOpenComplete uses them: mode 0 hides the
 * time panel, mode 1 counts down from the given time and closes the screen at zero, and mode 2
 * counts upward. ShowNextMonster runs a separate wave countdown into the monster label. OnStop
 * stops both timers and drops their handlers so neither calls back after the screen closes.
 */
using UnityEngine;

public class TowerInUI : ASteinUIBase
{ 
    /// <summary>
    /// 玩家通关时间控件
    /// </summary>
    private GameObject m_playTimePanel;
    private UILabel m_playTimeLabel;
    private SteinTimer m_playTimer;
    /// <summary>
    /// Counts refreshPlayTime events in mode 2 and is reset to 0 on each open.
    /// </summary>
    private int m_playTime;
    private UILabel monsterNum;

    /// <summary>
    /// Mode 0 means no play timer, 1 a countdown from mTime, and 2 a count-up. It is set in OnStart
    /// and read in OnOpenComplete and refreshPlayTime.
    /// </summary>
    private int mType;
    private int mTime;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
#region  预制体赋值 

        switch (widget.widgetGo.name)
        {
            case "left_time_label":
                m_playTimeLabel = widget.widgetGo.GetComponent<UILabel>(); 
            	break;

            case "MonsterNum":
            monsterNum = widget.widgetGo.GetComponent<UILabel>();
            break;

            case "PLAY_TIME":
                m_playTimePanel = widget.widgetGo; 
            break;

        } 
        #endregion 
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        ProtoInstance.C0676_InstancePersonaliseNotifyMessage msg = param as ProtoInstance.C0676_InstancePersonaliseNotifyMessage;
        // A null or non-message param takes the countdown path, and param is then unboxed as an
        // int, so callers must pass either the message or an int.
        if (msg == null)
        {
            mType = 1;
            mTime = (int)param;
        }
        else
        {
            mType = msg.timeType;
            mTime = msg.time;
        }

        // The monster label stays hidden until ShowNextMonster receives a wave with time left.
        // This relies on monsterNum having been assembled before OnStart.
        NGUITools.SetActive(monsterNum.gameObject, false);
    }
    
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer 
    {
        get { return "Main"; }
    }


    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();



        //初始化玩家通关时间
        m_playTime = 0;
        m_playTimeLabel.text = string.Empty ;

        //刷新显示玩家通关时间
        if (mType == 0)
        {
            NGUITools.SetActive(m_playTimePanel, false);
        }
        else
        {
            NGUITools.SetActive(m_playTimePanel, true);
            // A new countdown timer is made on each open, and OnStop is where it is unsubscribed
            // and released.
            m_playTimer = SteinTimer.GenerateCountDownTimer();
            m_playTimer.OnSteinTimerEvent += refreshPlayTime;
            if (mType == 2)
            {
                m_playTimer.StartTimer(10000, 1);
            }
            else if (mType == 1)
            {
                m_playTimer.StartTimer(mTime, 1);
            }

            // Auto-fight is resumed only when a play timer is running.
            AutoFightManager.GetInst().ContinueAutoFight();
        }
    }

    public override void OnStop(object param)
    {
        if (m_playTimer != null)
        {
            m_playTimer.StopTimer();
            m_playTimer.OnSteinTimerEvent -= refreshPlayTime;
            m_playTimer = null;
        }

        if (nextMonsterTimer != null)
        {
            nextMonsterTimer.StopTimer();
            nextMonsterTimer.OnSteinTimerEvent -= HandleOnNextWaveTimerEvent;
            nextMonsterTimer = null;
        }

        CommonTools.ShowOrHideUIForBattle(true);
    }

    public void refreshPlayTime(SteinTimerEvent eventType, float[] paramArray)
    {

        if (eventType != SteinTimerEvent.UPDATE && eventType != SteinTimerEvent.COMPLETE)
        {
            return;
        }

        // In mode 2 the displayed value is m_playTime rather than the timer's own time, so it
        // grows by one for each UPDATE or COMPLETE event.
        if (mType == 2)
        {
            m_playTime++;
            m_playTimeLabel.text = ManualLangCommon.GetString(240007) +
                              StringUtils.GetTimeStr(m_playTime);
        }
        else
        {
            // Other modes show the remaining time, cut to whole units by the int cast, and close
            // the screen once LeftTime reaches 0 or below.
            int time = (int)m_playTimer.LeftTime;
            m_playTimeLabel.text = string.Format(ManualLangCommon.GetString(240022), CommonTools.ConvertToHMS(time));
            if (m_playTimer.LeftTime <= 0)
            {
                SelfClose();
            }
        }
    }

    
    private SteinTimer nextMonsterTimer; 
    private ProtoInstance.C0619_InstanceWaveNotifyMessage pWaveMsg;
    private int curWave;
    public void ShowNextMonster(ProtoInstance.C0619_InstanceWaveNotifyMessage notify)
    {
        pWaveMsg = notify;
        curWave = notify.currWave;
        // curWave and pWaveMsg are stored even when lastTime is 0 or less, but the label and the
        // timer are then left as they were.
        if (notify.lastTime <= 0)
        {
            return;
        }
        NGUITools.SetActive(monsterNum.gameObject, true);
        // Created once and reused, so later waves just restart it.
        if (nextMonsterTimer == null)
        {
            nextMonsterTimer = SteinTimer.GenerateCountDownTimer();
            nextMonsterTimer.OnSteinTimerEvent += HandleOnNextWaveTimerEvent;
        }

        if (pWaveMsg.maxWave > 0)
        {
            // Seconds are rounded up, so a lastTime of 4.2 shows 5. A maxWave above 0 uses format
            // 1001163 with the current and max wave; otherwise format 1001164 shows only the
            // current wave.
            monsterNum.text = string.Format(ManualLangCommon.GetString(1001163), notify.currWave, pWaveMsg.maxWave, Mathf.CeilToInt(notify.lastTime));
        }

        if (pWaveMsg.maxWave <= 0)
        {
            monsterNum.text = string.Format(ManualLangCommon.GetString(1001164), notify.currWave,
                Mathf.CeilToInt(notify.lastTime));
        }

        nextMonsterTimer.StartTimer(notify.lastTime);
    }

    private void HandleOnNextWaveTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        string monsterStr = ManualLangCommon.GetString(240023);
        switch (eventType)
        {
            // UPDATE repeats ShowNextMonster's formatting with the timer's LeftTime, and COMPLETE
            // clears and hides the label.
            case SteinTimerEvent.UPDATE:
                if (pWaveMsg.maxWave > 0)
                {
                    monsterNum.text = string.Format(ManualLangCommon.GetString(1001163), curWave, pWaveMsg.maxWave, Mathf.CeilToInt(nextMonsterTimer.LeftTime));
                }

                if (pWaveMsg.maxWave <= 0)
                {
                    monsterNum.text = string.Format(ManualLangCommon.GetString(1001164), curWave, Mathf.CeilToInt(nextMonsterTimer.LeftTime));
                }
                break;
            case SteinTimerEvent.COMPLETE:
                monsterNum.text = string.Empty;
                NGUITools.SetActive(monsterNum.gameObject, false);
                break;
        }
    }
}
