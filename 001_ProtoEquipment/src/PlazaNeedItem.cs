/*
 * Shows one goods requirement in a list: icon, quality frame, level, effect, chip flag, name and
 * an owned/needed count. Widget references are captured by name during assembly, SetContentImpl
 * fills them, and a grid click opens the item tips for the same cell.
 */
using ProtoGoodsCommon;
using UnityEngine;

public class PlazaNeedItem : ASUIItemBase
{
	private UIIcon mIcon;

	private UISprite mSprite;

	private UILabel mCount;

	private UILabel mName;

	private UILabel mLevel;

	private GameObject mEffect;

	private UISprite mChip;

	private ItemManager mItemManager;

	private ItemCell mCell;

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		// Null content leaves the item unchanged; otherwise the item is activated before filling,
		// so a hidden slot becomes visible again.
		base.gameObject.SetActive(true);
		GoodsBaseNumItem goodsBaseNumItem = content as GoodsBaseNumItem;
		this.mCell = CommonTools.GetItemCell(goodsBaseNumItem);
		this.mIcon.IconID = this.mCell.data.imageId;
		CommonTools.SetQuality(this.mSprite, this.mCell.data.qualityType);
		CommonTools.SetGoodsLevel(this.mLevel, this.mCell);
		CommonTools.SetGoodsEffect(this.mEffect, this.mCell.data.effectId);
		CommonTools.SetChipFlag(this.mChip, this.mCell);
		CommonShopUI commonShopUI = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineShop.MODULE_ID).GetOpennedUi(XBModuleDefine.DefineShop.UI_Common_Shop) as CommonShopUI;
		// The needed amount scales with the quantity chosen in the common shop screen when that
		// screen is open, and uses 1 otherwise; e.g. a cell count of 3 with mBuyCount 4 needs 12.
		int num = (commonShopUI == null) ? 1 : commonShopUI.mBuyCount;
		int itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(this.mCell.data.goodsId, false, false);
		// The count turns red while the player holds fewer than needed, e.g. owning 5 of 12 shows
		// "5/12" in red, and white once the amount is met.
		if (itemNumByGoodsIdAndType < this.mCell.count * num)
		{
			this.mCount.text = string.Format("{0}{1}/{2}", "[FF0000]", itemNumByGoodsIdAndType, this.mCell.count * num);
		}
		else
		{
			this.mCount.text = string.Format("{0}{1}/{2}", "[ffffff]", itemNumByGoodsIdAndType, this.mCell.count * num);
		}
		this.mName.text = this.mCell.data.name;
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Icon":
			this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "Frame":
			this.mSprite = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "count":
			this.mCount = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LEVEL":
			this.mLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Name":
			this.mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "EFFECT":
			this.mEffect = widget.widgetGo;
			break;
		case "Chip":
			this.mChip = widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	protected override void OnInit()
	{
		base.OnInit();
		this.mItemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;
	}

	private void HandleItemCountEvent(ItemCellUpdateType type, ItemCell cell)
	{
	}

	public void OnClickGrid()
	{
		TipsUtils.OpenTips(TipsSource.None, this.mCell);
	}
}
