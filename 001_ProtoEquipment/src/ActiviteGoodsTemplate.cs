/*
 * Fills one reward grid cell from an ItemCell. OnPostWidgetAssemble finds the icon, quality,
 * count, level, effect and chip widgets by GameObject name and stores them. SetContentImpl then
 * writes the cell's image, quality, amount, level, effect and chip flag into those widgets through
 * CommonTools. OnGridClick opens a tips panel for the same cell, so widget assembly and
 * SetContentImpl must both run before a click.
 */
using UnityEngine;

public class ActiviteGoodsTemplate : ASUIItemBase
{
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    private UILabel mLevelLabel;
    private GameObject mEffect;
    private UISprite mChip;

    ItemCell mCell;

    /// <summary>
    /// Widgets are matched by GameObject name, and any name other than these six leaves every field
    /// unchanged.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                {
                    mQuality = widget.widgetGo.GetComponent<UISprite>();
                }
                break;

            case "ICON":
                {
                    mIcon = widget.widgetGo.GetComponent<UIIcon>();
                }
                break;

            case "COUNT":
                {
                    mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;

            case "LEVEL":
                {
                    mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "EFFECT":
                {
                    mEffect = widget.widgetGo;
                }
                break;
            case "CHIP":
                {
                    mChip = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The cell is kept in mCell so that OnGridClick can open tips for the item that was last
        // shown.
        mCell = content as ItemCell;
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        // GetChineseAmount formats the raw count for display; the level, effect and chip are left
        // to CommonTools helpers that read the cell or its data.
        mNumLabel.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnGridClick()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
