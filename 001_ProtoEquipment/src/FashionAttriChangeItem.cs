/*
 * Shows one attribute row with its name, current value, the value after a change, and the change
 * amount. Labels are picked up by child widget name during assembly and filled in when content
 * arrives.
 */
using UnityEngine;
using ProtoCommon;

public class FashionAttriChangeItem : ASUIItemBase
{
	private UILabel mName ;
	private UILabel mValue;
	private UILabel mValue2;
	private UILabel mAdd;
	private GameObject mBG;
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Bg":
			mBG = widget.widgetGo;
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Value":
			mValue = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Value2":
			mValue2 = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Add":
			mAdd = widget.widgetGo.GetComponent<UILabel>();
			break;
		default:
			break;
		}
	}
	public override void SetContentImpl(object content)
	{
		AttriTypeValueWithChangedItem attr = content as AttriTypeValueWithChangedItem;
		mName.text = XBActorCommon.PropertyDefine.GetAttName(attr.attriType);
		mValue.text = attr.attriValue.ToString();
		// The second value is the sum of both fields. For example, attriValue 120 with
		// attriChanged 30 shows 150 here and "+30" in the Add label.
		mValue2.text = (attr.attriValue + attr.attriChanged).ToString();
		mAdd.text = "+" + attr.attriChanged; 
	}
}
