/*
 * Shows a week of activity entries from a calendar response in seven day columns, Monday to
 * Sunday. OnPostWidgetAssemble keeps each column container by its widget name and wires the close
 * button. ManualAssembleUI then gives every column one shared CalendarItem prefab and routes their
 * item events to HandleItemEvent. OnStart marks the current day's entries and fills the columns.
 * Both of those steps dereference the column fields, so the fields must already be set.
 */
using System;
using UnityEngine;
using ProtoActivity;
using Albenor.Commons.Network;

public class Calendar : ASteinUIBase
{
    public int curDay;
    private ContainerWidget  m_Mon;
    private ContainerWidget  m_Tues;
    private ContainerWidget m_Wednes;
    private ContainerWidget m_Thurs;
    private ContainerWidget m_Fri;
    private ContainerWidget m_Satur;
    private ContainerWidget m_Sun;
    private GameObject m_pCloseBtn;
    /// <summary>
    /// Set from the OnStart parameter; its day list is read by index, 0 for Monday through 6 for
    /// Sunday, and each day holds its own entry list.
    /// </summary>
    private C4012_ActivityCalendarRespMessage m_calen;
    /// <summary>
    /// One prefab instance is the template for all seven columns.
    /// </summary>
    private CalendarItem alt;
    private CalendarItem mCurhit;
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
            case "CloseBtn":
                this.m_pCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "Mon":
                m_Mon = widget as ContainerWidget;
                break;  
            case "Tues":
                m_Tues = widget as ContainerWidget;
                break;
            case "Thurs":
                m_Thurs = widget as ContainerWidget;
                break;
            case "Fri":
                m_Fri = widget as ContainerWidget;
                break;
            case "Satur":
                m_Satur = widget as ContainerWidget;
                break;
            case "Sun":
                m_Sun = widget as ContainerWidget;
                break;
            case "Wednes":
                m_Wednes = widget as ContainerWidget;
                break;
        }
    }
    private void OnCloseClick(GameObject go)
    {
        SelfClose();
    }

    public override void OnStart(object param = null)
    {
        m_calen = param as C4012_ActivityCalendarRespMessage;
        // Entries of the day whose index equals dayOfWeek - 1 get today = true and all others get
        // false; with dayOfWeek 3, only item[2], the Wednesday column, is flagged. The flag is set
        // before SetContents so each CalendarItem can choose its highlight.
        for(int i=0;i< m_calen.item.Count;i++)
        {
            for (int j= 0; j < m_calen.item[i].item.Count; j++)
            {
                if(i==m_calen.dayOfWeek-1)
                {
                    m_calen.item[i].item[j].today = true;
                }
                else
                {
                    m_calen.item[i].item[j].today = false;
                }
            }
        }
        // Expects at least seven days in the response; with fewer, these index reads fail.
        m_Mon.SetContents(m_calen.item[0].item.ToArray());
        m_Tues.SetContents(m_calen.item[1].item.ToArray());
        m_Wednes.SetContents(m_calen.item[2].item.ToArray());
        m_Thurs.SetContents(m_calen.item[3].item.ToArray());
        m_Fri.SetContents(m_calen.item[4].item.ToArray());
        m_Satur.SetContents(m_calen.item[5].item.ToArray());
        m_Sun.SetContents(m_calen.item[6].item.ToArray());

    }
    public override String DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Loads the CalendarItem object once, makes sure it carries a CalendarItem component, and
        // activates it before the containers use it as their template.
        alt = SteinGeneralUtils.EnsureComponent<CalendarItem>(Module.LoadGameObject("CalendarItem"));
        alt.gameObject.SetActive(true);
        m_Mon.SetPrefab(alt);
        m_Mon.container.OnItemEvent += HandleItemEvent;
        m_Tues.SetPrefab(alt);
        m_Tues.container.OnItemEvent += HandleItemEvent;
        m_Thurs.SetPrefab(alt);
        m_Thurs.container.OnItemEvent += HandleItemEvent;
        m_Wednes.SetPrefab(alt);
        m_Wednes.container.OnItemEvent += HandleItemEvent;
        m_Sun.SetPrefab(alt);
        m_Sun.container.OnItemEvent += HandleItemEvent;
        m_Fri.SetPrefab(alt);
        m_Fri.container.OnItemEvent += HandleItemEvent;
        m_Satur.SetPrefab(alt);
        m_Satur.container.OnItemEvent += HandleItemEvent;
    }

    /// <summary>
    /// eventOp is ignored. The item is kept as the current hit, or null when it isn't a
    /// CalendarItem, and RefreshBuyItemInfo stops early on null.
    /// </summary>
    void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        mCurhit = item as CalendarItem;
        RefreshBuyItemInfo();
    }
    void RefreshBuyItemInfo()
    {
        if (mCurhit == null)
        {
                return;
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    // Use this for initialization
    void Start()
    {
     
    }
   
    // Update is called once per frame
    void Update()
    {
       
    }
}
