/*
 * Cell showing one crafting material from an ItemCell, where the cell's count is the amount one
 * craft needs. RefreshNum compares that amount with what the role owns.
 */
using ProtoLife;
using UnityEngine;

public class LifeMaterialItem : ASUIItemBase
{
	private UISprite mQuality;
	private UIIcon mIcon;
	private UILabel mNum;
	private GameObject mFocus;
	private UILabel mLevel;
	private GameObject mEffect;
	private UISprite mChip;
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
				break;

		case "level":
				mLevel = widget.widgetGo.GetComponent<UILabel>();
				break;

		case "effect":
				mEffect = widget.widgetGo;
				break;

		case "Chip":
				mChip = widget.widgetGo.GetComponent<UISprite>();
				break;

		case "name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) {
			return;
		}
		mCell = content as ItemCell;
		mName.text = mCell.data.name;
		mIcon.IconID = mCell.data.imageId;
		CommonTools.SetQuality(mQuality, mCell.data.qualityType);
		CommonTools.SetGoodsLevel(mLevel, mCell);
		CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
		CommonTools.SetChipFlag(mChip, mCell);
	}

	public int RefreshNum ()
	{
		// Shows owned/required, in red markup when short, and returns how many crafts the owned
		// amount covers: 5 owned with 2 needed shows 5/2 and returns 2. mCell.count must be above
		// 0 for the division.
		int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mCell.data.goodsId);
		mNum.text = (num >= mCell.count ? "[ffffff]" : "[ff0000]") + num + "/" + mCell.count;
		return num / mCell.count;
	}

	public void OnClickTips ()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
