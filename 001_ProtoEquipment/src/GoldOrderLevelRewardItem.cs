/*
 * One row of a level reward list: a level label plus a free and a paid container of reward cells.
 * SetContentImpl ignores its content and only gives both containers their cell prefab.
 * SetFreeReward and SetPayReward rebuild the cells, and SetLevel passes the level to the cells
 * present when it is called. GetRewardSuccess marks every cell as opened and no longer claimable,
 * with paid cells opened only when GoldOrderManager reports payment, and OnRemove clears both
 * containers.
 */
using System.Collections.Generic;
using ProtoGoldOrder;
using UnityEngine;

public class GoldOrderLevelRewardItem : ASUIItemBase
{
	private UILabel mLevelLabel;

	private ContainerWidget mFreeContain;

	private ContainerWidget mPayContain;

	private int mLevel;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "level":
			mLevelLabel = (widget as SUILableWidget).lable;
			break;
		case "freeContain":
			mFreeContain = (widget as ContainerWidget);
			break;
		case "payContain":
			mPayContain = (widget as ContainerWidget);
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// The prefab is loaded through the module fetched from the module manager by the gold
		// order module ID.
		ASteinModuleBase module = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineGoldOrder.MODULE_ID);
		GameObject prefab = module.LoadGameObject("goldOrderRewardItem");
		GoldOrderRewardItem prefab2 = SteinGeneralUtils.EnsureComponent<GoldOrderRewardItem>(prefab);
		mFreeContain.SetPrefab(prefab2);
		mPayContain.SetPrefab(prefab2);
	}

	public override void OnRemove()
	{
		base.OnRemove();
		mFreeContain.container.Clear();
		mPayContain.container.Clear();
	}

	public void SetLevel(int level)
	{
		mLevel = level;
		// SetOrderLevel reaches only the cells already in the containers, so cells added later by
		// the reward setters do not get this level.
		mLevelLabel.text = string.Format(ManualLangCommon.GetString(1002525, false), level);
		int i = 0;
		for (int count = mFreeContain.container.Count; i < count; i++)
		{
			GoldOrderRewardItem goldOrderRewardItem = mFreeContain.container.GetItem(i) as GoldOrderRewardItem;
			goldOrderRewardItem.SetOrderLevel(level);
		}

		int j = 0;
		for (int count2 = mPayContain.container.Count; j < count2; j++)
		{
			GoldOrderRewardItem goldOrderRewardItem2 = mPayContain.container.GetItem(j) as GoldOrderRewardItem;
			goldOrderRewardItem2.SetOrderLevel(level);
		}
	}

	public int GetLevel()
	{
		return mLevel;
	}

	public void GetRewardSuccess()
	{
		int i = 0;
		for (int count = mFreeContain.container.Count; i < count; i++)
		{
			GoldOrderRewardItem goldOrderRewardItem = mFreeContain.container.GetItem(i) as GoldOrderRewardItem;
			goldOrderRewardItem.ResetState();
			goldOrderRewardItem.SetOpen(true);
			goldOrderRewardItem.SetCanGet(false);
		}

		int j = 0;
		for (int count2 = mPayContain.container.Count; j < count2; j++)
		{
			GoldOrderRewardItem goldOrderRewardItem2 = mPayContain.container.GetItem(j) as GoldOrderRewardItem;
			goldOrderRewardItem2.ResetState();
			// Paid cells count as opened only when the player has paid.
			goldOrderRewardItem2.SetOpen(GoldOrderManager.GetInstance().IsPay());
			goldOrderRewardItem2.SetCanGet(false);
		}
	}

	public void SetFreeReward(ProtoGoldOrder.GoldOrderRewardItem rewardItem)
	{
		mFreeContain.container.Clear();
		// Clears before filling so a reused row keeps no old cells; each new cell is reset and
		// takes the reward item's open and canReceive flags.
		List<ItemCell> itemCell = CommonTools.GetItemCell(rewardItem.goodsItem);
		if (itemCell != null && itemCell.Count > 0)
		{
			mFreeContain.container.SetContents(itemCell.ToArray(), -1);
		}

		mFreeContain.container.Reposition();
		int i = 0;
		for (int count = mFreeContain.container.Count; i < count; i++)
		{
			GoldOrderRewardItem goldOrderRewardItem = mFreeContain.container.GetItem(i) as GoldOrderRewardItem;
			goldOrderRewardItem.ResetState();
			goldOrderRewardItem.SetOpen(rewardItem.open);
			goldOrderRewardItem.SetCanGet(rewardItem.canReceive);
		}
	}

	public void SetPayReward(ProtoGoldOrder.GoldOrderRewardItem rewardItem)
	{
		// Same steps as SetFreeReward, applied to the paid container.
		mPayContain.container.Clear();
		List<ItemCell> itemCell = CommonTools.GetItemCell(rewardItem.goodsItem);
		if (itemCell != null && itemCell.Count > 0)
		{
			mPayContain.container.SetContents(itemCell.ToArray(), -1);
		}

		mPayContain.container.Reposition();
		int i = 0;
		for (int count = mPayContain.container.Count; i < count; i++)
		{
			GoldOrderRewardItem goldOrderRewardItem = mPayContain.container.GetItem(i) as GoldOrderRewardItem;
			goldOrderRewardItem.ResetState();
			goldOrderRewardItem.SetOpen(rewardItem.open);
			goldOrderRewardItem.SetCanGet(rewardItem.canReceive);
		}
	}
}
