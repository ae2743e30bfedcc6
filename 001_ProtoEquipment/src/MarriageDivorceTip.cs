using ProtoMarry;
using UnityEngine;

/// <summary>
/// The divorce confirmation that MarriageMainUI's divorce button opens with the panel's
/// divorceConfirmDetail. Confirming sends C1337_MarryDivorceReqMessage with that detail as its
/// type; GameMainMarriageManager closes this tip with the marriage screens when the divorce
/// response comes back.
/// </summary>
public class MarriageDivorceTip : ASteinUIBase
{
    private int m_nDetail;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ConfirmButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnConfirmClick;
                break;
            case "CancelButton":
                UIEventListener.Get(widget.widgetGo).onClick = (o) => SelfClose();
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return XBModuleDefine.LAYER_TIPS; }
    }

    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }

    public override void OnStart(object param = null)
    {
        m_nDetail = param is int ? (int)param : 0;
    }

    public override void OnOpenBegin()
    {
    }

    private void OnConfirmClick(GameObject go)
    {
        C1337_MarryDivorceReqMessage req = new C1337_MarryDivorceReqMessage();
        req.type = m_nDetail;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(1337);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
}
