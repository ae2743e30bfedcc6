/*
 * Lets the player enter a new name for the child the panel currently shows and sends it as a 1903
 * request. Widgets are picked up by their GameObject name while the UI is assembled. The OK button
 * checks the input and sends the request, and the reply goes to BabyManager.RefChangeName. OK does
 * not close the dialog; only cancel does.
 */
using ProtoChild;
using ProtoCommon;
using Albenor.Commons;

public class ReBabyNameUI : ASteinUIBase
{
    private UIInput input;
    private UILabel tipLabel;
    private UILabel newNameLabel;

    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Alpha; }
    }

    /// <summary>
    /// Clears the input on every open so the previous name does not show again; input must already
    /// be set by widget assembly.
    /// </summary>
    public override void OnOpenBegin()
    {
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

 
    private void Canel_Btn_Click(UnityEngine.GameObject go)
    {
        SelfClose(null);
    }

    /// <summary>
    /// An empty or null input sends nothing and shows text 1000649 instead.
    /// </summary>
    private void Ok_Btn_Click(UnityEngine.GameObject go)
    {
        if (!string.IsNullOrEmpty(input.value) && input.value != string.Empty)
            SendReNameRequest(input.value);
        else
            AlertHelper.Text(ManualLangCommon.GetString(1000649, false), 3);
    }

    /// <summary>
    /// The target is BabyManager's current Id, so the rename applies to whichever child the cached
    /// panel shows.
    /// </summary>
    private void SendReNameRequest(string name)
    {
        var msg = new C1903_ChildChangeNameReqMessage();
        var notification = GameServerHelper.GetInstance().GetMessage(1903);
        msg.id = BabyManager.GetInst().Id;
        msg.name = name;
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
