using UnityEngine;

/// <summary>
/// The small message-system tip: it shows how many entries the message list holds, and clicking
/// it opens the full message screen in its place. MessageSystemModule opens it when a message
/// arrives while the full screen is closed, and refreshes its count on later arrivals.
/// </summary>
public class MessageSystemTipUI : ASteinUIBase
{
    private UILabel mNumLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Btn":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickTip;
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null)
    {
        FreshMessageNum(MessageSystemManager.GetInstance().MessageList.Count);
    }

    public override void OnOpenBegin()
    {
    }

    public void FreshMessageNum(int num)
    {
        if (mNumLabel != null)
        {
            mNumLabel.text = num.ToString();
        }
    }

    private void OnClickTip(GameObject go)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.UIIndex.MessageSystemMainUI, MessageSystemManager.GetInstance().GetAllMessageList());
        SelfClose();
    }
}
