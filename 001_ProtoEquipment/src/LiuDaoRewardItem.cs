/*
 * Renders one row of the rank-reward list: a rank caption and a nested grid of reward goods. The
 * grid's goods prefab is set while the Grid widget is assembled, so it is ready before
 * SetContentImpl fills the grid with ZssxRewardItem content.
 */
using System.Collections.Generic;

public class LiuDaoRewardItem : ASUIItemBase
{
    private UILabel                         mRank;

    private ContainerWidget                 mGridContainer;
    
    public override void    OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        
        switch(widget.widgetGo.name)
        {
            case "Rank":    
                mRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mGridContainer = widget as SUIContainerWidget;
                
                LiuDaoRewardGoodsItem itemRes = SteinGeneralUtils.EnsureComponent<LiuDaoRewardGoodsItem>(OwnerModule.LoadGameObject("GOODS_ITEM"));
                itemRes.SetModule(71);
                mGridContainer.SetPrefab(itemRes);
                break;
        }
    }

    /// <summary>
    /// Null content leaves the row unchanged; otherwise indexName becomes the caption and
    /// rewardList is turned into ItemCells the same way the panel's own reward grid is.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }

        ProtoActivity.ZssxRewardItem _rwItems = content as ProtoActivity.ZssxRewardItem;
        mRank.text = _rwItems.indexName;

        List<ItemCell> itmCells = CommonTools.GetItemCell(_rwItems.rewardList, true);
        mGridContainer.SetContents(itmCells.ToArray());
        mGridContainer.container.Reposition();
    }
}
