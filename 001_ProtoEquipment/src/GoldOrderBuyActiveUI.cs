/*
 * Shows up to two upgrade offers from an upgrade panel reply (message 1634), each with a
 * description, a reward list and a token price, and sends upgrade request 1635 for the chosen
 * offer. OnStart keeps the reply in mPanelData, which both click handlers read later, so they
 * depend on OnStart having received that message as its parameter. Offer 0 fills the first set of
 * widgets and offer 1 the second, and a missing offer leaves its widgets unchanged.
 */
using ProtoGoldOrder;
using Albenor.Commons.Network;
using UnityEngine;

public class GoldOrderBuyActiveUI : ASteinUIBase
{
	private UILabel mOrderDesc1;

	private UILabel mOrderDesc2;

	private ContainerWidget mGoodsContain1;

	private ContainerWidget mGoodsContain2;

	private UISprite mConsumeIcon1;

	private UISprite mConsumeIcon2;

	private UILabel mConsumeLabel1;

	private UILabel mConsumeLabel2;

	private C1634_GoldOrderUpgradePanelRespMessage mPanelData;

	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.ScaleToSmall;
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "OrderDesc1":
			mOrderDesc1 = (widget as SUILableWidget).lable;
			break;
		case "OrderDesc2":
			mOrderDesc2 = (widget as SUILableWidget).lable;
			break;
		case "goodsContain1":
			mGoodsContain1 = (widget as ContainerWidget);
			break;
		case "goodsContain2":
			mGoodsContain2 = (widget as ContainerWidget);
			break;
		case "consumeIcon1":
			mConsumeIcon1 = (widget as SUISpriteWidget).sprite;
			break;
		case "consumeIcon2":
			mConsumeIcon2 = (widget as SUISpriteWidget).sprite;
			break;
		case "consumeLabel1":
			mConsumeLabel1 = (widget as SUILableWidget).lable;
			break;
		case "consumeLabel2":
			mConsumeLabel2 = (widget as SUILableWidget).lable;
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Both reward containers share one prefab with a GoldOrderRewardItem2 component ensured on
		// it.
		GameObject prefab = base.Module.LoadGameObject("goodsItem");
		GoldOrderRewardItem2 prefab2 = SteinGeneralUtils.EnsureComponent<GoldOrderRewardItem2>(prefab);
		mGoodsContain1.SetPrefab(prefab2);
		mGoodsContain2.SetPrefab(prefab2);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnStart(object param = null)
	{
		mPanelData = (param as C1634_GoldOrderUpgradePanelRespMessage);
		// Each container is cleared before filling and repositioned even when no item cells come
		// back, so an offer without rewards shows an empty row.
		if (mPanelData.items != null && mPanelData.items.Count > 0)
		{
			GoldOrderUpgradeItem goldOrderUpgradeItem = mPanelData.items[0];
			mOrderDesc1.text = goldOrderUpgradeItem.desc;
			mGoodsContain1.container.Clear();
			System.Collections.Generic.List<ItemCell> itemCell = CommonTools.GetItemCell(goldOrderUpgradeItem.item);
			if (itemCell != null && itemCell.Count > 0)
			{
				mGoodsContain1.container.SetContents(itemCell.ToArray(), -1);
			}

			mGoodsContain1.container.Reposition();
			// The price shows the small icon for the token type and the raw token value, so 300
			// displays as "300".
			mConsumeIcon1.spriteName = CommonTools.GetTokenTypeSmallIcon(goldOrderUpgradeItem.tokenType);
			mConsumeLabel1.text = goldOrderUpgradeItem.tokenValue.ToString();
		}

		if (mPanelData.items != null && mPanelData.items.Count > 1)
		{
			GoldOrderUpgradeItem goldOrderUpgradeItem2 = mPanelData.items[1];
			mOrderDesc2.text = goldOrderUpgradeItem2.desc;
			mGoodsContain2.container.Clear();
			System.Collections.Generic.List<ItemCell> itemCell2 = CommonTools.GetItemCell(goldOrderUpgradeItem2.item);
			if (itemCell2 != null && itemCell2.Count > 0)
			{
				mGoodsContain2.container.SetContents(itemCell2.ToArray(), -1);
			}

			mGoodsContain2.container.Reposition();
			mConsumeIcon2.spriteName = CommonTools.GetTokenTypeSmallIcon(goldOrderUpgradeItem2.tokenType);
			mConsumeLabel2.text = goldOrderUpgradeItem2.tokenValue.ToString();
		}
	}

	public void OnActiveClick1()
	{
		if (mPanelData.items != null && mPanelData.items.Count > 0)
		{
			C1635_GoldOrderUpgradeReqMessage c1635_GoldOrderUpgradeReqMessage = new C1635_GoldOrderUpgradeReqMessage();
			// The request names the running activity from GoldOrderManager and the offer's type
			// rather than its index; the count guard keeps a click on an absent offer from
			// sending.
			c1635_GoldOrderUpgradeReqMessage.id = GoldOrderManager.GetInstance().GetActivityID();
			c1635_GoldOrderUpgradeReqMessage.type = mPanelData.items[0].type;
			Notification message = GameServerHelper.GetInstance().GetMessage(1635);
			message.SetData(c1635_GoldOrderUpgradeReqMessage);
			GameServerHelper.GetInstance().SendMessage(message);
		}
	}

	public void OnActiveClick2()
	{
		if (mPanelData.items != null && mPanelData.items.Count > 1)
		{
			// Mirrors OnActiveClick1 for the second offer and needs at least two offers.
			C1635_GoldOrderUpgradeReqMessage c1635_GoldOrderUpgradeReqMessage = new C1635_GoldOrderUpgradeReqMessage();
			c1635_GoldOrderUpgradeReqMessage.id = GoldOrderManager.GetInstance().GetActivityID();
			c1635_GoldOrderUpgradeReqMessage.type = mPanelData.items[1].type;
			Notification message = GameServerHelper.GetInstance().GetMessage(1635);
			message.SetData(c1635_GoldOrderUpgradeReqMessage);
			GameServerHelper.GetInstance().SendMessage(message);
		}
	}

	public void OnCloseClick()
	{
		SelfClose(null);
	}
}
