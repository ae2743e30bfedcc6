/*
 * Shows the reward panel for one tower gate from a C0261 response and lets the player claim it.
 * Widgets are captured by name during assembly. ManualAssembleUI then gives the reward container
 * its item prefab, and OnStart fills the title, the items and the claim button from the message.
 * The id and rewardId stored in OnStart are sent back unchanged in the 262 request when the claim
 * button is clicked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LormeZa;
using Albenor.Commons;
using Object = UnityEngine.Object;
using Albenor.Commons.Network;
using ProtoClimb;
public class TowerGateAwardUI : ASteinUIBase
{
	private ContainerWidget mAwardContain;
	private GameObject mGetBtn;
	private UILabel mTitle;

	private int mID;
	private int mGateID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "RewardContainer":
				mAwardContain = widget as ContainerWidget;
				break;
			case "GetBtn":
				mGetBtn = widget.widgetGo;
				break;
			case "Title":
				mTitle = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Loads the RewardGoods object and makes sure it carries a TowerAwardGoods component, so
		// the container builds its reward cells from it. mAwardContain must already have been
		// captured by OnPostWidgetAssemble.
		TowerAwardGoods tGoods = SteinGeneralUtils.EnsureComponent<TowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
		mAwardContain.SetPrefab(tGoods);
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnStart(object param = null)
	{
		// param is expected to be a C0261_ClimbRewardPanelRespMessage. The as-cast yields null for
		// anything else.
		C0261_ClimbRewardPanelRespMessage tMessage = param as C0261_ClimbRewardPanelRespMessage;
		mID = tMessage.id;
		mGateID = tMessage.rewardId;
		mTitle.text = tMessage.desc;
		List<ItemCell> tAwards = CommonTools.GetItemCell(tMessage.goodsItem);
		mAwardContain.SetContents(tAwards.ToArray());
		mAwardContain.container.Reposition();
		// The claim button is shown only when the message marks the reward as claimable.
		mGetBtn.SetActive(tMessage.canAward);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param)
	{
		mAwardContain.container.Clear();
	}

	public void OnClickGet()
	{
		C0262_ClimbRewardReqMessage tMessage = new C0262_ClimbRewardReqMessage();
		tMessage.id = mID;
		tMessage.rewardId = mGateID;
		Notification tNoti = GameServerHelper.GetInstance().GetMessage(262);
		tNoti.SetData<C0262_ClimbRewardReqMessage>(tMessage);
		GameServerHelper.GetInstance().SendMessage(tNoti);
		// The panel closes right after sending, without waiting for a reply.
		SelfClose();
	}

	public void OnClickClose()
	{
		SelfClose();
	}
}
