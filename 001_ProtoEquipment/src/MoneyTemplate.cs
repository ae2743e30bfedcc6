/*
 * Displays one token cost row. Widget assembly captures the icon sprite and the amount label by
 * their object names. SetContentImpl needs both captured first, then fills them from a
 * ProtoCommon.TokenTypeValueItem, taking the icon from its type and the text from its num.
 */
using UnityEngine;

public class MoneyTemplate: ASUIItemBase
{
	private UISprite costIcon;
	private UILabel costNum;

	private ProtoCommon.TokenTypeValueItem tokenItem = new ProtoCommon.TokenTypeValueItem();
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
		base.OnPostWidgetAssemble(widget);
		switch (widget.data.type)
        {
			case SteinUIWidgetType.SUIImage:
				SUISpriteWidget spriteWidget = widget as SUISpriteWidget;
				switch (widget.widgetGo.name)
				{
					case "costIcon":
						costIcon = spriteWidget.sprite;
						break;
				}
				break;
			case SteinUIWidgetType.SUILABEL:
				SUILableWidget lableWidget = widget as SUILableWidget;
				switch (widget.widgetGo.name)
				{
					case "costNum":
						costNum = lableWidget.lable;
						break;
				}
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// Null content only logs, and the previous icon and amount stay on screen.
		if (content == null)
		{
			Debug.Log("item data is null");
			return;
		}
		_itemData = content;
		tokenItem = (content as ProtoCommon.TokenTypeValueItem);

		CommonTools.SetTokenTypeSmallIcon(costIcon, tokenItem.type);
		costNum.text = tokenItem.num.ToString();
	}
}
