/*
 * Shows one star that is lit when its int content is positive and unlit otherwise, using the
 * sprite captured from its sprite widget.
 */
using UnityEngine;

public class StarItem : ASUIItemBase
{
	private UISprite sprite;
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		if(widget.data.type == SteinUIWidgetType.SUI_SPRITE)
		{
			SUISpriteWidget spriteWidget = widget as SUISpriteWidget;
			this.sprite = spriteWidget.sprite;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
        }
        // Content must be a boxed int. For example, 1 picks the gold sprite, while 0 or -1 picks
        // the background one.
        int sk = (int)content;

        if (sk > 0)
        {
            sprite.spriteName = "S_tipstarglod";
        }
        else
        {
            sprite.spriteName = "S_tipstarBG";
        }

    }

    public void OnToggleValueChange(bool value)
    {
     
	}
        

}
