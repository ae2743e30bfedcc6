/*
 * Displays one reward slot in the money hero result screens. Widgets are bound by upper-case names
 * during assembly and filled from an ItemCell when content is set. Clicking the slot through
 * OnGridClick opens the item tip for the cell that was set last.
 */
using UnityEngine;

public class MoneyHeroGoodsTemplate : ASUIItemBase
{
    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;
    private UIButton mClick;
    private UILabel levelLabel;
    private GameObject mEffect;
    private UISprite mChip;

    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                qualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "COUNT":
                numLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                levelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CLICK":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content must be an ItemCell, since mCell.data is read below without a check.
        mCell = content as ItemCell;

        gameObject.SetActive(true);

        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of 1 leaves the label blank, so only stacks show a number; a count of 5 shows
        // "5".
        numLabel.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();

        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);

        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        // Chip marking comes from CommonTools, the same call GiftBoxItem uses for its cards.
        CommonTools.SetChipFlag(mChip, mCell);
    }

        //--------------------------------------------------------------ui

    public void OnGridClick()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
