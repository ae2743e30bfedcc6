/*
 * Popup of actions on another player. OnStart takes an ItemClickOPData, shows its role name and
 * keeps its role id. Several action buttons simply close the popup. Its two labels are bound by
 * name during widget assembly, from label widgets only.
 */
using System;
using UnityEngine;

public class ItemClickOPMainUI : ASteinUIBase
{
	private UILabel mRoleNameLabel;

	private UILabel mRoleInLaborLabel;

	private ItemClickOPData data;

	private int RoleID;

	public override void OnStart(object param = null)
	{
		this.data = (param as ItemClickOPData);
		// A null or wrong-type param leaves the label text and RoleID from the previous open.
		if (this.data != null)
		{
			this.mRoleNameLabel.text = this.data.RoleName;
			this.RoleID = this.data.RoleID;
		}
	}

	public override void OnOpenBegin()
	{
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		SteinUIWidgetType type = widget.Type;
		// Only widgets of Label type are matched, so a widget of another type with one of these
		// names is ignored.
		if (type == SteinUIWidgetType.Label)
		{
			string name = widget.widgetGo.name;
			if (name != null)
			{
				if (!(name == "RoleNameLabel"))
				{
					if (name == "LaborUnitLabel")
					{
						this.mRoleInLaborLabel = (widget as SUILableWidget).lable;
					}
				}
				else
				{
					this.mRoleNameLabel = (widget as SUILableWidget).lable;
				}
			}
		}
	}

	public void ClickCheckHimBtn()
	{
		this.SelfClose(null);
	}

	public void ClickPrivateChatBtn()
	{
	}

	private void SwitchChatToggle()
	{
	}

	public void ClickTeamBtn()
	{
		this.SelfClose(null);
	}

	public void ClickAddFriendBtn()
	{
		this.SelfClose(null);
	}

	public void ClickJoinLaborUnit()
	{
		this.SelfClose(null);
	}

	public void ClickShieldBtn()
	{
		this.SelfClose(null);
	}

	public void ClickOtherUI()
	{
		this.SelfClose(null);
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.Scale;
		}
	}

	public override void OnStop(object param = null)
	{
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
}
