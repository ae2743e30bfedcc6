/*
 * List item for one charm ranking entry. OnPostWidgetAssemble binds five widgets by name, and
 * SetContentImpl fills them from a FriendZoneCharmRankItem: name, level and charm value as text.
 * Ranks up to 3 show a sprite picked by CommonTools.GetIconByRank with an empty label; higher
 * ranks hide the sprite and print the number.
 */
using UnityEngine;
using ProtoFriend;

public class ZoneCharmRankItem : ASUIItemBase
{
    UILabel nameLabel;
    UILabel levelLabel;
    UILabel charmLabel;
    UISprite rankIcon;
    UILabel rankLabel;

    public FriendZoneCharmRankItem Data
    {
        get;
        private set;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch(widget.widgetGo.name)
        {
            case "nameLabel":
                {
                    nameLabel = widget.GetComponent<UILabel>();
                }
                break;
            case "levelLabel":
                {
                    levelLabel = widget.GetComponent<UILabel>();
                }
                break;
            case "charmLabel":
                {
                    charmLabel = widget.GetComponent<UILabel>();
                }
                break;
            case "rankIcon":
                {
                    rankIcon = widget.GetComponent<UISprite>();
                }
                break;
            case "rankLabel":
                {
                    rankLabel = widget.GetComponent<UILabel>();
                }
                break;
        }
    }

    /// <summary>
    /// Reads the label text, so it reflects the last content set.
    /// </summary>
    public string Name()
    {
        return nameLabel.text;
    }

    public override void SetContentImpl(object content)
    {
        // Content must be a FriendZoneCharmRankItem; any other type leaves Data null.
        Data = content as FriendZoneCharmRankItem;
        nameLabel.text = Data.roleName;
        levelLabel.text = Data.level.ToString();
        charmLabel.text = Data.value.ToString();

        // Index 4 and above shows only the number; the font size and style set in the other branch
        // are not reset here.
        if (Data.index > 3)
        {
            rankIcon.gameObject.SetActive(false);
            rankLabel.text = string.Format("{0}", Data.index.ToString());
        }
        else
        {
            rankLabel.fontSize = 30;
            rankLabel.fontStyle = UnityEngine.FontStyle.BoldAndItalic;
            rankLabel.text = string.Empty;
            rankIcon.gameObject.SetActive(true);
            rankIcon.spriteName = CommonTools.GetIconByRank(Data.index);
        }
    }
}
