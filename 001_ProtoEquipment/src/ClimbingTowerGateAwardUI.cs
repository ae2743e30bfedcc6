/*
 * Reward panel for a climbing tower gate. It opens with a C0261 reward-panel response, shows that
 * response's description and reward goods, and enables the claim button only when the response
 * allows a claim. Claiming sends request 262 with the stored id and reward id, then closes the
 * panel. A player guide step can also trigger the same claim through the button.
 */
using ProtoClimb;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClimbingTowerGateAwardUI : ASteinUIBase
{
	private ContainerWidget mAwardContain;

	private GameObject mGetBtn;

	private UILabel mTitle;

	private int mID;

	private int mGateID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "RewardContainer"))
			{
				if (!(name == "GetBtn"))
				{
					if (name == "Title")
					{
						this.mTitle = widget.widgetGo.GetComponent<UILabel>();
					}
				}
				else
				{
					this.mGetBtn = widget.widgetGo;
				}
			}
			else
			{
				this.mAwardContain = (widget as ContainerWidget);
			}
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Row prefab for the reward container, loaded from the module and given a
		// ClimbingTowerAwardGoods component if it lacks one. It relies on mAwardContain, so the
		// RewardContainer widget must already be bound.
		ClimbingTowerAwardGoods emptyItem = SteinGeneralUtils.EnsureComponent<ClimbingTowerAwardGoods>(base.Module.LoadGameObject("RewardGoods"));
		this.mAwardContain.SetPrefab(emptyItem);
	}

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

	public override void OnStart(object param = null)
	{
		// param must be a C0261_ClimbRewardPanelRespMessage. Any other value becomes null, and the
		// next line throws.
		C0261_ClimbRewardPanelRespMessage c0261_ClimbRewardPanelRespMessage = param as C0261_ClimbRewardPanelRespMessage;
		this.mID = c0261_ClimbRewardPanelRespMessage.id;
		this.mGateID = c0261_ClimbRewardPanelRespMessage.rewardId;
		this.mTitle.text = c0261_ClimbRewardPanelRespMessage.desc;
		// The goods are turned into ItemCells, put into the container and laid out again.
		List<ItemCell> itemCell = CommonTools.GetItemCell(c0261_ClimbRewardPanelRespMessage.goodsItem, true);
		this.mAwardContain.SetContents(itemCell.ToArray(), -1);
		this.mAwardContain.container.Reposition();
		this.mGetBtn.SetActive(c0261_ClimbRewardPanelRespMessage.canAward);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// While guide 2043 step 2 is active, the guide points at the claim button and calls
		// OnClickGet for it.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2043, 2))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(this.mGetBtn, new Action(this.OnClickGet), 2043, 2);
		}
	}

	public override void OnStop(object param)
	{
		// Clears the reward rows so the next open starts from an empty container.
		this.mAwardContain.container.Clear();
	}

	public void OnClickGet()
	{
		C0262_ClimbRewardReqMessage c0262_ClimbRewardReqMessage = new C0262_ClimbRewardReqMessage();
		c0262_ClimbRewardReqMessage.id = this.mID;
		c0262_ClimbRewardReqMessage.rewardId = this.mGateID;
		Notification data = GameServerHelper.GetInstance().GetMessage(262);
		data.SetData(c0262_ClimbRewardReqMessage);
		GameServerHelper.GetInstance().SendMessage(data);
		this.SelfClose(null);
	}

	public void OnClickClose()
	{
		this.SelfClose(null);
	}
}
