/*
 * Shows the text passed to OnStart in its single label. A parameter that is not a string leaves
 * the label text null.
 */
using UnityEngine;

public class InstanceWeekDeadUI : ASteinUIBase
{
    private UILabel mLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Label":
                mLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        mLabel.text = param as string;
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// Nothing to release, since the window creates no timer or effects.
    /// </summary>
    public override void OnStop(object param)
    {
    }
}
