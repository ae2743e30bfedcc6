/*
 * Row that shows one attribute's name and formatted value, and draws its separator line only when
 * id is even; for example, ids 0, 2 and 4 show the line.
 */
using UnityEngine;
using ProtoLook;
using ProtoCommon;

public class LookFaqiAttriItem : ASUIItemBase
{
	UILabel mName;
	UILabel mValue;
	GameObject mLine;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Value":
			mValue = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Line":
			mLine = widget.widgetGo;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// A null content returns early and leaves the labels with their earlier text.
		if(content == null)
		{
			return ;
		}

		var item = content as AttriTypeValueItem;

		mName.text = XBActorCommon.PropertyDefine.GetAttName(item.attriType) ;
		mValue.text = CommonTools.GetAttrValue(item.attriType, item.attriValue);
		mLine.SetActive(id % 2 == 0);
	}
}
