/*
 * One row of the breakthrough comparison list: it binds four labels by widget name and shows a
 * DanyaoAttriValueItem as its attribute name on both sides, with the current value on one side and
 * the next value on the other. DanYaoMainUI.SetProperContents fills the list with these rows.
 */
using UnityEngine;
using ProtoGoodsCommon;
using ProtoElixir;

using static XBActorCommon;

public class DanYaoPropertyItem : ASUIItemBase
{
    private UILabel mProperName1;

    private UILabel mProperNum1;

    private UILabel mProperNum2;

    private UILabel mProperName2;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "properName1":
                mProperName1 = (widget as SUILableWidget).lable;
                break;
            case "properNum1":
                mProperNum1 = (widget as SUILableWidget).lable;
                break;
            case "properNum2":
                mProperNum2 = (widget as SUILableWidget).lable;
                break;
            case "properName2":
                mProperName2 = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous texts in place.
        if (content == null)
        {
            return;
        }
        DanyaoAttriValueItem mItema = content as DanyaoAttriValueItem;
        // Both columns get the same name, so the row reads as one attribute before and after, e.g.
        // 120 beside 180.
        string name = PropertyDefine.GetAttName(mItema.attriType, false);
        mProperName2.text = name;
        mProperName1.text = name;
        mProperNum1.text = mItema.curValue.ToString();
        mProperNum2.text = mItema.nextValue.ToString();
    }
}
