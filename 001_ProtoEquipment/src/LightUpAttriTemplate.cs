/*
 * Attribute row whose value counts up from 0 to its new value over one second. SetContentImpl sets
 * the name and starts an iTween value tween that calls UpdateValue on this object by name at each
 * step. UpdateValue formats each step through CommonTools.GetAttrValue using the type kept in
 * mType.
 */
using UnityEngine;
using Albenor.Commons.Network;
using static XBActorCommon;

public class LightUpAttriTemplate : ASUIItemBase
{
	private UISprite mPanel;
	private UILabel mNameLabel;
	private UILabel mValueLabel;
	private int mType;
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "Panel":
			mPanel = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Name":
			mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Value":
			mValueLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}
	
	public override void SetContentImpl (object content)
	{
		// Null content shows a placeholder name and counts from 0 to 100, with mType left as it
		// was.
		if (content == null)
		{
			mNameLabel.text = "test";
			CommonTools.CreateITweenValueTo(mValueLabel.gameObject, this.gameObject, 0, 100, 1, "UpdateValue",  string.Empty);
		}
		else
		{
			var item = content as ProtoCommon.AttriTypeValueItem;
			mType = item.attriType;
			mNameLabel.text = PropertyDefine.GetAttName( item.attriType, false );
			// Shows "+0" until the first tween step arrives.
			mValueLabel.text = "+" + "0";
			CommonTools.CreateITweenValueTo(mValueLabel.gameObject, this.gameObject, 0, item.attriValue, 1, "UpdateValue",  string.Empty);
		}
	}

	public void UpdateValue(object obj)
	{
		// The tween passes a boxed float, which is unboxed and then truncated, so 41.7 is shown as
		// GetAttrValue(mType, 41).
		float value = (float)obj;
		mValueLabel.text = "+" + CommonTools.GetAttrValue(mType, (int)value);
	}
}
