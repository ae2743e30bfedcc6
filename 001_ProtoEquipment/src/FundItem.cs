/*
 * Shows one fund reward row. SetContentImpl takes a MarketFundItem and puts its level into the
 * title. It then switches the get button, the received mark and the not-bought object on or off by
 * status, loads the reward cells into the container and adds the Token rewards into mMoney.
 * OnClickGet sends request 2817 with mOperatingID and the fund level, so mOperatingID has to be
 * set after the content is assigned and before the click. PlayGetted switches the row to its
 * received look.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using UnityEngine;
using Albenor.Commons.Network;

public class FundItem : ASUIItemBase
{
	UILabel mTitle;
	UIButton mGetBtn;
	UISprite mGetSprite;
	UISprite mGetted;

	GameObject mNoBuy;

	ContainerWidget mContain;

	/// <summary>
	/// Kept from SetContentImpl so OnClickGet can send its level and the owning list can read its
	/// status.
	/// </summary>
	public ProtoMarket.MarketFundItem mFund;
	public int mOperatingID;

	/// <summary>
	/// Sum of the counts of every Token-type reward cell. mMoneyType is the goodsId of the last
	/// Token cell found. For example, Token rewards of 100 and 50 give mMoney 150, with mMoneyType
	/// taken from the 50 cell.
	/// </summary>
	public int mMoney;
	public int mMoneyType;

	public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
			case "TITLE":
				mTitle = (widget as SUILableWidget).lable;
                break;

			case "CONTAIN":
				mContain = widget as ContainerWidget;
				break;

			case "GET_BTN":
				mGetBtn = (widget as SUIButtonWidget).button;
				mGetSprite = mGetBtn.GetComponent<UISprite>();
				break;

			case "GETTED":
				mGetted = (widget as SUISpriteWidget).sprite;
				break; 

			case "NOBUY_BTN":
				mNoBuy = widget.widgetGo;
				break;
        }
    }

	public override void SetContentImpl(object content)
	{
		mFund = content as ProtoMarket.MarketFundItem;

		mTitle.text = string.Format(ManualLangCommon.GetString(470, false), mFund.level);

		// Status 0, and any value outside 0–2, shows the not-bought object. Status 1 shows an
		// active, ungrayed get button, and status 2 shows the received mark.
		switch(mFund.status)
		{
			case 0:
				NGUITools.SetActive(mGetBtn.gameObject, false);
				ColorUtils.GraySprite(mGetSprite, true);
				NGUITools.SetActive(mGetted.gameObject, false);
				NGUITools.SetActive(mNoBuy, true);
				break;
			case 1:
				NGUITools.SetActive(mGetBtn.gameObject, true);
				ColorUtils.GraySprite(mGetSprite, false);
				NGUITools.SetActive(mGetted.gameObject, false);
				NGUITools.SetActive(mNoBuy, false);
				break;
			case 2:
				NGUITools.SetActive(mGetBtn.gameObject, false);
				NGUITools.SetActive(mGetted.gameObject, true);
				NGUITools.SetActive(mNoBuy, false);
				break;

			default:
				NGUITools.SetActive(mGetBtn.gameObject, false);
				NGUITools.SetActive(mGetted.gameObject, false);
				NGUITools.SetActive(mNoBuy, true);
				break;
		}

		List<ItemCell> list = CommonTools.GetItemCell(mFund.reward, true);
		_moduleId =	XBModuleDefine.DefineOperating.MODULE_ID;
		OperatingGoods goods = OwnerModule.LoadGameObject("GOODS_ITEM").EnsureComponent<OperatingGoods>();
		mContain.SetPrefab (goods);
		int num = list.Count;
		// With no reward cells, SetContents and the grid reposition are skipped.
		if(num > 0)
		{
			//向UI中添加item(商品)
			mContain.SetContents(list.ToArray());
			mContain.container.mGrid.repositionNow = true;
		}

		// Reset so that repeated SetContentImpl calls do not add onto an earlier sum.
		mMoney = 0;
		for(int i = 0; i < list.Count; i ++)
		{
			if(list[i].data.type == GoodsDataType.Token)
			{
				mMoney += list[i].count;
				mMoneyType = list[i].data.goodsId;
			}
		}
	}

	public void OnClickGet()
	{
		ProtoMarket.C2817_MarketFundReceiveReqMessage msg = new ProtoMarket.C2817_MarketFundReceiveReqMessage();
		msg.marketId = mOperatingID;
		msg.level = mFund.level;

		Notification notification = GameServerHelper.GetInstance().GetMessage(2817);
        notification.SetData<ProtoMarket.C2817_MarketFundReceiveReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void PlayGetted()
	{
		NGUITools.SetActive(mGetBtn.gameObject, false);
		NGUITools.SetActive(mGetted.gameObject, true);
	}
}
