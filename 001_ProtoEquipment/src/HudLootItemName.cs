/*
 * Shows a LootItem's name on a background sprite sized to the text. Both widgets must be assembled
 * before Setup, and the owner must be a LootItem.
 */
using UnityEngine;

public class HudLootItemName : ACharacterHudItem
{
    private SUILableWidget nameLable;
    private SUISpriteWidget bgSprite;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.Type == SteinUIWidgetType.LABLE)
        {
            nameLable = widget as SUILableWidget;
        }
        if(widget.Type == SteinUIWidgetType.SPRITE)
        {
            bgSprite = widget as SUISpriteWidget;
            
        }
    }

    public override void Setup(IHUDOwner character)
    {
        nameLable.Text = (character as LootItem).Name;
        // The background is 15 units wider than the label; a 100-wide label gives 115.
        bgSprite.sprite.width = nameLable.lable.width + 15;
    }

    public override void OnRemove()
    {
        nameLable.Text = string.Empty;
    }

    public override float Height
    {
        get { return 20; }
    }

    public override int Pos
    {
        get { return 1; }
    }


    public override HudType type
    {
        get { return HudType.LootName; }
    }
}
