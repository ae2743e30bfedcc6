using UnityEngine;
using Albenor;
using ProtoBase;
using Albenor.Commons.Network;
/// <summary>
/// Confirm prompt for a C0004 message, shown on the tip layer. Confirm always sends a vote; cancel
/// sends one only when the message has a cancel value.
/// </summary>
public class ConfirmUI : ASteinUIBase
{
    private UILabel mDesContent;
    private ProtoBase.C0004_ConfirmOptionsNotifyMessage mMsg;

    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_TIPS;
        }
    }
    public override string Displayer
    {
        get
        {
            return UIDisplayer.Main;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be a C0004 message; otherwise mMsg is null and SetDesContent throws.
        mMsg = param as ProtoBase.C0004_ConfirmOptionsNotifyMessage;
        SetDesContent();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public void SetDesContent()
    {
        mDesContent.text = CommonTools.General_Black + mMsg.tips;
    }

    public override void OnStop(object param = null)
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    #region widget 装配
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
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
                // Tapping the background mask counts as cancel, so it also sends the cancel vote
                // when one is set.
                UIEventListener.Get(widget.widgetGo).onClick = OnClickCancelBtn;
                break;
        }
    }
    #endregion

    /// <summary>
    /// originalCmd is copied from the prompt so the vote is sent back with the same command it
    /// arrived with.
    /// </summary>
    private void OnClickConfirmBtn(GameObject go)
    {
        C0005_ConfirmVoteReqMessage message = new C0005_ConfirmVoteReqMessage();
        message.originalCmd = mMsg.originalCmd;
        message.select = mMsg.confirm;

        Notification request = GameServerHelper.GetInstance().GetMessage(NetMessageCommand.COMMON_CONFIRM_VOTE_REQ);
        request.SetData(message);

        GameServerHelper.GetInstance().SendMessage(request);
        SelfClose();
    }

    private void OnClickCancelBtn(GameObject go)
    {
        // With a null or empty cancel value nothing is sent and the window just closes.
        if (mMsg.cancel == null || mMsg.cancel.Equals(string.Empty))
        {
            SelfClose();
            return;
        }

        C0005_ConfirmVoteReqMessage message = new C0005_ConfirmVoteReqMessage();
        message.originalCmd = mMsg.originalCmd;
        message.select = mMsg.cancel;
        Notification request = GameServerHelper.GetInstance().GetMessage(NetMessageCommand.COMMON_CONFIRM_VOTE_REQ);
        request.SetData(message);
        GameServerHelper.GetInstance().SendMessage(request);
        SelfClose();
    }
}
