/*
 * Shows a count-down tip for entering an instance, driven by the notify message passed to OnStart.
 * OnPostWidgetAssemble binds widgets by GameObject name, and OnOpenComplete picks a panel from the
 * notify type: invite for 1, count for 0 or 2. Update lowers countTime once per elapsed second,
 * and showTipInfo redraws the labels and closes the UI at zero. The reject and confirm handlers
 * send a reply request and close the UI through the module manager.
 */
using System.Text;
using Albenor.Commons.Network;
using UnityEngine;

public class CountDownTipUI : ASteinUIBase
{
	private UILabel infoLabel1;

	private UILabel infoLabel2;

	private UILabel mTimeLabel;

	private UILabel confirmLabel;

	private UIButton rejectBtn;

	private UIButton confirmBtn;

	private GameObject countPanel;

	private GameObject invitePanel;

	private int countTime;

	private ProtoInstance.C0670_InstanceEntryCountDownNotifyMessage notify;

	private float t;

	public CountDownTipUI()
	{
	}

	public override void OnStart(object param)
	{
		// The param must be the entry count-down notify; its seconds value seeds the countdown
		// that Update decrements.
		notify = (param as ProtoInstance.C0670_InstanceEntryCountDownNotifyMessage);
		countTime = notify.second;
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		if (notify.type == 1)
		{
			NGUITools.SetActive(invitePanel, true);
			NGUITools.SetActive(countPanel, false);
			StringBuilder stringBuilder = new StringBuilder("\u3000 ");
			infoLabel1.text = CommonTools.General_Black + stringBuilder + string.Format(ManualLangCommon.GetString(14011), notify.leaderName, notify.instanceName);
			// The confirm label is looked up by scene path rather than bound during assembly, and
			// only for type 1; showTipInfo's type-1 branch draws nothing until it is set.
			confirmLabel = GameObject.Find("InvitePanel/ConfirmBtn/Label").GetComponent<UILabel>();
		}
		if (notify.type == 0 || notify.type == 2)
		{
			NGUITools.SetActive(invitePanel, false);
			NGUITools.SetActive(countPanel, true);
		}
		// Draws the starting value at once, so the first number is visible before Update's first
		// one-second tick.
		showTipInfo(countTime);
	}

	/// <summary>
	/// Each branch needs its notify type and its labels to be present; types other than 0, 1 and 2
	/// draw nothing. Any branch closes the UI when it draws 0.
	/// </summary>
	private void showTipInfo(int time)
	{
		if (notify != null && notify.type == 1 && confirmLabel != null)
		{
			confirmLabel.text = string.Format(ManualLangCommon.GetString(14012), time.ToString());
			if (time == 0)
			{
				SelfClose(null);
			}
		}
		else if (notify != null && notify.type == 0 && infoLabel2 != null && mTimeLabel != null)
		{
			// Type 0 adds a second localized line under the instance name, while type 2 shows the
			// name alone.
			infoLabel2.text = notify.instanceName + "\n" + ManualLangCommon.GetString(35301);
			mTimeLabel.text = time + ManualLangCommon.GetString(35302);
			if (time == 0)
			{
				SelfClose(null);
			}
		}
		else if (notify != null && notify.type == 2 && infoLabel2 != null && mTimeLabel != null)
		{
			infoLabel2.text = notify.instanceName;
			mTimeLabel.text = time + ManualLangCommon.GetString(35302);
			if (time == 0)
			{
				SelfClose(null);
			}
		}
	}

	private void Update()
	{
		// Frame time builds up until at least one second has passed; then one decrement happens
		// and t resets to 0, dropping any excess. For example, frames of 0.6 and 0.5 reach 1.1, so
		// countTime goes from 10 to 9 and the 0.1 is lost.
		t += Time.deltaTime;
		if (!(t >= 1f))
		{
			return;
		}
		countTime--;
		t = 0f;
		// Nothing is redrawn after countTime goes below zero; the draw at 0 has already closed the
		// UI.
		if (countTime >= 0)
		{
			showTipInfo(countTime);
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Widgets are matched on their GameObject name; names not listed here are ignored.
		string name = widget.widgetGo.name;
		string text = name;
		switch (text)
		{
		case "Info1":
			infoLabel1 = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Info2":
			infoLabel2 = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "RejectBtn":
			rejectBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "ConfirmBtn":
			confirmBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "InvitePanel":
			invitePanel = widget.widgetGo;
			break;
		case "CountPanel":
			countPanel = widget.widgetGo;
			break;
		case "Time":
			mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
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

	public override void OnStop(object param = null)
	{
	}

	public void OnRejectClick()
	{
		SendReplyReq(0);
	}

	public void OnConfirmClick()
	{
		SendReplyReq(1);
	}

	/// <summary>
	/// An op of 0 rejects and 1 confirms, sent as message 671. The UI is then closed through the
	/// module manager rather than SelfClose.
	/// </summary>
	private void SendReplyReq(int op)
	{
		ProtoInstance.C0671_InstanceTeamEntryReplyReqMessage cO_InstanceTeamEntryReplyReqMessage = new ProtoInstance.C0671_InstanceTeamEntryReplyReqMessage();
		cO_InstanceTeamEntryReplyReqMessage.type = op;
		global::Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(671);
		((IMessage)message).SetData(cO_InstanceTeamEntryReplyReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.COUNT_DOWN_TIP_UI);
	}
}
