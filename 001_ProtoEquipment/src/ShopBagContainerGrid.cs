/*
 * Wraps a container widget that lays out a list of ItemCell entries as ShopBagItem views. It
 * re-raises each child view's item event as its own, so listeners attach to this grid rather than
 * to each cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;

public class ShopBagContainerGrid : ASUIItemBase
{
    private ContainerWidget mShopContainerGrid;

    public List<ItemCell> mItems = new List<ItemCell>();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType widgetType = widget.Type;
        switch (widgetType)
        {
            case SteinUIWidgetType.Container:
                switch (widget.widgetGo.name)
                {
                    case "Grid":
                        mShopContainerGrid = widget as ContainerWidget;
                        mShopContainerGrid.container.OnItemEvent += HandleOnBagGridItemEvent;
                        ASteinModuleBase mod = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineShop.MODULE_ID);

                        // The cell template is loaded from the shop module's "grid_items" asset
                        // and given a ShopBagItem component before it is set as the prefab.
                        ShopBagItem item = SteinGeneralUtils.EnsureComponent<ShopBagItem>(mod.LoadGameObject("grid_items"));
                        mShopContainerGrid.SetPrefab(item);
                        break;
                }
                break;
        }
    }

    private void HandleOnBagGridItemEvent(int eventOp, ASUIItemBase item)
    {
        if (OnItemEvent != null)
            OnItemEvent(eventOp, item);
    }

    public override void SetContentImpl(object content)
    {
        // Content must be a List<ItemCell>; the grid is refilled from its array and then
        // repositioned so the new cells are laid out.
        mItems = content as List<ItemCell>;
        mShopContainerGrid.SetContents(mItems.ToArray(),-1);
        mShopContainerGrid.container.Reposition();
    }

    public override void OnRemove()
    {
        mShopContainerGrid.container.Clear();
        base.OnRemove();
    }
}
