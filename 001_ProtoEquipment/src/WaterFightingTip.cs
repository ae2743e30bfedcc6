/*
 * Shows an in-battle score tip. OnPostWidgetAssemble caches four labels by widget name. OnStart
 * then reads the score notify message passed as its parameter and fills the help, our and enemy
 * labels. When time remains, it also starts a coroutine that counts the time label down once a
 * second. The widgets must be assembled before OnStart runs, because OnStart writes to the cached
 * labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoTeamBattle;

public class WaterFightingTip : ASteinUIBase
{
    private UILabel m_Time;
    private UILabel m_Our;
    private UILabel m_Enemy;
    private UILabel m_help;

    private C1615_TeamBattleScoreNotifyMessage pmsg;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();

                break;
            case "Our":
                m_Our = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Enemy":
                m_Enemy = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "help":
                m_help = widget.widgetGo.GetComponent<UILabel>();

                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // The param is cast with as, so the fields below are read from a
        // C1615_TeamBattleScoreNotifyMessage. No countdown starts when remainTime is zero or
        // negative.
        pmsg = param as C1615_TeamBattleScoreNotifyMessage;
        if (pmsg.remainTime > 0)
            StartCoroutine(InfantTimer(pmsg.remainTime));

        // The localized help string is a format template with one slot, filled with overScore. The
        // our and enemy labels each append their count to the same localized prefix.
        m_help.text = string.Format(ManualLangCommon.GetString(95215), pmsg.overScore);
        m_Our.text = ManualLangCommon.GetString(240009) + pmsg.selfNum;
        m_Enemy.text = ManualLangCommon.GetString(240009) + pmsg.targetNum;
    }

    /// <summary>
    /// Counts down whole seconds. With time 3 the label shows 3, then 2, then 1, one second apart.
    /// The loop ends after the wait that follows 1, so the last value written is 1.
    /// </summary>
    public IEnumerator InfantTimer(int time)
    {
        while (time > 0)
        {
            m_Time.text = CommonTools.ConvertToHMS6(time);
            yield return new WaitForSeconds(1f);
            time--;
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    public void OnClickClose()
    {
        SelfClose();
    }
}
