/*
 * Draws one row of the extension list from a GoodsContainInfoItem and sends a use request for it.
 * SetContentImpl builds an ItemCell for the goods, looks up how many the player owns, and chooses
 * between a plain button and a token-priced one. ClickUseBtn sends message 511 and raises item
 * event 0.
 */
using ProtoGoods;
using Albenor.Commons.Network;
using UnityEngine;

public class ExtendGoodsItem : ASUIItemBase
{
	private UISprite mGoodsFrame;

	private UIIcon mGoodsIcon;

	private UILabel mGoodsNameNum;

	private UILabel mGoldLabel;

	private UILabel mBtnLabel;

	private ItemCell mCell;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "GoodsFrameSprite":
			mGoodsFrame = (widget as SUISpriteWidget).sprite;
			break;
		case "goodsIconSprite":
			mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "GoodsLabel":
			mGoodsNameNum = (widget as SUILableWidget).lable;
			break;
		case "GOLD":
			mGoldLabel = (widget as SUILableWidget).lable;
			break;
		case "Label":
			mBtnLabel = (widget as SUILableWidget).lable;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		GoodsContainInfoItem goodsContainInfoItem = content as GoodsContainInfoItem;
		mCell = CommonTools.GetItemCell(goodsContainInfoItem.goodsItem, 1);
		CommonTools.SetQuality(mGoodsFrame, mCell.data.qualityType);
		mGoodsIcon.IconID = mCell.data.imageId;
		ItemCell itemByGoodsId = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(mCell.data.goodsId);
		// A missing bag entry counts as zero owned.
		int num = ((itemByGoodsId != null) ? itemByGoodsId.count : 0);
		// The label reads name(owned/1), with one color tag when none is owned and another
		// otherwise; owning 2 gives "(2/1)".
		mGoodsNameNum.text = $"{mCell.data.name}{((num < 1) ? "[db0a0f]" : "[88db2e]")}({num}/1)";
		// The token cost is shown only when the player owns none and the row has a token item;
		// otherwise the gold label is blank.
		if (num > 0 || goodsContainInfoItem.tokenItem == null)
		{
			mGoldLabel.text = string.Empty;
			mBtnLabel.text = ManualLangCommon.GetString(200002, false);
		}
		else
		{
			mGoldLabel.text = string.Format(ManualLangCommon.GetString(736, false), CommonTools.GetTokenTypeName(goodsContainInfoItem.tokenItem.type), goodsContainInfoItem.tokenItem.num);
			mBtnLabel.text = ManualLangCommon.GetString(12100, false);
		}
	}

	public void ClickUseBtn()
	{
		C0511_GoodsContainUseReqMessage cO = new C0511_GoodsContainUseReqMessage();
		cO.goodsId = mCell.data.goodsId;
		Notification message = GameServerHelper.GetInstance().GetMessage(511);
		message.SetData(cO);
		GameServerHelper.GetInstance().SendMessage(message);
		InvokeItemEvent(0);
	}

	public void ClickIcon()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
