/*
 * Renders one text row of the viewed player's info list. The widget binder supplies the label, and
 * each content string is shown with the black color prefix from CommonTools.
 */
using UnityEngine;

public class LookRoleTextTemplate : ASUIItemBase
{
    private GameObject mLine;
    private UILabel mLabel;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Line":
                mLine = widget.widgetGo;
                break;
            case "Label":
                mLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }

    }

    /// <summary>
    /// Content is cast to string directly; null keeps the previous text.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;
        string text = (string)content;
        mLabel.text = CommonTools.General_Black + text;
    }
}
