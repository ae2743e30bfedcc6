using ProtoMarry;
using UnityEngine;

/// <summary>
/// The marriage certificate, shown from a C1234_MarryBaseInfoRespMessage: the couple's intimacy
/// level and how many days they have been married. The spousal page closes it with itself.
/// </summary>
public class MarriageCertificateUI : ASteinUIBase
{
    private UILabel m_pLevelLabel;
    private UILabel m_pDaysLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Level":
                m_pLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Days":
                m_pDaysLabel = widget.widgetGo.GetComponent<UILabel>();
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
        C1234_MarryBaseInfoRespMessage pMsg = param as C1234_MarryBaseInfoRespMessage;
        if (pMsg == null)
            return;
        m_pLevelLabel.text = pMsg.levelName;
        m_pDaysLabel.text = pMsg.marryDays.ToString();
    }

    public override void OnOpenBegin()
    {
    }
}
