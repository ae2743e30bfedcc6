/*
 * Renders one calendar entry and asks the server for that activity's details when its Setting
 * widget is clicked. SetContentImpl must run first, since BtnOnClick reads the activity id from
 * the entry it stores.
 */
using ProtoActivity;
using Albenor.Commons.Network;
using UnityEngine;

public class CalendarItem : ASUIItemBase
{
    private GameObject m_Setting;
    private UILabel m_Time;
    private UILabel m_Name;
    private ActivityCalenderItem caitem;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Setting":
                m_Setting = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.BtnOnClick;
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tiem":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    private void BtnOnClick(GameObject go)
    {
        // Builds a C4001 request with the shown entry's activityId and sends it wrapped in
        // notification 4001.
        C4001_ActivityInfoReqMessage reqMsg = new C4001_ActivityInfoReqMessage();
        reqMsg.id = caitem.activityId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(4001);
        msg.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
    public override void SetContentImpl(object content)
    {
        // Content must be an ActivityCalenderItem, and the Name, Tiem and Setting widgets must
        // already be found, because all of them are dereferenced here.
        caitem = content as ActivityCalenderItem;
        m_Name.text = caitem.info;
        m_Time.text = caitem.timeDesc;
        UISprite spr = m_Setting.gameObject.GetComponent<UISprite>();
        // Today's entries get the S_sliderBG2 sprite at full opacity; other days get S_sliderBG1
        // at 0.4 alpha, which dims them.
        if (caitem.today)
        {
            spr.spriteName = "S_sliderBG2";
            spr.color = new Color(1, 1, 1, 1f);
        }
        else
        {
            spr.spriteName = "S_sliderBG1";
            spr.color = new Color(1, 1, 1, 0.4f);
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
