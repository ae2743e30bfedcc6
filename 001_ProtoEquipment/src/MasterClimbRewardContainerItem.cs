/*
 * Shows a list of reward item cells as a row of SimpleGoodsItem cells, and shows a no-reward label
 * when the list is null or empty. The prefab is set up once in OnInit, and each SetContentImpl
 * clears and refills the cells.
 */
using System.Collections.Generic;
using UnityEngine;

public class MasterClimbRewardContainerItem : ASUIItemBase
{
    private ContainerWidget mRewardContianer;
    private GameObject mNoRewardLabel;
    private List<ItemCell> Itemdata;

    protected override void OnInit()
    {
        base.OnInit();
        this.SetModule(XBModuleDefine.DefineClimbingTower.MODULE_ID);

        mRewardContianer.container.Clear();
        SimpleGoodsItem template = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(LoadGameObject("simple_goods_item"));
        mRewardContianer.SetPrefab(template);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "reward_container":
                mRewardContianer = widget as ContainerWidget;
                break;
            case "noreward_label":
                mNoRewardLabel = widget.widgetGo;
                break;
        }
    }


    public override void SetContentImpl(object content)
    {
        Itemdata = content as List<ItemCell>;
        // The label toggles together with the refill, so an empty list shows the label and no
        // leftover cells.
        mNoRewardLabel.SetActive(Itemdata == null || Itemdata.Count == 0);
        mRewardContianer.container.Clear();
        if (Itemdata != null && Itemdata.Count > 0)
        {
            mRewardContianer.SetContents(Itemdata.ToArray());
        }
        mRewardContianer.container.Reposition();
    }
}
