/*
 * Acts as one row in the guild position list. It binds a toggle and a label by name. Clicking the
 * toggle raises item event 0 so the owning container can record the selection. It shows the
 * position's name with its filled and maximum slots.
 */
using UnityEngine;
public class UnionPositionSetItem : ASUIItemBase
{
    private UILabel mText;
    public GameObject mToggle;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "toggle":
                {
                    this.mToggle = widget.widgetGo;
                    // Event code 0 is the only event this row raises; UnionPositionSetUI's handler
                    // reads the row's id and not this code.
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        base.InvokeItemEvent(0);
                    };
                    break;
                }
            case "Text":
                this.mText = widget.widgetGo.GetComponent<UILabel>();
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
        this._itemData = content;
        (this.mToggle.GetComponent<UIToggle>()).Set(false);
        ProtoGuild.GuildPositionItem guildPositionItem = content as ProtoGuild.GuildPositionItem;
        if (guildPositionItem.curNum < guildPositionItem.maxNum)
        {
            this.mText.text = string.Format("{0} {1}/{2}", guildPositionItem.name, guildPositionItem.curNum, guildPositionItem.maxNum);
        }
        else
        {
            // When a position is full, e.g. curNum 3 and maxNum 3, the count is wrapped in NGUI
            // colour markup so "3/3" shows in red.
            this.mText.text = string.Format("{0} [ff0000]{1}/{2}", guildPositionItem.name, guildPositionItem.curNum, guildPositionItem.maxNum);
        }
    }
}
