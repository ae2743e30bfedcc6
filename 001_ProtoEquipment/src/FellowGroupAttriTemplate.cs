/*
 * Fills one attribute row from either an AttriTypeValueItem (name and value only) or an
 * AttriTypeValueWithChangedItem (name, value and a change suffix). Null content blanks all three
 * labels.
 */
using ProtoCommon;
using UnityEngine;

public class FellowGroupAttriTemplate : ASUIItemBase
{
	private UILabel mName;
	private UILabel mValue;
	private UILabel mAdd;
	private GameObject mLine;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string widgetName = widget.widgetGo.name;
        switch (widgetName)
		{
			case "Name": 
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
				
			case "Value": 
				mValue = widget.widgetGo.GetComponent<UILabel>();
				break;
				
			case "Add": 
				mAdd = widget.widgetGo.GetComponent<UILabel>();
				break;
				
			case "Sprite": 
				mLine = widget.widgetGo;
				break;
		}
	}
	
    public override void SetContentImpl(object content)
	{
        if (content == null)
        {
            mName.text = string.Empty;
            mValue.text = string.Empty;
            mAdd.text = string.Empty;
            return;
        }
		// The plain type is tried first, and any other non-null content is read as the
		// changed-value type.
		AttriTypeValueItem data = content as AttriTypeValueItem;
		if (data!=null)
		{
			mName.text = XBActorCommon.PropertyDefine.GetAttName(data.attriType);
			mValue.text = CommonTools.GetAttrValue(data.attriType, data.attriValue);
			mAdd.text = string.Empty;
		}
		else
		{
			AttriTypeValueWithChangedItem data2 = content as AttriTypeValueWithChangedItem;
			mName.text = XBActorCommon.PropertyDefine.GetAttName(data2.attriType);
			mValue.text = CommonTools.GetAttrValue(data2.attriType, data2.attriValue);
			// Only a positive change gets the suffix: a localized prefix, then a plus sign and the
			// raw number, so 12 gives "+12" after the prefix. Zero or a negative change clears it.
			if (data2.attriChanged>0)
			{
				mAdd.text = "[524E66]" + ManualLangCommon.GetString(73008) + "[106500]+" + data2.attriChanged;
			}
			else
			{
				mAdd.text = string.Empty;
			}
		}
	}
}
