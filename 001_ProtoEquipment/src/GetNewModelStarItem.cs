/*
 * Star entry for a container. Its content is cast to int: 0 greys the sprite found at assembly,
 * and any other value does not.
 */
using UnityEngine;

public class GetNewModelStarItem : ASUIItemBase
{
	private UISprite mStar;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		mStar = widget.widgetGo.GetComponent<UISprite>();
	}

	public override void SetContentImpl(object content)
	{
		int num = (int)content;
		ColorUtils.GraySprite(mStar, num == 0);
	}
}
