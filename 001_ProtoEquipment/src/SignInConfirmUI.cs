/*
 * A confirmation dialog for a sign-in that consumes goods. SignInConfirmData carries the goods
 * cost and an index. OnStart stores it, and OnOpenComplete writes a localized cost message into
 * the content label. Confirm sends sign request 911 with that index and closes. Cancel and the
 * background mask both close without sending.
 */
using System;
using ProtoGoodsCommon;
using ProtoSign;
using UnityEngine;

/// <summary>
/// Pairs the goods and amount that the sign-in consumes with the index sent to the server as
/// indexId.
/// </summary>
public class SignInConfirmData
{
    public GoodsBaseNumItem ConsumeItem;
    public int Index;
    public SignInConfirmData(GoodsBaseNumItem item, int index)
    {
        ConsumeItem = item;
        Index = index;
    }

}


public class AddSignInConfirmUI:ASteinUIBase
{
    private UILabel mDesContent;
    private SignInConfirmData mCurrentData;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null)
    {
        // A param of another type leaves the data null, so SetDesContent writes nothing.
        mCurrentData = param as SignInConfirmData;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SetDesContent();

    }

    public void SetDesContent()
    {
        if (mCurrentData!=null)
        {
            // The localized template 44707 gets the item name as argument 0 and the amount as
            // argument 1.
            mDesContent.text = string.Format(ManualLangCommon.GetString(44707), mCurrentData.ConsumeItem.item.commonItem.name, mCurrentData.ConsumeItem.num);
        }
    }
    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.Prefab:
                switch (widget.widgetGo.name)
                {
                    case "CancelButton":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickCancelBtn;
                        break;

                    case "ConfirmButton":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickConfirmBtn;
                        break;

                    case "Content":
                        mDesContent = widget.widgetGo.GetComponent<UILabel>();
                        break;

                    case "BgMask":
                        // Tapping the background mask behaves exactly like Cancel.
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickCancelBtn;
                        break;
                    default:
                        break;
                }
                break;

        }
    }

    /// <summary>
    /// The request goes out and the dialog closes at once; nothing here waits for or reads the
    /// reply.
    /// </summary>
    private void OnClickConfirmBtn(GameObject go)
    {
        C0911_SignReqMessage msg = new C0911_SignReqMessage();
        msg.indexId = mCurrentData.Index;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(911);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();

    }

    private void OnClickCancelBtn(GameObject go)
    {
        SelfClose();
    }


}
