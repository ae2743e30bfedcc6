/*
 * One entry of the training list. It shows name, level and icon from a TrainBaseItem. When its
 * "Sprite" widget is clicked, it sends a training-detail request (message 1756) for that entry's
 * id and raises item event 0 for the list that owns it. Widgets are found by name during assembly.
 * SetContentImpl must run before any click, because the click reads the stored item.
 */
using UnityEngine;
using Albenor.Commons.Network;

using ProtoTrain;

public class PractoceItem : ASUIItemBase
{
    private UILabel m_name;
    private UILabel m_lv;
    private UIIcon m_icon;
    private GameObject m_Sprite;
    public GameObject select;
    private GameObject m_Point;
    private TrainBaseItem titem;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LV":
                m_lv = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Sprite":
                m_Sprite = widget.widgetGo;
                break;
            case "select":
                select = widget.widgetGo;
                break;
            case "Point":
                m_Point = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        titem = content as TrainBaseItem;
        m_name.text = titem.name;

        // The level text is a localized prefix followed by the number.
        m_lv.text = ManualLangCommon.GetString(45111) + titem.level.ToString();
        m_icon.IconID = titem.icon;
        // An id of -1 hides the selection marker. For any other id, the marker is left as it was.
        if (titem.id == -1)
        {
            NGUITools.SetActive(select.gameObject, false);
        }
        // Assigning onClick replaces any earlier handler, so filling the row again does not stack
        // handlers.
        UIEventListener.Get(m_Sprite).onClick = OnActivateClick;
    }


    public void OnActivateClick(GameObject go)
    {
        C1756_TrainDetailReqMessage msg = new C1756_TrainDetailReqMessage();
        msg.id = titem.id;
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(1756);
        req.SetData(msg);

        GameServerHelper.GetInstance().SendMessage(req);
        // Item event 0 is raised after the request has been sent, which lets the list react to the
        // selection.
        InvokeItemEvent(0);
    }
}
