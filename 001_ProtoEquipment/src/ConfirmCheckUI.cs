/*
 * Shows a confirmation dialog for either a quick-buy confirm notification (C0161) or a generic
 * confirm-options notification (C0004). Each dialog has a tips text and a tickable check box.
 * OnStart relies on OnPostWidgetAssemble having already bound the label and sprite fields by
 * widget name. Confirming first sends the check-box request if the box is ticked, then a C0005
 * vote that echoes the notification's original command and confirm value, and then closes.
 * Whichever of mMsg or mMsg0004 is non-null decides which branch each step takes.
 */
using LormeZa;
using UnityEngine;

public class ConfirmCheckUI : ASteinUIBase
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

	private UILabel mDesContent;
	private UISprite mCheckSpr;
	private UILabel mCheckLabel;
	/// <summary>
	/// Tick state of the check box, mirrored by whether mCheckSpr is active. SendCheckMsg sends
	/// nothing while this is false.
	/// </summary>
	private bool mIsCheck;

	/// <summary>
	/// Set by OnStart. When non-null, the quick-buy branches win over mMsg0004 in both the confirm
	/// handler and SendCheckMsg.
	/// </summary>
	ProtoQuickBuy.C0161_QuickBuyConfirmOptionsNotifyMessage mMsg;
	ProtoBase.C0004_ConfirmOptionsNotifyMessage mMsg0004;

	public override void OnStart (object param = null)
	{
		// Both fields are cleared first, so a reopened dialog cannot act on the previous
		// notification.
		mMsg = null;
		mMsg0004 = null;
		// An `as` cast yields null for any other parameter type, which sends control to the
		// generic branch.
		mMsg = param as ProtoQuickBuy.C0161_QuickBuyConfirmOptionsNotifyMessage;
		if (mMsg != null)
		{
			this.mDesContent.text = CommonTools.General_Black + this.mMsg.tips;
			this.mCheckLabel.text = ManualLangCommon.GetString(495);
			// The quick-buy box always starts unticked and uses a localized label. The generic box
			// takes both its label and its initial state from the server message.
			mIsCheck = false;
		}
		else
		{
			mMsg0004 = param as ProtoBase.C0004_ConfirmOptionsNotifyMessage;
			this.mDesContent.text = CommonTools.General_Black + this.mMsg0004.tips;
			this.mCheckLabel.text = mMsg0004.checkBoxTips;
			mIsCheck = mMsg0004.checkBoxSelected;
		}
		// Makes the tick sprite match the initial state.
		NGUITools.SetActive(mCheckSpr.gameObject, mIsCheck);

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
		// Binds widgets by exact GameObject name. "Check" supplies the label from its child named
		// "Label", while lowercase "check" supplies the tick sprite.
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "CancelButton"))
			{
				if (!(name == "ConfirmButton"))
				{
					if (!(name == "Content"))
					{
						if (!(name == "BgMask"))
						{
							if (!(name == "Check"))
							{
								if (name == "check")
								{
									this.mCheckSpr = widget.widgetGo.GetComponent<UISprite>();
								}
							}
							else
							{
								this.mCheckLabel = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
							}
						}
						else
						{
							// Clicking the background mask closes the dialog the same way the
							// cancel button does, without sending a vote.
							UIEventListener.Get(widget.widgetGo).onClick = this.OnClickCancelBtn;
						}
					}
					else
					{
						this.mDesContent = widget.widgetGo.GetComponent<UILabel>();
					}
				}
				else
				{
					UIEventListener.Get(widget.widgetGo).onClick = this.OnClickConfirmBtn;
				}
			}
			else
			{
				UIEventListener.Get(widget.widgetGo).onClick = this.OnClickCancelBtn;
			}
		}
	}

	private void OnClickConfirmBtn(GameObject go)
	{
		// The check-box request goes out before the vote, and both go out before SelfClose.
		this.SendCheckMsg();
		if (mMsg != null)
		{
			ProtoBase.C0005_ConfirmVoteReqMessage confirmVoteReqMessage = new ProtoBase.C0005_ConfirmVoteReqMessage();
			// The vote copies originalCmd and confirm from the notification. The message id passed
			// to GetMessage (5) matches the C0005 class number.
			confirmVoteReqMessage.originalCmd = mMsg.originalCmd;
			confirmVoteReqMessage.select = mMsg.confirm;
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(5);
			notification.SetData(confirmVoteReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
		else if (mMsg0004 != null)
		{
			ProtoBase.C0005_ConfirmVoteReqMessage confirmVoteReqMessage = new ProtoBase.C0005_ConfirmVoteReqMessage();
			confirmVoteReqMessage.originalCmd = mMsg0004.originalCmd;
			confirmVoteReqMessage.select = mMsg0004.confirm;
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(5);
			notification.SetData(confirmVoteReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}

		// Closes even when neither notification was stored.
		this.SelfClose();
	}

	private void OnClickCancelBtn(GameObject go)
	{
		this.SelfClose();
	}

	public void OnClickCheck()
	{
		// Flips the tick state and shows or hides the sprite to match. mCheckSpr must already be
		// bound.
		this.mIsCheck = !this.mIsCheck;
		NGUITools.SetActive(this.mCheckSpr.gameObject, this.mIsCheck);
	}

	private void SendCheckMsg()
	{
		if (!this.mIsCheck)
		{
			return;
		}

		if (mMsg != null)
		{
			// The quick-buy auto-confirm request (id 162) is sent with no fields set.
			ProtoQuickBuy.C0162_QuickBuyAutoConfirmReqMessage quickBuyAutoConfirmReqMessage = new ProtoQuickBuy.C0162_QuickBuyAutoConfirmReqMessage();
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(162);
			notification.SetData(quickBuyAutoConfirmReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
		else if (mMsg0004 != null)
		{
			ProtoBase.C0025_ConfirmOptionCheckBoxReqMessage c0025_ConfirmOptionCheckBoxReqMessage = new ProtoBase.C0025_ConfirmOptionCheckBoxReqMessage();
			// The generic request (id 25) copies the notification's checkBoxContent into its
			// checkBoxContext field.
			c0025_ConfirmOptionCheckBoxReqMessage.checkBoxContext = this.mMsg0004.checkBoxContent;
			Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(25);
			notification.SetData(c0025_ConfirmOptionCheckBoxReqMessage);
			GameServerHelper.GetInstance().SendMessage(notification);
		}

	}
}
