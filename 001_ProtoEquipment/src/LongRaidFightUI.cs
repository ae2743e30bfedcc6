/*
 * Shows expedition battle results on three lanes, held as the up, middle and down widgets. OnFight
 * maps the message's way value of 1, 2 or 3 to those lanes. It shows the lane's win or fail child
 * according to success and hides its Label. Any other way value changes nothing. The panel sits on
 * the under_main layer, and its lifecycle hooks add nothing to the base class.
 */
using UnityEngine;

public class LongRaidFightUI : ASteinUIBase
{
    GameObject mUp;
    GameObject mMiddle;
    GameObject mDown;

    public override void OnStart(object param = null)
    {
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

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "up":
                {
                    mUp = widget.widgetGo;
                    return;
                }
            case "middle":
                {
                    mMiddle = widget.widgetGo;
                    return;
                }
            case "down":
                {
                    mDown = widget.widgetGo;
                    return;
                }
        }
    }

    public override string DefaultLayer
    {
        get
        {
            // The other long raid panels use main, while this one is placed on under_main.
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

    /// <summary>
    /// Each call updates a single lane and leaves the other lanes as they were, so results from
    /// earlier calls stay shown.
    /// </summary>
    public void OnFight(ProtoExpedition.C1878_ExpeditionWayBattleResultRespMessage pMsg)
    {
        switch (pMsg.way)
        {
            case 1:
                { 
                    // Children are looked up by name on every call; win and fail get opposite
                    // values, so exactly one of them shows.
                    mUp.transform.Find("win").gameObject.SetActive(pMsg.success);
                    mUp.transform.Find("fail").gameObject.SetActive(!pMsg.success);
                    mUp.transform.Find("Label").gameObject.SetActive(false);
                    break;
                }
            case 2:
                {
                    mMiddle.transform.Find("win").gameObject.SetActive(pMsg.success);
                    mMiddle.transform.Find("fail").gameObject.SetActive(!pMsg.success);
                    mMiddle.transform.Find("Label").gameObject.SetActive(false);
                    break;
                }
            case 3:
                {
                    mDown.transform.Find("win").gameObject.SetActive(pMsg.success);
                    mDown.transform.Find("fail").gameObject.SetActive(!pMsg.success);
                    mDown.transform.Find("Label").gameObject.SetActive(false); 
                    break;
                }
        }
    }
}
