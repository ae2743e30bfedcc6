/*
 * Shows one condition line as its name followed by progress "(current/max)". The line is gray once
 * current has reached max and white before that. Refresh updates the count on the item set by
 * SetContentImpl.
 */
using UnityEngine;
using LormeZa;
using ProtoQuest;
using ProtoInstance;

public class QuestGoalCondTemplate : ASUIItemBase
{
    private UILabel label;
    private InstanceHelpCondItem mCond;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Label":
                label = widget.widgetGo.GetComponent<UILabel>();
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCond = content as InstanceHelpCondItem;

        // With current 2 and max 5 the text is "[FFFFFF]name(2/5)"; at 5 of 5 the tag becomes
        // "[808080]".
        string color = mCond.current >= mCond.confItem.max ? "[808080]" : "[FFFFFF]";

        label.text = color + mCond.confItem.condName + string.Format("({0}/{1})", mCond.current, mCond.confItem.max);
    }

    public void Refresh(int cur)
    {
        // Writes into the same InstanceHelpCondItem that was passed to SetContentImpl, which must
        // have run first.
        mCond.current = cur;

        string color = mCond.current >= mCond.confItem.max ? "[808080]" : "[FFFFFF]";

        label.text = color + mCond.confItem.condName + string.Format("({0}/{1})", mCond.current, mCond.confItem.max);
    }
}
