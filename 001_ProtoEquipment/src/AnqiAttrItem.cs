/*
 * Shows one attribute row with the attribute's name and its value. AnQiAttributeHelpUI uses it as
 * the prefab for both of its grids.
 */
using ProtoCommon;
using ProtoAnqi;

using static XBActorCommon;

/// <summary>
/// 养成属性item
/// </summary>
public class AnQiAttrItem : ASUIItemBase
{

    private UILabel m_Name;

    private UILabel m_AttributeLabel;

    AttriTypeValueItem item;
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name) 
        {
            case "name":
                m_Name = widget.widgetGo.GetComponent<UILabel>(); break;
            case "attribute":
                m_AttributeLabel = widget.widgetGo.GetComponent<UILabel>(); break;
        }
    }

    /// <summary>
    /// There is no null check: content must be an AttriTypeValueItem, or the cast gives null and
    /// reading the name fails.
    /// </summary>
    public override void SetContentImpl(object content)
    {
         item = content as AttriTypeValueItem;
        // The type is turned into a display name through PropertyDefine, and the value is shown as
        // its plain number.
        m_Name.text = PropertyDefine.GetAttName(item.attriType);
        m_AttributeLabel.text = item.attriValue.ToString();
    
    }
}
