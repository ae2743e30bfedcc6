/*
 * List item whose content and gray-color handlers are empty; it only passes widget assembly to its
 * base.
 */
using UnityEngine;

public class KillInfoItem : ASUIItemBase
{
	public override void SetContentImpl(object content)
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
	}

	private void SetGrayColor(bool isGray)
	{
	}
}
