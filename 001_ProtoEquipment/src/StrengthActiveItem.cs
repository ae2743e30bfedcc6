/*
 * Single-label list row that displays string content in whichever assembled widget is a label
 * widget.
 */
using UnityEngine;

public class StrengthActiveItem : ASUIItemBase
{
	private UILabel desc;

	public StrengthActiveItem()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		SteinUIWidgetType type = widget.data.type;
		// Non-label widgets are ignored. If several label widgets assemble, the last one is kept.
		if (type != SteinUIWidgetType.LABEL_WIDGET)
		{
			return;
		}
		SUILableWidget labelWidget = widget as SUILableWidget;
		this.desc = labelWidget.lable;
	}

	public override void SetContentImpl(object content)
	{
		// Null content leaves the previous text in place.
		if (content == null)
		{
			return;
		}
		string str = (string)content;
		this.desc.text = str;
	}

	public override void ClearContent()
	{
		base.ClearContent();
		this.desc.text = string.Empty;
	}
}
