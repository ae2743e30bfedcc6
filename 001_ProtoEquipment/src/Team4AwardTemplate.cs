/*
 * Renders one ranking-reward row: the rank text, plus a grid of BattleGoodsTemplate tiles built
 * from the row's reward items.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Team4AwardTemplate : ASUIItemBase
{
    /// <summary>
    /// 排名对应奖励
    /// </summary>
    private ContainerWidget mContain;
    /// <summary>
    /// 排名文字
    /// </summary>
    private UILabel mRankLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Sets the module id before OwnerModule loads the goods prefab. The prefab is assigned to
        // the container again on every fill.
        _moduleId = XBModuleDefine.Define1v1.MODULE_ID;
        BattleGoodsTemplate item = SteinGeneralUtils.EnsureComponent<BattleGoodsTemplate>(OwnerModule.LoadGameObject("GOODS_ITEM"));
        mContain.SetPrefab(item);
        ProtoMeleeFour.RewardItem msg = content as ProtoMeleeFour.RewardItem;
        mRankLabel.text = string.Format(ManualLangCommon.GetString((int)SkyLangType.RankCount), msg.rank);
        List<ItemCell> list = CommonTools.GetItemCell(msg.item);
        // Old tiles are cleared before the new list is set, so a reused row holds only this rank's
        // rewards.
        mContain.container.Clear();
        mContain.SetContents(list.ToArray());
        mContain.container.Reposition();
        UIGrid grid = mContain.widgetGo.GetComponent<UIGrid>();
        // The UIGrid is enabled and told to reposition both now and on its next update, so the new
        // tiles are laid out.
        grid.enabled = true;
        grid.Reposition();
        grid.repositionNow = true;
    }
}
