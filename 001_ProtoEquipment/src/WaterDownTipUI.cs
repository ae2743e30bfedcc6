/*
 * Shows a closing countdown from a C1616 team battle notification. OnStart reads the starting
 * second count from the message. OnOpenComplete draws that count and a fixed localized line.
 * Update lowers the count once per accumulated second and redraws it, and the panel closes itself
 * when the count reaches zero. Labels are bound in OnPostWidgetAssemble, so widget assembly has to
 * finish before OnOpenComplete uses them.
 */
using ProtoCommon;
using ProtoShop;
using Albenor.Commons.Network;
using ProtoTeamBattle;
using UnityEngine;

public class WaterDownTipUI : ASteinUIBase
{
    private UILabel infoLabel2 = null;
    private UILabel mTimeLabel = null;
    private GameObject countPanel = null;
    private int countTime = 0;
    private C1616_TeamBattleEnterNotifyMessage notify=null;
    /// <summary>
    /// Seconds gathered since the last tick, fed by frame deltas in Update.
    /// </summary>
    private float t;

    public override void OnStart(object param)
    {
        notify = param as C1616_TeamBattleEnterNotifyMessage;
        // countTime is the only value taken from the message; notify itself is not read again in
        // this class.
        countTime = notify.time;
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        showTipInfo(countTime);
        infoLabel2.text = ManualLangCommon.GetString(95214);
    }


    private void showTipInfo(int time)
    {
        mTimeLabel.text = string.Concat(time, ManualLangCommon.GetString(35302));
        // With a start of 3, the label reads 3, 2, 1 and then 0. The call that shows 0 also closes
        // the panel, and a start of 0 closes it as soon as it opens.
        if (time == 0)
        {
            SelfClose();
        }
    }

    void Update()
    {
        t += UnityEngine.Time.deltaTime;
        
        if(t >= 1)
        {
            countTime--;
            // Resetting to 0 instead of subtracting 1 drops the leftover fraction, so each tick
            // waits at least one full second.
            t = 0;
            // Stops values below zero from being drawn once the count has passed the closing tick.
            if(countTime >= 0)
            {
                showTipInfo(countTime);
            }
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Info2":
                infoLabel2 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "CountPanel":
                countPanel = widget.widgetGo;
                break;

            case "Time":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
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
    }
}
