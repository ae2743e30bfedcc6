/*
 * Shows one reward item with its name and opens that item's tips when clicked.
 * OnPostWidgetAssemble caches the child widgets by GameObject name, and SetContentImpl then fills
 * them from an ItemCell.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class GoldOrderRewardItem2 : ASUIItemBase
{
    private UILabel mName;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    private UILabel mLevelLabel;
    private GameObject mEffect;
    private UISprite mChip;

    private ItemCell mCell;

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
            case "name":
                mName = (widget as SUILableWidget).lable;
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
        // The count is shown even when it is 1.
        mNumLabel.text = mCell.count.ToString();

        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);

        // The name is prefixed with the string that CommonTools.GetColorByQuality returns for the
        // item's quality.
        mName.text = CommonTools.GetColorByQuality(mCell.data.qualityType) + mCell.data.name;
    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
