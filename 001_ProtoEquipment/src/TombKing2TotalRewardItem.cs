/*
 * Renders one row of the total rank reward list: it turns a goods item into a cell and shows the
 * row's rank, quality frame, icon, effect, chip flag and amount, and a click opens the item tips.
 */
using UnityEngine;
using Albenor;
using ProtoCommon;
using ProtoGoods;
using ProtoMap;
using ProtoMelee;
using Albenor.Commons.Network;
using ProtoGoodsCommon;
/// <summary>
/// "盗墓竞技"排行奖励界面
/// </summary>

public class TombKing2TotalRewardItem : ASUIItemBase
{
    private GameObject mEffect;
    private UIIcon mIcon;
    private UILabel mRankLbl;
    private UILabel mNumLbl;
    private UISprite mQualytSpt;
    private UISprite mChip;
    private ItemCell mCell;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Count":
                mNumLbl = (widget as SUILableWidget).lable;
                break;
            case "Quality":
                mQualytSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "RankingLabel":
                mRankLbl = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        TokenAndGoodsItem cell = content as TokenAndGoodsItem;
        // Only the first cell returned by GetItemCell is used; it is kept in mCell for
        // ShowTipsClick.
        mCell = CommonTools.GetItemCell(cell)[0];
        // The rank shown is the row's id plus one, e.g. id 0 shows rank 1.
        mRankLbl.text = string.Format(ManualLangCommon.GetString(1000665), this.id + 1);
        CommonTools.SetQuality(mQualytSpt, mCell.data.qualityType);
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
        mNumLbl.text = CommonTools.GetChineseAmount(mCell.count);
    }

    public void ShowTipsClick()
    {
        TipsUtils.OpenTips(TipsSource.Instance, mCell);
    }
}
