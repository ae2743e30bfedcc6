/*
 * Fills one goods slot from an ItemCell and opens that item's tips when the slot is clicked.
 * OnPostWidgetAssemble caches the child widgets by GameObject name, and SetContentImpl then fills
 * them from the cell. The level-up preview grid uses this class as its prefab.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class GoldOrderGoodsTemplate : ASUIItemBase
{
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    private UILabel mLevelLabel;
    private GameObject mEffect;
    private UISprite mChip;

    private ItemCell mCell;

    /// <summary>
    /// Children are matched by exact, case-sensitive GameObject name and other names are ignored,
    /// so a renamed child leaves its field unassigned.
    /// </summary>
    override public void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "COUNT":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;

        mIcon.IconID = mCell.data.imageId;

        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        // A count of 1 or less shows no number: count 1 gives an empty label, while count 3 gives
        // "3".
        mNumLabel.text = mCell.count > 1 ? mCell.count.ToString() : string.Empty;

        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
