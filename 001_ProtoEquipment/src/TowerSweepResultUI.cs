/*
 * Summarises a finished sweep from a C0264 response. The gate container gets one TowerGateReward
 * row per entry in items, and the main container gets the combined rewards. Closing the panel
 * sends a 260 request with the stored id, but only when the tower module's panel 0 is not already
 * open.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;
using Albenor.Commons;
using LormeZa;
using ProtoClimb;

public class TowerSweepResultUI : ASteinUIBase
{
	private ContainerWidget mContain;
	private ContainerWidget mGateContain;

	private int mID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Contain":

				mContain = widget as ContainerWidget;
				break;
			case "GateContain":
				mGateContain = widget as ContainerWidget;
				break;
		}
	}
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Both containers get their prefabs here, before OnStart fills them. Each entry of items
		// is handed to a TowerGateReward row, which reads it as a SweepRewardItem.
		TowerAwardGoods tGoods = SteinGeneralUtils.EnsureComponent<TowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
		mContain.SetPrefab(tGoods);
		TowerGateReward tGate = SteinGeneralUtils.EnsureComponent<TowerGateReward>(Module.LoadGameObject("RewardGateItem"));
		mGateContain.SetPrefab(tGate);
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnStart (object param = null)
	{
		C0264_ClimbSweepRewardRespMessage tMessage = param as C0264_ClimbSweepRewardRespMessage;
		// Kept so OnClickClose can send it back in the 260 request.
		mID = tMessage.id;
		mGateContain.SetContents(tMessage.items.ToArray());
		mGateContain.container.Reposition();
		List<ItemCell> tAwards = CommonTools.GetItemCell(tMessage.totalItem);
		mContain.SetContents(tAwards.ToArray());
		mContain.container.Reposition();
	}

	public override void OnOpenBegin ()
	{

	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}

	public override void OnStop (object param)
	{
		mContain.container.Clear();
	}

	public void OnClickClose()
	{
		SelfClose();
		// SelfClose comes first, and the open check looks only at panel 0, so closing this panel
		// never closes or reopens anything else.
		if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTower.MODULE_ID, 0))
		{
			C0260_ClimbPanelReqMessage tMessage = new C0260_ClimbPanelReqMessage();
			// activityId is sent as 0, together with the id kept from the sweep response.
			tMessage.activityId = 0;
			tMessage.id = mID;
			Notification tNoti = GameServerHelper.GetInstance().GetMessage(260);
			tNoti.SetData(tMessage);
			GameServerHelper.GetInstance().SendMessage(tNoti);
		}

	}
}
