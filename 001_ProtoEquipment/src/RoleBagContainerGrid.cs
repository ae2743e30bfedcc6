/*
 * Wraps an inner container of GridItem slots as a single item. SetContentImpl shows a
 * List<ItemCell> in the grid, and events from the slots are raised again on this item's own
 * OnItemEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleBagContainerGrid : ASUIItemBase
{
	private ContainerWidget mRoleContainerGrid;

	public List<ItemCell> mItems = new List<ItemCell>();

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		if (widget.Type != SteinUIWidgetType.Container)
		{
			return;
		}
		switch (widget.widgetGo.name)
		{
		case "Grid":
			mRoleContainerGrid = widget as ContainerWidget;
			mRoleContainerGrid.container.OnItemEvent += HandleOnBagGridItemEvent;
			break;
		}
	}

	private void HandleOnBagGridItemEvent(int eventOp, ASUIItemBase item)
	{
		if (this.OnItemEvent != null)
		{
			this.OnItemEvent(eventOp, item);
		}
	}

	public override void SetContentImpl(object content)
	{
		mItems = (content as List<ItemCell>);
		mRoleContainerGrid.SetContents(mItems.ToArray(), -1);
		mRoleContainerGrid.container.Reposition();
	}

	protected override void OnInit()
	{
		base.OnInit();
		// The slot prefab is loaded from module 9 and enabled, so its Update click timer and
		// cooldown mask run.
		SetModule(9);
		GridItem gridItem = SteinGeneralUtils.EnsureComponent<GridItem>(base.OwnerModule.LoadGameObject("GOODS_ITEM"));
		gridItem.enabled = true;
		mRoleContainerGrid.SetPrefab(gridItem);
	}

	public override void OnRemove()
	{
		mRoleContainerGrid.container.Clear();
		base.OnRemove();
		mRoleContainerGrid.container.OnItemEvent -= HandleOnBagGridItemEvent;
	}
}
