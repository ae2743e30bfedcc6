/*
 * List item that shows one quest choice's option text and, when clicked, raises its item event
 * with that choice's times value.
 */
using UnityEngine;

public class QuestOptionItem : ASUIItemBase
{
    private UILabel lbl;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Label":
                lbl = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");

            return;
        }
        ProtoQuest.QuestSelectItem selItemData = content as ProtoQuest.QuestSelectItem;

        lbl.text = selItemData.option;
    }

    public void OptionBtnClick()
    {
        // Reads the data the item was filled with and passes its times value to the listeners of
        // the item event.
        InvokeItemEvent((GetData() as ProtoQuest.QuestSelectItem).times);
    }
}
