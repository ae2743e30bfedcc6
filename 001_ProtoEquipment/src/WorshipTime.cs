/*
 * Lets the player view and step a worship start time in 30-minute increments. WorShipTime carries
 * the hour and minute, the open time text and whether changes are allowed. OnStart copies the hour
 * and minute into this UI's fields, shows the add and sub buttons only when canChange is set, and
 * renders the time through SetTimeOne. Add and Buy move the time up or down within the bounds they
 * check, and show an alert at either edge.
 */
using UnityEngine;
using ProtoActivity;

/// <summary>
/// The parameter passed to WorshipTime.OnStart: hour and min seed the editable time, and openTime
/// goes to the present label.
/// </summary>
public class WorShipTime 
{
    public int hour;
    public int min;
    public string  openTime;
    public bool canChange;

}

public class WorshipTime : ASteinUIBase
{
    private GameObject addButton = null;
    private GameObject subButton = null;
    private UILabel setTime = null;
    private UILabel proTime = null;
    private GameObject mCloseBtn;

    private int hour = 0;
    private int minute = 0;
    private WorShipTime msg;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    void Add(GameObject go)
    {
        // Upper bound: from 20:00 one step gives 20:30, while at 20:30 or at any hour of 21 or
        // more the alert shows and nothing changes.
        if (hour < 21)
        {
            if (hour == 20 && minute == 30)
            {
                AlertHelper.Text(ManualLangCommon.GetString(99111, false), 3f);
                return;
            }
            // Carries into the hour: 19:30 plus 30 gives a minute of 60, which becomes hour 20 and
            // minute 0.
            minute += 30;
            if (minute >= 60)
            {
                hour++;
                minute = minute - 60;
            }
            SetTimeOne(hour, minute);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(99111, false), 3f);
        }
    }

    void Buy(GameObject go)
    {
        // The lower bound is 10:00. Subtracting 30 from 11:00 borrows to give 10:30, the second
        // branch takes 10:30 to 10:00, and at 10:00 the alert shows.
        if (hour > 10)
        {
            minute -= 30;
            if (minute < 0)
            {
                hour--;
                minute = 60 + minute;
            }
            SetTimeOne(hour, minute);
        }
        else if (hour == 10 && minute >= 30)
        {
            minute -= 30;
            SetTimeOne(hour, minute);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(99111, false), 3f);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
            case "Affirm":
                UIEventListener.Get(widget.widgetGo).onClick = OnAffirmClose;
                break;
            case "AddBtn":
                addButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = Add;
                break;
            case "SubBtn":
                subButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = Buy;
                break;
            case "SetLabel":
                setTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PresentLabel":
                proTime = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    void OnAffirmClose(GameObject go)
    {
    }
    void OnClickClose(GameObject go)
    {
        SelfClose();
    }
    public override void OnStart(object param = null)
    {
        msg = param as WorShipTime;
        hour = msg.hour;
        minute = msg.min;
        proTime.text = msg.openTime;
        SetTimeOne(hour, minute);
        addButton.SetActive(msg.canChange);
        subButton.SetActive(msg.canChange);
    }
    void SetTimeOne(int ihour, int iminute)
    {
        // Pads a single-digit hour or minute with a leading zero, so 9 and 0 show as 09:00 while
        // 20 and 30 show as 20:30.
        if (ihour.ToString().Length > 1)
        {
            if (iminute.ToString().Length > 1)
            {
                setTime.text = string.Format("{0}:{1}", ihour, iminute);
            }
            else
            {
                setTime.text = string.Format("{0}:0{1}", ihour, iminute);
            }
        }
        else
        {
            if (iminute.ToString().Length > 1)
            {
                setTime.text = string.Format("0{0}:{1}", ihour, iminute);
            }
            else
            {
                setTime.text = string.Format("0{0}:0{1}", ihour, iminute);
            }
        }
    }
    public override void OnOpenBegin()
    {
        
    }
}
