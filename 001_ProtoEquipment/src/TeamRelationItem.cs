/*
 * Draws one team-relation row: a sprite and a localized text holding a number, both chosen by
 * relation type.
 */
using System.Text;
using UnityEngine;

// 队友tips关系的renderItem
public class TeamRelationItem : ASUIItemBase
{
    private UISprite mSprite;
    private UILabel mLabel;

    /// <summary>
    /// Caches the sprite and label by GameObject name. Other children are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "sprite":
                mSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "Label":
                mLabel = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // id + 1 is cast to Relation, so id 0 selects relation value 1. Content must be a boxed
        // int, which is formatted into the relation's string. A value outside the five cases
        // leaves the sprite and label as they were.
        switch ((TeamlistManager.Relation)(id + 1))
        {
            case TeamlistManager.Relation.Couple:
                mSprite.spriteName = "banlv";
                mLabel.text = string.Format(ManualLangCommon.GetString(1000830),
                    (int)content);
                break;
            case TeamlistManager.Relation.Friend:
                mSprite.spriteName = "huoban";
                mLabel.text = string.Format(ManualLangCommon.GetString(1000826),
                    (int)content);
                break;
            case TeamlistManager.Relation.JiYou:
                mSprite.spriteName = "jiyou";
                mLabel.text = string.Format(ManualLangCommon.GetString(1000827),
                    (int)content);
                break;
            case TeamlistManager.Relation.GuiMi:
                mSprite.spriteName = "guimi";
                mLabel.text = string.Format(ManualLangCommon.GetString(1000828),
                    (int)content);
                break;
            case TeamlistManager.Relation.SiDang:
                mSprite.spriteName = "sidang";
                mLabel.text = string.Format(ManualLangCommon.GetString(1000829),
                    (int)content);
                break;
            default:
                break;
        }
    }
}
