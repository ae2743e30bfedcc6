/*
 * Shows three gift choices from FriendManager's stored gift list and sends the chosen giftType
 * with the roleId held by PlayerOperationInfo. OnOpenComplete draws the three buttons and
 * subscribes RefreshConsume to the role's token-and-goods change event. OnCloseComplete removes
 * that subscription, so costs are redrawn only while the panel is open. Each path indexes gifts 0
 * to 2, so the list must hold at least three entries.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoFriend;

public class SentFlowersUI : ASteinUIBase
{
	/// <summary>
	/// Bound by name in OnPostWidgetAssemble; RefreshGift skips any button that is still null.
	/// </summary>
	UIButton mGift1, mGift2, mGift3;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "GIFT1":
				mGift1 = (widget as SUIButtonWidget).button;
				break;
			case "GIFT2":
				mGift2 = (widget as SUIButtonWidget).button;
				break;
			case "GIFT3":
				mGift3 = (widget as SUIButtonWidget).button;
				break;
			   
		}
	}
	
	#region UI名称
	/// <summary>
	/// 功能模块
	/// </summary>
	public override string DefaultLayer
	{
		get { return "main"; }
	}
	/// <summary>
	/// 图层
	/// </summary>
	public override string Displayer
	{
		get { return "Main"; }
	}
	#endregion
	public override void OnStart(object param = null)
	{
	}

	public override void OnOpenBegin()
	{
		
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();

		var proto = FriendManager.GetInstance().mMsg1215;
		RefreshGift(mGift1, proto.gifts[0]);
		RefreshGift(mGift2, proto.gifts[1]);
		RefreshGift(mGift3, proto.gifts[2]);

        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
	}
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	#region 关闭相关
	public override void OnStop(object param = null)
	{
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();


        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
	}

	public void OnClickClose()
	{
		this.SelfClose();
	}
	#endregion
	/// <summary>
	/// The three gift handlers map to list positions 0, 1 and 2 and each sends that entry's
	/// giftType.
	/// </summary>
	public void OnClickGift1()
	{
		ProtoFriend.FriendGiftItem gift = FriendManager.GetInstance().mMsg1215.gifts[0];
		Send(gift.giftType);
    }
    public void OnClickGift2()
    {
		ProtoFriend.FriendGiftItem gift = FriendManager.GetInstance().mMsg1215.gifts[1];
		Send(gift.giftType);
    }
    public void OnClickGift3()
    {
		ProtoFriend.FriendGiftItem gift = FriendManager.GetInstance().mMsg1215.gifts[2];
		Send(gift.giftType);
    }

	/// <summary>
	/// When the player holds the gift's goods, the goods name with the held count is shown and the
	/// cost is hidden. Otherwise the token cost is shown, and NGUI color markup turns it red when
	/// the owned amount is below the price. For a price of 50, owning 30 shows a red 50, while
	/// owning 80 uses the normal color.
	/// </summary>
	public void RefreshGift(UIButton button,FriendGiftItem item)
	{
		if (button == null || item == null)
		{
			return;
		}
		GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
		UIIcon icon = button.transform.Find("ICON").GetComponent<UIIcon>();
		icon.IconID = item.iconId;
		UILabel name = button.transform.Find("NAME").GetComponent<UILabel>();
		name.text = item.desc;
		UILabel consumeLabel = button.transform.Find("CONSUME").GetComponent<UILabel>();
		UISprite consumeSprite = button.transform.Find("CONSUME_ICON").GetComponent<UISprite>();
		UILabel nameLabel = button.transform.Find("GOODS_NAME").GetComponent<UILabel>();
		int goodsCount = 0;
		// A goodsId of zero or less is treated as nothing held, so the token cost path is taken.
		if (item.goodsId > 0)
		{
			goodsCount = player.itemManager.GetItemNumByGoodsId(item.goodsId);
		}
		if (goodsCount > 0)
		{
			NGUITools.SetActive(nameLabel.gameObject, true);
			NGUITools.SetActive(consumeLabel.gameObject, false);
			NGUITools.SetActive(consumeSprite.gameObject, false);
			nameLabel.text = CommonTools.General_Black + item.name + string.Format("({0}/1)", goodsCount);
		}
		else
		{
			NGUITools.SetActive(nameLabel.gameObject, false);
			NGUITools.SetActive(consumeLabel.gameObject, true);
			NGUITools.SetActive(consumeSprite.gameObject, true);
			consumeSprite.spriteName = CommonTools.GetTokenTypeSmallIcon(item.tokenType);
            int owned = player.GetTokenAtt(item.tokenType);
			consumeLabel.text = (owned >= item.gold ? CommonTools.General_Black : "[ff0000]") + item.gold;
		}
	}
	/// <summary>
	/// Sends the request with an empty __confirm string; nothing here waits for or handles the
	/// reply.
	/// </summary>
	public void Send(int type)
	{
		var proto = new C1214_FriendSendGiftReqMessage();
		proto.roleId = PlayerOperationInfo.GetInstance().m_pID;
		proto.giftType = type;
		proto.__confirm = string.Empty;
		Notification proxy = GameServerHelper.GetInstance().GetMessage(1214);
		proxy.SetData(proto);
		GameServerHelper.GetInstance().SendMessage(proxy);
	}

	public void RefreshConsume()
	{
		var proto = FriendManager.GetInstance().mMsg1215;
		RefreshGift(mGift1, proto.gifts[0]);
		RefreshGift(mGift2, proto.gifts[1]);
		RefreshGift(mGift3, proto.gifts[2]);
	}
}
