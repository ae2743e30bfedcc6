/*
 * Holds the name label, value label and background of a title attribute row, found by widget name.
 * The background is shown as soon as it is assembled, and SetContentImpl ignores its content and
 * only activates the item.
 */
using UnityEngine;
using ProtoTitle;
using ProtoCommon;

public class TitleDesTemplate : ASUIItemBase
{
    public UILabel mAttrName;
    public UILabel mAttrValue;
    public GameObject mBg;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "AttrName":
                mAttrName = (widget as SUILableWidget).lable;
                break;
            case "AttrValue":
                mAttrValue = (widget as SUILableWidget).lable;
                break;
            case "Bg":
                mBg = widget.widgetGo;
                mBg.SetActive(true);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        gameObject.SetActive(true);
    }
}
