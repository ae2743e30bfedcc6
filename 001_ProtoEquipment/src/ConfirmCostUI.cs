/*
 * Shows a confirmation dialog built from a C0012 token notification. It displays the tips text
 * plus a cost icon and amount. OnPostWidgetAssemble binds the buttons, content label, icon and
 * number label by name. OnStart then fills them and attaches click handlers that capture the
 * current message. Confirming sends a C0005 vote carrying the original command and confirm value
 * and then closes. Cancelling only closes.
 */
using Albenor.Commons.Network;
using LormeZa;
using UnityEngine;

public class ConfirmCostUI : ASteinUIBase
{
	public override string DefaultLayer
	{
		get
		{
			return "upon_main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	private GameObject mConfirmBtn;
	private GameObject mCancelBtn;
	private UILabel mDesContent;

	private UIIcon mCostIcon;
	private UILabel mCostValue;

	public override void OnStart (object param = null)
	{
		var pMsg = param as ProtoBase.C0012_ConfirmOptionsTokenNotifyMessage;
		this.mDesContent.text = CommonTools.General_Black + pMsg.tips;

		// Assigning onClick with `=` replaces any handler from an earlier open. The lambda
		// captures this call's pMsg, so the vote always refers to the latest notification.
		UIEventListener.Get(mConfirmBtn).onClick = go =>
		{
			ProtoBase.C0005_ConfirmVoteReqMessage c0005_ConfirmVoteReqMessage = new ProtoBase.C0005_ConfirmVoteReqMessage();
			c0005_ConfirmVoteReqMessage.originalCmd = pMsg.originalCmd;
			c0005_ConfirmVoteReqMessage.select = pMsg.confirm;
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(5);
			notification.SetData(c0005_ConfirmVoteReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);

			this.SelfClose();
		};

		UIEventListener.Get(mCancelBtn).onClick = go =>
		{
			this.SelfClose();
		};


		// A token cost takes precedence: its icon comes from the token type and the amount is the
		// bare number. For goods, the label is a quality colour prefix plus the name, " x" and the
		// count, for example name "Ore" with number 3 gives "Ore x3" after the prefix. If both are
		// null, the icon and amount are left as they were.
		if (pMsg.tokenItem != null)
		{
			mCostIcon.IconID = CommonTools.GetTokenTypeIcon(pMsg.tokenItem.type);
			mCostValue.text = pMsg.tokenItem.num.ToString();
		}
		else if (pMsg.goodsLiteItem != null)
		{
			mCostIcon.IconID = pMsg.goodsLiteItem.imageId;
			mCostValue.text = CommonTools.GetColorByQuality(pMsg.goodsLiteItem.qualityType) + pMsg.goodsLiteItem.name + " x" + pMsg.goodsLiteItem.number;
		}

	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}

	public override void OnStop (object param = null)
	{
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;

		switch(name)
		{
			case "CancelBtn":
				mCancelBtn = widget.widgetGo;
				break;
			case "ConfirmBtn":
				mConfirmBtn = widget.widgetGo;
				break;
			case "Content":
				mDesContent = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "icon":
				mCostIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "num":
				mCostValue = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}
}
