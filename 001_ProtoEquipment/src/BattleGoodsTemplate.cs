/*
 * Shows one item cell as an icon tile. OnPostWidgetAssemble caches each child widget by its
 * GameObject name. SetContentImpl copies an ItemCell's image, count, bind flag, quality, level,
 * effect and chip mark onto those widgets. OnGridClick opens the item tips for the stored cell.
 * SetContentImpl must run after assembly, because it uses each cached widget without a null check.
 */
using UnityEngine;

/// <summary>
/// 背包物品ITEM
/// </summary>
public class BattleGoodsTemplate : ASUIItemBase
{
    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;
    private UISprite bind;
    private UIButton mClick;
    private UILabel levelLabel;
    private GameObject mEffect;
    private UISprite mChip;

    /// <summary>
    /// Cell last passed to SetContentImpl; OnGridClick hands it to the tips, so it is null until
    /// content has been set.
    /// </summary>
    ItemCell mCell;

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
            case "BIND":
                bind = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "COUNT":
                numLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                levelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            // Button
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
        mCell = content as ItemCell;

        // The tile is activated again on every fill, so a tile that was hidden earlier shows
        // again.
        gameObject.SetActive(true);

        // icon
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        // count
        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of 0 or 1 leaves the label empty; a count of 2 or more is formatted by
        // GetChineseAmount.
        numLabel.text = mCell.count <= 1 ? string.Empty : CommonTools.GetChineseAmount(mCell.count);

        // bind
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);

        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);

        CommonTools.SetGoodsLevel(levelLabel, mCell);

        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnGridClick()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
