/*
 * Guild rename dialog. OnStart keeps the rename response passed in, and OnOpenBegin shows its good
 * count and its good item in the consume helper. OK sends the typed name as a 1769 request, and
 * cancel closes the panel. Widgets are captured by object name in OnPostWidgetAssemble, which must
 * run before OnOpenBegin because OnOpenBegin reads tipLabel, input and mActiveupGoods.
 */
using UnityEngine;

public class ReUnionNamePanel : ASteinUIBase
{
    private UIInput input;
    private UILabel tipLabel;
    private UILabel newNameLabel;
    private CommonConsumeHelper mActiveupGoods;
    private ProtoGuild.C1768_GuildRenameRespMessage server_message;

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

    public override void OnStart(object param = null)
    {
        // The message is only stored here; the widgets are filled later in OnOpenBegin.
        server_message = param as ProtoGuild.C1768_GuildRenameRespMessage;
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.COMMON_SCALE;
        }
    }

    public override void OnOpenBegin()
    {
        tipLabel.text = server_message.GoodCount;
        // Clearing the input on every opening keeps a name typed during an earlier opening from
        // being sent again.
        input.value = null;

        // The good is shown as an item cell with count 1, while the count text from the message
        // goes to tipLabel above.
        ItemCell cell = CommonTools.GetItemCell(server_message.Good, 1);
        mActiveupGoods.SetItemCell(cell);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
             case "ok_Button":
                UIEventListener.Get(widget.widgetGo).onClick = Ok_Btn_Click;
                break;
            case "canel_Button":
                UIEventListener.Get(widget.widgetGo).onClick = Canel_Btn_Click;
                break;
            case "Input":
                input = widget.GetComponent<UIInput>();
                input.value = null;
                break;
            case "num":
                tipLabel = widget.GetComponent<UILabel>();
                break;
            case "newName_Label":
                newNameLabel = widget.GetComponent<UILabel>();
                break;
            case "Good":
                mActiveupGoods = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mActiveupGoods.Init(false, true);
                break;
        }
    }

    private void Canel_Btn_Click(GameObject go)
    {
        this.SelfClose();
    }

    private void Ok_Btn_Click(GameObject go)
    {
        // Empty input shows localized message 1000649 instead of sending anything.
        if(!string.IsNullOrEmpty(input.value) && input.value != string.Empty)
            SendReNameRequest(input.value);
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000649));
        }
    }

    private void SendReNameRequest(string name)
    {
        ProtoGuild.C1769_GuildRenameSucceedReqMessage msg = new ProtoGuild.C1769_GuildRenameSucceedReqMessage();
        msg.UnionName = name;
        // The request is built on the message object obtained for id 1769 and then sent; this
        // method does not close the panel.
        var noti = GameServerHelper.GetInstance().GetMessage(1769);
        noti.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(noti);
    }

}
