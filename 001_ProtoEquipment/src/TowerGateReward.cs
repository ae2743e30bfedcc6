/*
 * Renders one row of a sweep result: a layer title and the rewards collected on that layer, taken
 * from content cast as a SweepRewardItem. The row fills its own nested container. It sets the
 * tower module id before loading the RewardGoods prefab through OwnerModule.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LormeZa;
using Albenor.Commons;
using Albenor.Commons.Network;
using Object = UnityEngine.Object;
using ProtoClimb;

public class TowerGateReward : ASUIItemBase
{
	private UILabel mName;
	private ContainerWidget mContain;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Gate":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Contain":
				mContain = widget as ContainerWidget;
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// Null content leaves the row as it was.
		if (content == null)
		{
			return;
		}
		SweepRewardItem tItem = content as SweepRewardItem;
		
		// String 15405 is used as a format, with the layer number as its argument.
		mName.text = string.Format(ManualLangCommon.GetString(15405), tItem.layer);
		_moduleId = XBModuleDefine.DefineTower.MODULE_ID;
		TowerAwardGoods tGoods = SteinGeneralUtils.EnsureComponent<TowerAwardGoods>(OwnerModule.LoadGameObject("RewardGoods"));
		mContain.SetPrefab(tGoods);
		List<ItemCell> tAwards = CommonTools.GetItemCell(tItem.goodsItem);
		mContain.SetContents(tAwards.ToArray());
		mContain.container.Reposition();
	}
}
