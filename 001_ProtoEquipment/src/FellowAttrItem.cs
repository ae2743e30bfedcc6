/*
 * Shows one attribute row. OnPostWidgetAssemble binds the labels by widget name, and
 * SetContentImpl reads a FellowAttrInfo to fill the name, formatted value and change labels.
 */
using UnityEngine;

public class FellowAttrItem : ASUIItemBase 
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
            Debug.Log("item data is null");
            return;
        }
		_itemData = content;
		FellowAttrInfo data = content as FellowAttrInfo;
		mName.text = XBActorCommon.PropertyDefine.GetAttName(data.type);
		mValue.text = CommonTools.GetAttrValue(data.type, data.value);
		// A zero change clears the label. A positive change gets one colour tag and a leading plus
		// before GetAttrValue's text. A negative change gets another tag and only GetAttrValue's
		// text.
		if (data.add!=0)
		{
			if (data.add>0)
			{
				mAdd.text = string.Format("[238918]+{0}", CommonTools.GetAttrValue(data.type, data.add));
			}
			else
			{
				mAdd.text = string.Format("[ff0000]{0}", CommonTools.GetAttrValue(data.type, data.add));
			}
		}
		else
		{
			mAdd.text = string.Empty;
		}
	}
}
