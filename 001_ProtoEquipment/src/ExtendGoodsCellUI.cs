/*
 * Lists container goods for extending the bag or the warehouse. OnStart requests message 510, and
 * the module later passes the response to FillData or FillWareHouseData according to the player's
 * bag type. Each fill keeps only items of one secondType, replaces the grid contents and
 * repositions the grid. An item event 0 from a row closes the window.
 */
using System.Collections.Generic;
using ProtoGoods;
using Albenor.Commons.Network;
using UnityEngine;

public class ExtendGoodsCellUI : ASteinUIBase
{
	private UILabel mTitleLabel;

	private ContainerWidget mGoodsContainer;

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override void OnStart(object param = null)
	{
		C0510_GoodsContainInfoReqMessage cO = new C0510_GoodsContainInfoReqMessage();
		Notification message = GameServerHelper.GetInstance().GetMessage(510);
		message.SetData(cO);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public override void OnOpenBegin()
	{
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Rows are instances of the ExtendGoodsItem prefab loaded from this module.
		ExtendGoodsItem extendGoodsItem = SteinGeneralUtils.EnsureComponent<ExtendGoodsItem>(base.Module.LoadGameObject("ExtendGoodsItem"));
		mGoodsContainer.SetPrefab(extendGoodsItem);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		mTitleLabel.text = ManualLangCommon.GetString(447, false);
	}

	public void FillData(object param)
	{
		C0510_GoodsContainInfoRespMessage c0510_GoodsContainInfoRespMessage = param as C0510_GoodsContainInfoRespMessage;
		// Clearing first makes each response replace the list instead of adding to it.
		mGoodsContainer.container.Clear();
		mGoodsContainer.container.OnItemEvent += container_OnItemEvent;
		List<GoodsContainInfoItem> list = new List<GoodsContainInfoItem>();
		foreach (GoodsContainInfoItem item in c0510_GoodsContainInfoRespMessage.items)
		{
			// FillData keeps secondType 1, while FillWareHouseData keeps secondType 2 and
			// otherwise runs the same steps.
			if (item.goodsItem.commonItem.secondType == 1)
			{
				list.Add(item);
			}
		}
		mGoodsContainer.SetContents(list.ToArray(), -1);
		mGoodsContainer.container.Reposition();
	}

	public void FillWareHouseData(object param)
	{
		C0510_GoodsContainInfoRespMessage c0510_GoodsContainInfoRespMessage = param as C0510_GoodsContainInfoRespMessage;
		mGoodsContainer.container.Clear();
		mGoodsContainer.container.OnItemEvent += container_OnItemEvent;
		List<GoodsContainInfoItem> list = new List<GoodsContainInfoItem>();
		foreach (GoodsContainInfoItem item in c0510_GoodsContainInfoRespMessage.items)
		{
			if (item.goodsItem.commonItem.secondType == 2)
			{
				list.Add(item);
			}
		}
		mGoodsContainer.SetContents(list.ToArray(), -1);
		mGoodsContainer.container.Reposition();
	}

	private void container_OnItemEvent(int eventOp, ASUIItemBase item)
	{
		// ExtendGoodsItem.ClickUseBtn raises event 0 right after sending its use request, so the
		// window closes once a row is used; other event codes are ignored.
		if (eventOp == 0)
		{
			SelfClose(null);
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "TitleLabel":
			mTitleLabel = (widget as SUILableWidget).lable;
			break;
		case "ItemContainer":
			mGoodsContainer = widget as SUIContainerWidget;
			break;
		}
	}

	public void ClickClose()
	{
		SelfClose(null);
	}

	public override void OnStop(object param = null)
	{
	}
}
