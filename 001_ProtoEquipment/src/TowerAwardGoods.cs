/*
 * Fills one reward slot from an ItemCell. OnPostWidgetAssemble caches the frame, icon, lock,
 * count, level and effect children, matched by GameObject name. SetContentImpl then fills them
 * from the cell, and OnShowTips opens tips for the cell last shown.
 */
using UnityEngine;

public class TowerAwardGoods : ASUIItemBase
{
	private UISprite mQuality;

	private UIIcon mIcon;

	private UILabel mNum;

	private UISprite mLock;

	private GameObject mEffect;

	private UILabel mLevel;

	private ItemCell mCell;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name;
		switch (name = widget.widgetGo.name)
		{
		case "frame":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "icon":
			mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "lock":
			mLock = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "num":
			mNum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LEVEL":
			mLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "EFFECT":
			mEffect = widget.widgetGo;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		mCell = (content as ItemCell);
		gameObject.SetActive(true);
		CommonTools.SetQuality(mQuality, mCell.data.qualityType);
		mIcon.IconID = mCell.data.imageId;
		// The count label stays empty for a count of 1 or less, so a single item shows no number,
		// while a count of 5 shows "5".
		mNum.text = ((mCell.count > 1) ? mCell.count.ToString() : string.Empty);
		// The lock marker shows for any non-zero bindType.
		NGUITools.SetActive(mLock.gameObject, mCell.data.bindType != 0);
		CommonTools.SetGoodsLevel(mLevel, mCell);
		CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
	}

	public void OnShowTips()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
