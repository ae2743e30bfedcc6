/*
 * Renders one attribute row as a name and a formatted value, and always clears the next-value
 * label and hides the arrow. Widgets are captured by GameObject name during assembly, and each
 * SetContentImpl call then fills them from the row data.
 */
using ProtoCommon;
using ProtoWardrobe;
using UnityEngine;


public class WardrobeAttriTemplate : ASUIItemBase
{
    private UILabel attrName;
    private UILabel attrValue;
    private UILabel nextValue;
    private GameObject arrow;
    /// <summary>
    /// Stores the labels and the arrow by matching each assembled widget's GameObject name. Other
    /// names are ignored, and SetContentImpl expects all four to have been found.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "attrName":
                this.attrName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "attrValue":
                this.attrValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "nextValue":
                this.nextValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "arrow":
                this.arrow = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// A null content blanks every label and hides the arrow. Otherwise the content is tried as
    /// AttriTypeValueWithChangedItem first and then as AttriTypeValueItem. Both branches write only
    /// the name and the current value, so the next-value label and the arrow stay hidden in every
    /// case.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            this.attrName.text = string.Empty;
            this.attrValue.text = string.Empty;
            this.nextValue.text = string.Empty;
            this.arrow.SetActive(false);

            return;
        }

        AttriTypeValueWithChangedItem item1 = content as AttriTypeValueWithChangedItem;

        if (item1 != null)
        {
            this.attrName.text = XBActorCommon.PropertyDefine.GetAttName(item1.attriType, false);

            this.attrValue.text = CommonTools.GetAttrValue(item1.attriType, item1.attriValue);
            this.nextValue.text = string.Empty;
            this.arrow.SetActive(false);
        }
        else
        {
            AttriTypeValueItem item2 = content as AttriTypeValueItem;

            this.attrName.text = XBActorCommon.PropertyDefine.GetAttName(item2.attriType, false);
            this.attrValue.text = CommonTools.GetAttrValue(item2.attriType, item2.attriValue);
            this.nextValue.text =string.Empty;
            this.arrow.SetActive(false);
        }

    }
}
