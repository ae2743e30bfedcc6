/*
 * One row of a level-up attribute list: it shows the attribute name and "+value", then fades the
 * row in with a delay that grows with the row's id.
 */
using UnityEngine;

public class LevelupAttriTemplate : ASUIItemBase
{
	private UISprite mPanel;
	private UILabel mNameLabel;
	private UILabel mValueLabel;
	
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
		var item = content as ProtoCommon.AttriTypeValueItem;
		mNameLabel.text = XBActorCommon.PropertyDefine.GetAttName( item.attriType, false );
		mValueLabel.text = "+" + item.attriValue;
		// The row starts fully transparent. The fade lasts 0.3 s after a delay of 0.2 + id/2*0.3
		// seconds, so id 0 waits 0.2 s and later rows wait longer.
		mPanel.color = new Color(1, 1, 1, 0);
		iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0.3f, "delay", 0.2f+id/2*0.3f, "oncompletetarget", gameObject));
	}
}
