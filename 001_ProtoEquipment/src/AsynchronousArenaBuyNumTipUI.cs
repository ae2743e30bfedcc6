/*
 * A confirm dialog for buying extra async arena attempts. OnStart shows the cost from a TokenItem
 * param, using an icon for the token type and the amount as text. ClickOK sends the C0416 buy
 * request (message 416) and closes, while ClickCancel only closes.
 */
using UnityEngine;
using ProtoArena;
using ProtoAsyncArena;
using ProtoRole;

public class AsynchronousArenaBuyNumTipUI : ASteinUIBase
{
    UILabel mCost;
    UISprite mCostIcon;


    public AsynchronousArenaBuyNumTipUI()
    {
    }

    public override void OnStart(object param = null)
    {
        // The param must be a TokenItem. A null value or any other type leaves assItem null.
        TokenItem assItem = param as TokenItem;
        CommonTools.SetTokenTypeSmallIcon(mCostIcon, assItem.tokenType);
        mCost.text = assItem.tokenValue.ToString();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// Only the cost icon and the cost label are cached, both by name.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CostIcon":
                mCostIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "CostNumLabel":
                mCost = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStop(object param = null)
    {

    }


    public void ClickOK()
    {
        // The request is sent with its default fields; the cost shown in the dialog is not part of
        // it.
        C0416_AsyncArenaBuyNumReqMessage req = new C0416_AsyncArenaBuyNumReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(416);
        notification.SetData<C0416_AsyncArenaBuyNumReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }

    public void ClickCancel()
    {
        // Closes without sending anything.
        SelfClose();
    }
}
