/*
 * Rename dialog. OnStart keeps the server's C0007 prompt message, and OnOpenBegin copies its tips
 * and suggested name into labels and clears the input. OK sends the typed name to the server as
 * message 1561, while Cancel only closes the dialog. Widgets are found by child name during
 * assembly, and the message has to be set before the dialog opens because OnOpenBegin reads its
 * fields directly.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoRole;
using ProtoBase;
using ProtoEnum;
using ProtoRank;

/// <summary>
/// 改名界面
/// </summary>
public class ReNameUI : ASteinUIBase
{
    private UIInput input;
    private UILabel tipLabel;
    private UILabel newNameLabel;
    /// <summary>
    /// Prompt from the server; a param of any other type leaves this null.
    /// </summary>
    private C0007_ConfirmInputOptionsNotifyMessage server_message;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param = null)
    {
        server_message = param as C0007_ConfirmInputOptionsNotifyMessage;
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.UIAnimatorScale;
        }
    }

    public override void OnOpenBegin()
    {
        tipLabel.text = server_message.tips;
        newNameLabel.text = server_message.inputName;
        // Clearing on every open keeps text typed in an earlier session from showing.
        input.value = null;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ok_Button":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Ok_Btn_Click;
                }
                break;
            case "canel_Button":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Canel_Btn_Click;
                }
                break;
            case "Input":
                {
                    input = widget.GetComponent<UIInput>();
                    input.value = null;
                }
                break;
            case "Label":
                {
                    tipLabel = widget.GetComponent<UILabel>();
                }
                break;
            case "newName_Label":
                {
                    newNameLabel = widget.GetComponent<UILabel>();
                }
                break;
        }
    }

    private void Canel_Btn_Click(GameObject go)
    {
        base.SelfClose(null);
    }

    private void Ok_Btn_Click(GameObject go)
    {
        // Empty or null input is not sent; a localized alert shows for 3 seconds instead.
        if (!string.IsNullOrEmpty(input.value) && input.value != string.Empty)
        {
            SendReNameRequest(input.value);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000649), 3f);
        }
    }

    /// <summary>
    /// 向服务器发送改名请求
    /// </summary>
    private void SendReNameRequest(string name)
    {
        // Builds the request, wraps it in notification 1561 from GameServerHelper and sends it;
        // the dialog is not closed here.
        C1561_RoleChangeNameReqMessage msg = new C1561_RoleChangeNameReqMessage();
        msg.roleNewName = name;
        Notification noti = GameServerHelper.GetInstance().GetMessage(1561);
        noti.SetData<C1561_RoleChangeNameReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(noti);
    }
}
