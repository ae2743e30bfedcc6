/*
 * Small options pop-up for an entry in the arena ranking, opened with an AsyncSpriteRankItem that
 * supplies the role name and id. Only label widgets are collected, and most action handlers just
 * close the pop-up.
 */
using System;
using UnityEngine;

public class AsynchronousArenaRankItemOPUI : ASteinUIBase
{
	private UILabel mRoleNameLabel;

	private UILabel mRoleInLaborLabel;

	private ProtoAsyncArena.AsyncSpriteRankItem data;

	private int RoleID;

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
		this.data = (param as ProtoAsyncArena.AsyncSpriteRankItem);
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		SteinUIWidgetType type = widget.Type;
		// Other widget types are skipped, so only the two named labels are stored.
		if (type == SteinUIWidgetType.SUILABEL)
		{
			string name = widget.widgetGo.name;
			switch (name)
			{
			case "RoleNameLabel":
				this.mRoleNameLabel = (widget as SUILableWidget).lable;
				break;
			case "LaborUnitLabel":
				this.mRoleInLaborLabel = (widget as SUILableWidget).lable;
				break;
			}
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// With null data the name label keeps its prefab text and RoleID stays 0.
		if (this.data != null)
		{
			this.mRoleNameLabel.text = this.data.name;
			this.RoleID = this.data.roleId;
		}
	}

	/// <summary>
	/// Closes without further action, as do the team, friend, labor unit, shield and outside-click
	/// handlers below.
	/// </summary>
	public void ClickCheckHimBtn()
	{
		base.SelfClose(null);
	}

	public void ClickPrivateChatBtn()
	{
	}

	private void SwitchChatToggle()
	{
	}

	public void ClickTeamBtn()
	{
		base.SelfClose(null);
	}

	public void ClickAddFriendBtn()
	{
		base.SelfClose(null);
	}

	public void ClickJoinLaborUnit()
	{
		base.SelfClose(null);
	}

	public void ClickShieldBtn()
	{
		base.SelfClose(null);
	}

	public void ClickOtherUI()
	{
		base.SelfClose(null);
	}

	public override void OnStop(object param = null)
	{
	}
}
