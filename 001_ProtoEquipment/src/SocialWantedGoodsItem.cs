/*
 * Shows one reward item on a wanted card. SccialWantedGoodsInfo pairs an ItemCell with a gray
 * flag; SocialWantedItem fills these and passes them to its container. SetContentImpl draws the
 * quality frame, icon and count, then grays the whole cell or restores normal colors according to
 * that flag.
 */
using UnityEngine;
// 通缉令奖励物品
public class SccialWantedGoodsInfo
{
    public ItemCell m_pCell;
    public bool m_bGray;
}

public class SocialWantedGoodsItem : ASUIItemBase
{
    static Color s_pFontGrayColor = new Color(200f / 255, 200f / 255, 200f / 255);
    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private SccialWantedGoodsInfo cell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                frame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num":
                num = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous cell and its visuals unchanged.
        if (content == null)
        {
            return;
        }
        cell = content as SccialWantedGoodsInfo;
        CommonTools.SetQuality(frame, cell.m_pCell.data.qualityType);
        icon.IconID = cell.m_pCell.data.imageId;
        // The count is shown only above 1, so a single item shows no number.
        if (cell.m_pCell.count > 1)
        {
            num.text = cell.m_pCell.count.ToString();
        }
        else
        {
            num.text = string.Empty;
        }

        // Both branches set the frame, icon, label color and outline, so a reused row never keeps
        // the look of its previous item.
        if (cell.m_bGray)
        {
            ColorUtils.GraySprite(frame, true);
            ColorUtils.GraySprite(icon.transform.GetComponent<UISprite>(), true);
            num.color = s_pFontGrayColor;
            num.effectStyle = UILabel.Effect.None;
        }
        else
        {
            ColorUtils.GraySprite(frame, false);
            ColorUtils.GraySprite(icon.transform.GetComponent<UISprite>(), false);
            num.color = Color.white;
            num.effectStyle = UILabel.Effect.Outline;
        }
    }

    public void OnShowTips()
    {
        // cell is set only after SetContentImpl has received non-null content.
        TipsUtils.OpenTips(TipsSource.Instance, cell.m_pCell);
    }

    public void DisableTips()
    {
    }
}
