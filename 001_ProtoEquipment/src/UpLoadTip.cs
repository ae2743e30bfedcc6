/*
 * Tip panel with one localized label. The label is bound by name during widget assembly and its
 * text is set in OnStart, so assembly must have run before OnStart or tipLabel is null.
 * OnOpenBegin does nothing.
 */
using UnityEngine;
using System.Text;

public class UpLoadTip : ASteinUIBase
{
    UILabel tipLabel;

    public override void OnStart(object param = null)
    {
        tipLabel.text = ManualLangCommon.GetString(1000692);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Label":
                {
                    tipLabel = widget.GetComponent<UILabel>();
                }
                break;
        }
    }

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
}
