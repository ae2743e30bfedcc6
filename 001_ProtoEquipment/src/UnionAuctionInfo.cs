/*
 * Shows a scrolling list of auction records. When the "Grid" widget is assembled, it gets a
 * UnionAuctionInfoItem prefab loaded from "UnionAuctionRecordItem". OnStart takes a C0355 records
 * response, rebuilds the grid from its recordItems and scrolls back to the start.
 */
using UnityEngine;

public class UnionAuctionInfo : ASteinUIBase
{
	private UIScrollView mScrollView;

	private WrapContainerWidget mGrid;

	private GameObject mClose;

	private ProtoBid.C0355_BidRecordsRespMessage mRecordMsg;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Grid":
		{
			mGrid = (widget as WrapContainerWidget);
			// The scroll view is taken from the grid's parent object, so the grid must sit
			// directly under it.
			mScrollView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
			UnionAuctionInfoItem prefab = SteinGeneralUtils.EnsureComponent<UnionAuctionInfoItem>(base.Module.LoadGameObject("UnionAuctionRecordItem"));
			mGrid.SetPrefab(prefab);
			break;
		}
		case "CloseButton":
			mClose = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
			break;
		}
	}

	public override void OnStart(object param = null)
	{
		mRecordMsg = (param as ProtoBid.C0355_BidRecordsRespMessage);
		// Clearing first keeps rows from an earlier opening out of the new list.
		mGrid.container.Clear();
		mGrid.SetContents(mRecordMsg.recordItems.ToArray());
		// Drag amount (0, 0) puts the view back at its starting edge for each new record set.
		mScrollView.SetDragAmount(0f, 0f);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override void OnStop(object param = null)
	{
	}

	public void OnCloseClick(GameObject pObj)
	{
		SelfClose();
	}
}
