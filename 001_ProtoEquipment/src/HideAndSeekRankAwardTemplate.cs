/*
 * Renders one row of the rank reward list: a rank title followed by that rank's reward items.
 * SetContentImpl casts content to HideAndSeekRankRewardItem, sets the title, and fills the grid
 * with item cells.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoHideAndSeek;

public class HideAndSeekRankAwardTemplate : ASUIItemBase
{
    private UILabel mRankLabel;
    private ContainerWidget mContain;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mContain = widget as ContainerWidget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The module id and goods prefab are set on every content assignment, not once at
        // assembly, so a reused row sets them again.
        _moduleId = XBModuleDefine.DefineHideAndSeek.MODULE_ID;
        SimpleGoodsItem award = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(OwnerModule.LoadGameObject("simple_goods_item"));
        award.SetModule(108);
        mContain.SetPrefab(award);

        HideAndSeekRankRewardItem msg = content as HideAndSeekRankRewardItem;
        mRankLabel.text = msg.title;
        // The reward list is converted to item cells and laid out right away.
        List<ItemCell> cellsList = CommonTools.GetItemCell(msg.reward);
        mContain.SetContents(cellsList.ToArray());
        mContain.container.Reposition();
    }
}
