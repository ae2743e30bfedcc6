/*
 * Runs the rename dialog for the current pet: the input is cleared on each open, OK sends a
 * change-name request for PetsManager's current pet and closes, and cancel just closes.
 */
using System;
using System.Text;
using UnityEngine;
using ProtoImmortal;

public class RePetNameUI : ASteinUIBase
{
    private UIInput input;
    private UILabel tipLabel; 
    private UILabel newNameLabel;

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
    }


    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    public override void OnOpenBegin()
    {
        // Cleared on every open so a previous entry does not carry over.
        input.value = null;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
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
            case "Label":
                tipLabel = widget.GetComponent<UILabel>();
                break;
            case "newName_Label":
                newNameLabel = widget.GetComponent<UILabel>();
                break;
        }
    }

    private void Canel_Btn_Click(GameObject go)
    {
        this.SelfClose();
    }

    private void Ok_Btn_Click(GameObject go)
    {
        // Empty or null input keeps the dialog open and shows a warning for 3 seconds; any other
        // text, including whitespace, is sent.
        if (!String.IsNullOrEmpty(input.value) && input.value != string.Empty)
        {
            SendReNameRequest(input.value);
            
            // The dialog closes right after sending, without waiting for a reply.
            this.SelfClose();
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000649), 3f);
        }

    }

    private void SendReNameRequest(string name)
    {
        C1371_ImmortalChangeNameReqMessage message = new C1371_ImmortalChangeNameReqMessage();
        message.name = name;
        // The target is whatever SetCurPets last stored, so a current pet must be set before OK is
        // pressed.
        message.instanceId = PetsManager.GetInst().GetCurPets().instanceId;
        // The request is sent under id 1371, matching the message type.
        var mess = GameServerHelper.GetInstance().GetMessage(1371);
        mess.SetData<C1371_ImmortalChangeNameReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(mess);
    }

    
}
