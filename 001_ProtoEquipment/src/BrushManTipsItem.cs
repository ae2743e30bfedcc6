/*
 * Draws one attribute row: the attribute's name and its value prefixed with a plus sign.
 */
using UnityEngine;

public class BrushManTipsItem : ASUIItemBase {

    private UILabel nameLbl;
    private UILabel valueLbl;

    #region override method
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "VALUE":
                valueLbl = (widget as SUILableWidget).lable;
                break;
            case "NAME":
                nameLbl = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content) {
        ProtoCommon.AttriTypeValueItem itemData = content as ProtoCommon.AttriTypeValueItem;
        // The plus is always added, so a value of 15 shows as +15. Content must be an
        // AttriTypeValueItem, or itemData is null and the member access throws.
        valueLbl.text = string.Format("{0}", "+" + itemData.attriValue);
        nameLbl.text = XBActorCommon.PropertyDefine.GetAttName(itemData.attriType);
    }
    #endregion
}
