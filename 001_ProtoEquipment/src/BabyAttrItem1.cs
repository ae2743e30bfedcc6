/*
 * Compact attribute row. Assembly caches a name label, a value label and a progress bar by child
 * name. SetContentImpl then shows a shortened attribute name and the item's cur/max, both as a bar
 * fill and as text.
 */
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;

public class BabyAttrItem1 : ASUIItemBase
{
	
	private UILabel mName;	
	private UILabel mValue;
    public UIProgressBar mBar;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name": mName = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Value": mValue = widget.widgetGo.GetComponent<UILabel>(); break;          
            case "Bar": mBar = widget.widgetGo.GetComponent<UIProgressBar>(); break;
           

        }
    }
    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        _itemData = content;
        ProtoBaby.BabyAttributeItem mAttrItem = content as ProtoBaby.BabyAttributeItem;
        // Same float ratio as the fuller row: cur 45 and max 60 fill the bar to 0.75, and the
        // label below reads "45/60".
        mBar.value = mAttrItem.cur * 1f / mAttrItem.max;
        mName.text = XBActorCommon.PropertyDefine.GetAttName(mAttrItem.id, false).Substring(0, 2) + ManualLangCommon.GetString(1000621);
        mValue.text = string.Format("{0}/{1}",mAttrItem.cur,mAttrItem.max);

    }
}
