/*
 * A popup that shows a sprite. StartPop uses content as the sprite name, resets the colour to
 * white and starts the base timer.
 */
using UnityEngine;

public class PopupSpriteItem : PopupItem
{
    private SpriteWidget sprite;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Only sprite widgets are kept; if there are several, the last one assembled is used.
        if (widget.Type == SteinUIWidgetType.SpriteWidget)
        {
            sprite = widget as SpriteWidget;
        }
    }


    public override void StartPop(string content, AttChangeTextPopup.PopupFontType pFontType, RuntimeAnimatorController controller)
    {
        base.StartPop(content,pFontType,controller);

        sprite.SpriteName = content;
        sprite.Color = Color.white;
        mActive = true;
        mIsDone = false;
    }
}
