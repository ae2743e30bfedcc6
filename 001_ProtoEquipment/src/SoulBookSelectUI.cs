/*
 * Panel for picking one of five elements. Each child of the "Five" widget gets OnFiveElementSelect
 * as its click handler, which maps the clicked child's name to a type from 1 to 5 and sends it to
 * the server as message 2936. The close handler only closes the panel.
 */
using ProtoShapeShifting;

public class SoulBookSelectUI : ASteinUIBase
{
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Five":
                UnityEngine.GameObject xParent = widget.widgetGo;
                // Every child is wired, so a new button only needs to sit under "Five" and carry
                // one of the names matched below.
                for (int i = 0; i < xParent.transform.childCount; i++)
                {
                    UIEventListener.Get(xParent.transform.GetChild(i).gameObject).onClick = OnFiveElementSelect;
                }
                break;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStart(object param = null)
    {
    }
    private void OnFiveElementSelect(UnityEngine.GameObject go)
    {
        // A child whose name matches none of the cases sends fiveType 0.
        int index = 0;
        switch (go.name)
        {
            case "jin":
                index = 1;
                break;
            case "mu":
                index = 2;
                break;
            case "shui":
                index = 3;
                break;
            case "huo":
                index = 4;
                break;
            case "tu":
                index = 5;
                break;
        }
        C2936_ShapeShiftingFivePanelReqMessage xMsg = new C2936_ShapeShiftingFivePanelReqMessage();
        xMsg.fiveType = index;
        // GetMessage takes the same id, 2936, as the request class, and SetData attaches the
        // payload before SendMessage sends it.
        Albenor.Commons.Network.Notification xNotify = GameServerHelper.GetInstance().GetMessage(2936);
        xNotify.SetData<C2936_ShapeShiftingFivePanelReqMessage>(xMsg);
        GameServerHelper.GetInstance().SendMessage(xNotify);
    }
    public void OnCloseClick()
    {
        SelfClose(null);
    }
}
