/*
 * OnStart keeps the notice and fills in the two names, showing an empty name where a role item is
 * missing. The click handler reads the kept notice to build the request and sends it through
 * GameServerHelper. It then closes the page whether or not anything was sent.
 */
using ProtoMarry;
using UnityEngine;

/// <summary>
/// Announces a new couple (C1244_MarryLikeNotifyMessage, opened by GameMainMarriageManager) and
/// lets the player send congratulations: the button sends C1245_MarryLikeReqMessage with the
/// couple's marryId and closes the notice.
/// </summary>
public class MarriageFelicitateUI : ASteinUIBase
{
    private UILabel m_pBoyName;
    private UILabel m_pGirlName;
    /// <summary>
    /// Set in OnStart and read by the click handler; null when the page opened without a notice.
    /// </summary>
    private C1244_MarryLikeNotifyMessage m_pNotify;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "BoyName":
                m_pBoyName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GirlName":
                m_pGirlName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FelicitateButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnFelicitateClick;
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = (o) => SelfClose();
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return XBModuleDefine.LAYER_MAIN; }
    }

    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }

    public override void OnStart(object param = null)
    {
        m_pNotify = param as C1244_MarryLikeNotifyMessage;
        // Without a notice, the labels keep their earlier text and the button only closes the
        // page.
        if (m_pNotify == null)
            return;
        m_pBoyName.text = m_pNotify.boyItem != null ? m_pNotify.boyItem.roleName : string.Empty;
        m_pGirlName.text = m_pNotify.girlItem != null ? m_pNotify.girlItem.roleName : string.Empty;
    }

    public override void OnOpenBegin()
    {
    }

    private void OnFelicitateClick(GameObject go)
    {
        if (m_pNotify != null)
        {
            C1245_MarryLikeReqMessage req = new C1245_MarryLikeReqMessage();
            req.marryId = m_pNotify.marryId;
            // The data is attached to the numbered notification before it is sent.
            Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(1245);
            msg.SetData(req);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        // Runs even when no notice was kept, so the button always closes the page.
        SelfClose();
    }
}
