/*
 * One milestone reward icon on the reach page's progress bar. SetContentImpl shows the reward's
 * threshold and its first item cell, greyed when rewardState is 2. setViewContent plays a particle
 * effect while rewardState is 1. A click in state 1 sends a 2855 claim with marketId and the
 * reward id, which the owning page sets first; in any other state it opens item tips.
 */
using System.Collections.Generic;
using ProtoMarket;
using UnityEngine;

public class CarnivaRewardProgressItem : ASUIItemBase
{
	private UILabel mDiscount;

	private UILabel mCount;

	private UILabel mName;

	private UILabel mLevel;

	private UIIcon mIcon;

	private UISprite mQuality;

	private GameObject mEffect;

	private UISprite mChip;

	public int index;

	public int marketId;

	public ParticleEffectProxy pEffect;

	public ProtoMarket.ReachRewardItem item;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (((UnityEngine.Object)(object)widget.widgetGo).name)
		{
		case "Discount":
			mDiscount = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Icon":
			mIcon = widget.GetComponent<UIIcon>();
			// The effect proxy is created only once per item, so assembling the widget again
			// reuses it.
			if (pEffect == null)
			{
				pEffect = new ParticleEffectProxy(widget.widgetGo);
			}
			pEffect.SetAttachToPanel(true);
			break;
		case "Count":
			mCount = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Quality":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Level":
			mLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "EFFECT":
			mEffect = widget.widgetGo;
			break;
		case "Chip":
			mChip = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		// Content that is null or not a ReachRewardItem leaves the labels unchanged; only the
		// first item cell is displayed.
		if (content != null && (item = content as ProtoMarket.ReachRewardItem) != null)
		{
			mDiscount.text = item.condValue.ToString();
			List<ItemCell> itemCell = CommonTools.GetItemCell(item.item);
			if (itemCell != null && itemCell.Count > 0)
			{
				CommonTools.SetQuality(mQuality, itemCell[0].data.qualityType);
				ColorUtils.GraySprite(mQuality, item.rewardState == 2);
				mIcon.IconID = itemCell[0].data.imageId;
				ColorUtils.GraySprite(mIcon.UISprite, item.rewardState == 2);
				mCount.text = CommonTools.GetChineseAmount(itemCell[0].count);
				CommonTools.SetGoodsLevel(mLevel, itemCell[0]);
				CommonTools.SetGoodsEffect(mEffect, itemCell[0].data.effectId);
				CommonTools.SetChipFlag(mChip, itemCell[0]);
			}
		}
	}

	public void OnClickShowTips()
	{
		List<ItemCell> itemCell = CommonTools.GetItemCell(item.item);
		if (item.rewardState == 1)
		{
			ProtoMarket.C2855_ReachTotalRewardReqMessage content = new ProtoMarket.C2855_ReachTotalRewardReqMessage();
			Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(2855);
			content.marketId = marketId;
			content.id = item.id;
			message.SetData(content);
			GameServerHelper.GetInstance().SendMessage(message);
		}
		else
		{
			// Uses the first item cell, so the reward must resolve to at least one cell.
			TipsUtils.OpenTips(TipsSource.None, itemCell[0]);
		}
	}

	/// <summary>
	/// Needs pEffect, which is created when the Icon widget is assembled.
	/// </summary>
	public void setViewContent()
	{
		if (item.rewardState == 1)
		{
			pEffect.Play(23291.ToString());
			pEffect.SetActive(true);
		}
		else
		{
			pEffect.Stop();
			pEffect.SetActive(false);
		}
	}
}
