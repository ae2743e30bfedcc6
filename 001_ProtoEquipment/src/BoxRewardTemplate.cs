/*
 * One chest entry in a reward list: it shows the chest's name and a grid of its rewards, built
 * from an ActivityChestPanelItem. OnInit binds the module and the DPSRewardItem prefab before any
 * content arrives. SetContentImpl converts the chest's items to ItemCells and fills the grid, and
 * OnRemove empties it.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoActivity;

public class BoxRewardTemplate : ASUIItemBase
{
    private UILabel boxName;
    private ContainerWidget rewardGrid;
    private ActivityChestPanelItem item;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "boxName":
                boxName = (widget as SUILableWidget).lable;
                break;
            case "rewardGrid":
                rewardGrid = widget as ContainerWidget;
                break;
        }
    }
    public override void OnRemove()
    {
        base.OnRemove();
        rewardGrid.container.Clear();
    }
    public override void SetContentImpl(object content)
    {
        // Null content is logged and leaves whatever the entry showed before.
        if(content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        item = content as ActivityChestPanelItem;
        boxName.text = item.name;  
        List<ItemCell> mitemData = CommonTools.GetItemCell(item.item);
        rewardGrid.SetContents(mitemData.ToArray(),-1);
        rewardGrid.container.Reposition();     
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        SetModule(27);
        GameObject uiPrefab = LoadGameObject("DPSRewardItem");
        // EnsureComponent makes the prefab carry a DPSRewardItem, so each grid cell draws one
        // ItemCell.
        rewardGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<DPSRewardItem>(uiPrefab));
    }

    private void OnDestroy()
    {
        base.OnRemove();
    }
}
