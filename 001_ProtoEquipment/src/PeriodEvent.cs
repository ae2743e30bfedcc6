/*
 * Shows one timed map event. OnStart copies a MapEventItem's detail, name and icon into the
 * widgets captured in OnPostWidgetAssemble, so assembly must run first. It then starts a coroutine
 * that counts remainTime down once a second into the Time label and closes this UI through the
 * module manager when the count reaches zero.
 */
using UnityEngine;
using System.Collections;
using ProtoMap;

public class PeriodEvent : ASteinUIBase
{
    private UILabel m_Details;
    private UILabel m_Name;
    private UIIcon m_Icon;
    private UILabel m_Time;
    private int sumTime;
    private MapEventItem noity;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Details":
                m_Details = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();

                break;
        }
    }
    public IEnumerator startCountDown()
    {

        // The count is decremented before it is shown, so a remainTime of 3 displays 2, then 1,
        // then 0. The close request is made after the one-second wait that follows showing 0.
        while (sumTime >= 0)
        {
            sumTime--;
            m_Time.text = ManualLangCommon.GetString(1000660) + CommonTools.ConvertToHMS2(sumTime);
            yield return new WaitForSeconds(1.0f);
            if (sumTime == 0)
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_Period, null);
            }
            
        }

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
    public override void OnStop(object param = null)
    {
    }
    public override void OnStart(object param = null)
    {
        // A param of any other type gives null here.
        noity = param as MapEventItem;
        m_Details.text = noity.detail;
        m_Name.text = noity.eventName;
        m_Icon.IconID = noity.iconId;
        sumTime = noity.remainTime;
        StartCoroutine(startCountDown());

    }
}
