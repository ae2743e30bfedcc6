/*
 * One row of the rank reward list: a rank caption and a grid of the items given for that rank.
 * Widget assembly binds the caption and sets the grid prefab. SetContentImpl fills both from a
 * MatchThreeRankRewardItem.
 */
using ProtoMatchThree;

public class HappyClearRankRewardItem : ASUIItemBase
{
    UILabel mRank;
    ContainerWidget mContainer;

    public override void SetContentImpl(object content)
    {
        MatchThreeRankRewardItem pRankReward = content as MatchThreeRankRewardItem;
        // The rank number is inserted into a localised format string.
        mRank.text = string.Format(ManualLangCommon.GetString(99138), pRankReward.rank);
        mContainer.SetContents(CommonTools.GetItemCell(pRankReward.item).ToArray());
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Grid":
                {
                    mContainer = widget as ContainerWidget;
                    // The cell prefab is loaded through OwnerModule, not a module field.
                    HappyClearGoodsItem item = SteinGeneralUtils.EnsureComponent<HappyClearGoodsItem>(OwnerModule.LoadGameObject("RankRewardGoods"));
                    mContainer.SetPrefab(item);
                }
                break;
            case "Rank":
                {
                    mRank = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
        }
    }
}
