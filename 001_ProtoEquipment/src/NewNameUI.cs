/*
 * A naming panel. On open it fills the input with the name the SDK reports, or with a random name
 * when that is empty. The random button refills the input and cancel closes the panel. Ok sends
 * the name in message 1563, or shows an alert when the input is empty. The panel does not close
 * itself after sending.
 */
using UnityEngine;
using System.Text;
using System;
using Albenor.Commons.Network;


public class NewNameUI : ASteinUIBase
{
    private UIInput input;
    private UILabel newNameLabel;
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.ZOOM; }  
    }
    public override void OnStart(object param = null)
    {
        
    }

    public override void OnOpenBegin()
    {
        string newName = SDKConnecterRoot.CallGetUserName();  // 获取渠道名字
        if (string.IsNullOrEmpty(newName))
        {
            input.value = OnRandomName();
        }
        else
        {
            input.value = newName;
        }
    }
    
    public string OnRandomName()
    {
        StringBuilder sb = new StringBuilder();

        // Random.Range with int arguments excludes the upper bound, so the first part's key runs
        // from 1 to 263.
        int index = UnityEngine.Random.Range(1, 264);
        int min = 1000;
        if (RoleCharacter.GetInstance().RolePlayer.Career == 0 || RoleCharacter.GetInstance().RolePlayer.Career == 3)  // 刺客，法师
        { 
            // The second part's key is 1000 to 2241 for careers 0 and 3 and 5000 to 6442
            // otherwise. The two localized strings are joined with no separator.
            min = UnityEngine.Random.Range(1000, 2242);
        }
        else // 战士，僧侣
        {
            min = UnityEngine.Random.Range(5000, 6443);
        }

        sb.Append(GameNameLangDataForm.GetInstance().GetString(index));
        sb.Append(GameNameLangDataForm.GetInstance().GetString(min)); 

        return sb.ToString();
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
                // The input is emptied at assembly and filled later in OnOpenBegin, so the input
                // widget must be assembled before the panel opens.
                input.value = null;
                break;

            case "randoml_Button":

                UIEventListener.Get(widget.widgetGo).onClick = Ok_Random_Click;
                break;

            case "newName_Label":

                newNameLabel = widget.GetComponent<UILabel>();
                break;
        }
    }

    void Canel_Btn_Click(GameObject go)
    {
        SelfClose();
    }

    void Ok_Random_Click(GameObject go)
    {
        input.value = OnRandomName();
    }

    void Ok_Btn_Click(GameObject go)
    {
        if (!string.IsNullOrEmpty(input.value) && input.value != string.Empty)
        {
            // The name is sent as typed, with no length or character check here.
            SendReNameRequest(input.value);
        }
        else
        {
            // Nothing is sent in this case; a localized message shows for 3 seconds.
            AlertHelper.Text(ManualLangCommon.GetString(1000649), 3f);
        }
    }

    private void SendReNameRequest(string name)
    {
        ProtoRole.C1563_RoleCreateNameReqMessage errormessage = new ProtoRole.C1563_RoleCreateNameReqMessage();
        errormessage.roleName = name;
        Notification nt = GameServerHelper.GetInstance().GetMessage(1563);
        nt.SetData(errormessage);
        GameServerHelper.GetInstance().SendMessage(nt);
    }

}
