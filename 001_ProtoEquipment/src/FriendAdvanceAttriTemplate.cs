/*
 * Fills one attribute row of the friend-advance panel from an AttriTypeValueWithChangedItem: the
 * name and current value always, and the next value with an arrow only when attriChanged is
 * positive. The three labels and the arrow are captured by widget object name during assembly.
 */
using UnityEngine;

public class FriendAdvanceAttriTemplate : ASUIItemBase
{
	private UILabel attrName;

	private UILabel attrValue;

	private UILabel nextValue;

	private GameObject mArrow;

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
			this.mArrow = widget.widgetGo;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		ProtoCommon.AttriTypeValueWithChangedItem attriTypeValueWithChangedItem = content as ProtoCommon.AttriTypeValueWithChangedItem;
		// Content of any other type is ignored, leaving the row unchanged.
		if (attriTypeValueWithChangedItem != null)
		{
			this.attrName.text = XBActorCommon.PropertyDefine.GetAttName(attriTypeValueWithChangedItem.attriType, false);
			this.attrValue.text = CommonTools.GetAttrValue(attriTypeValueWithChangedItem.attriType, attriTypeValueWithChangedItem.attriValue);
			// Zero or negative attriChanged blanks the next value and hides the arrow; for example
			// 0 shows only the current value.
			if (attriTypeValueWithChangedItem.attriChanged > 0)
			{
				this.nextValue.text = CommonTools.GetAttrValue(attriTypeValueWithChangedItem.attriType, attriTypeValueWithChangedItem.attriChanged);
				this.mArrow.SetActive(true);
			}
			else
			{
				this.nextValue.text = string.Empty;
				this.mArrow.SetActive(false);
			}
		}
	}
}
