/*
 * Fills one list row for a baby attribute. OnPostWidgetAssemble caches the labels and the progress
 * bar by child object name as widgets are assembled. SetContentImpl then writes a
 * BabyAttributeItem's name, value, cur/max progress and extra value into those cached widgets, so
 * assembly has to run first.
 */
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;


public class BabyAttrItem : ASUIItemBase {

    private UILabel mName;
    private UILabel mName1;
    private UILabel mValue;
    private UILabel mValue1;
    private UILabel mAddValue;
    private UIProgressBar mBar;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name": mName = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Value": mValue = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Name1": mName1 = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Value1": mValue1 = widget.widgetGo.GetComponent<UILabel>(); break;
            case "Bar": mBar = widget.widgetGo.GetComponent<UIProgressBar>(); break;
            case "AddValue":mAddValue=widget.widgetGo.GetComponent<UILabel>();break;

        }
    }
    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        _itemData = content;
        ProtoBaby.BabyAttributeItem mAttrItem = content as ProtoBaby.BabyAttributeItem;
        mName.text = XBActorCommon.PropertyDefine.GetAttName(mAttrItem.id,false);
        mValue.text = mAttrItem.value.ToString();
        // Multiplying by 1f makes the division floating point, so integer fields don't truncate:
        // cur 30 and max 120 give a fill of 0.25.
        mBar.value = mAttrItem.cur *1f / mAttrItem.max;
        // The short label is the first two characters of the attribute name followed by a
        // localized suffix.
        mName1.text = XBActorCommon.PropertyDefine.GetAttName(mAttrItem.id, false).Substring(0, 2) + ManualLangCommon.GetString(1000621);
        mValue1.text = string.Format("{0}/{1}", mAttrItem.cur, mAttrItem.max);
        // The extra value gets an NGUI colour markup prefix and a plus sign, so extraValue 5 shows
        // as "+5".
        mAddValue.text = string.Format("[00ff00]+{0}", mAttrItem.extraValue);
    }
}
