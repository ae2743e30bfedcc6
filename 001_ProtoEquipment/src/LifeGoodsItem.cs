/*
 * Cell showing one product. SetContentImpl draws icon, name, quality, level and effect from an
 * ItemCell and formats its count, and a click opens the item tips.
 */
using ProtoLife;
using UnityEngine;

/// <summary>
/// Life goods item. 显示产品的 item
/// </summary>
public class LifeGoodsItem : ASUIItemBase
{
	private UISprite mQuality;
	private UIIcon mIcon;
	private UILabel mNum;
	private GameObject mFocus;
	private UILabel mLevel;
	private GameObject mEffect;
	private UILabel mName;

	private ItemCell mCell;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "frame":
				mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;

		case "icon":
				mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;

		case "num":
				mNum = widget.widgetGo.GetComponent<UILabel>();
				break;

		case "select":
				mFocus = widget.widgetGo;
				// The selection highlight starts hidden.
				mFocus.SetActive(false);
				break;

		case "level":
				mLevel = widget.widgetGo.GetComponent<UILabel>();
				break;

		case "effect":
				mEffect = widget.widgetGo;
				break;

		case "name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null) {
			return;
		}
		mCell = content as ItemCell;
		mIcon.IconID = mCell.data.imageId;
		mName.text = mCell.data.name;
		CommonTools.SetQuality(mQuality, mCell.data.qualityType);
		CommonTools.SetGoodsLevel(mLevel, mCell);
		CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
		// The first count is formatted with GetChineseAmount; RefreshNum later replaces it with a
		// plain number.
		mNum.text = CommonTools.GetChineseAmount(mCell.count);
	}

	public void RefreshNum(int num)
	{
		// Counts of 0 or 1 show no number, e.g. 1 gives an empty label and 3 gives "3".
		mNum.text = num > 1 ? num.ToString() : string.Empty;
	}

	public void OnClickTips ()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
