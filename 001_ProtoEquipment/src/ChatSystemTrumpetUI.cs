/*
 * Panel for sending a paid trumpet message on channel 11. During widget assembly it binds the text
 * input, the audio button and a consume display. When it opens, it chooses whether to show an item
 * or a currency as the cost. Send trims the text and posts it as request 1801. While the panel is
 * open, ChatSystemModule routes face insertion (command 0) here. It also routes the echo of the
 * player's own message (command 23) here, which clears the input and closes the panel.
 */
using ProtoChat;
using Albenor.Commons.Network;
using System;
using UnityEngine;

public class ChatSystemTrumpetUI : ASteinUIBase
{
	private UIInput mInput;

	private CommonConsumeHelper mConsume;

	private UIButton mAudioButton;

	private ItemCell mCell;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "Consume"))
			{
				if (!(name == "BTN_AUDIO"))
				{
					if (name == "INPUT_MSG")
					{
						this.mInput = (widget as SUIInputWidget).textInput;
					}
				}
				else
				{
					this.mAudioButton = widget.widgetGo.GetComponent<UIButton>();
					// onPress is used instead of onClick so that pressing the button starts
					// recording and releasing it stops recording.
					UIEventListener.Get(this.mAudioButton.gameObject).onPress += new UIEventListener.BoolDelegate(this.OnClickAudio);
				}
			}
			else
			{
				this.mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
				this.mConsume.Init(false, true);
			}
		}
	}

	public override void OnStart(object param = null)
	{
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
		// The cost comes from the stored 1806 config. The item is shown if the player holds at
		// least its count. Otherwise the currency cost is shown if the player can afford it, and
		// the item is shown again if neither can be paid. Example: the cost is 1 item, the player
		// holds 0 of it and has 500 currency against a price of 200, so the currency is shown.
		C1806_ChatConfigRespMessage mMsg = ChatMessageManager.GetInstance().mMsg1806;
		this.mCell = CommonTools.GetItemCell(mMsg.goods, 1);
		int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(this.mCell.data.goodsId);
		if (num >= this.mCell.count)
		{
			this.mConsume.SetItemCell(this.mCell);
		}
		else
		{
			num = MoneyManager.getInstance().GetMoneyValueByType(mMsg.token.type);
			if (num < mMsg.token.num)
			{
				this.mConsume.SetItemCell(this.mCell);
			}
			else
			{
				this.mConsume.SetTypeValue(mMsg.token.type, mMsg.token.num);
			}
		}
	}

	public override void OnStop(object param = null)
	{
	}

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

	public void OnClickClose()
	{
		this.SelfClose(null);
	}

	public void OnClickSend()
	{
		C1801_ChatSendReqMessage c1801_ChatSendReqMessage = new C1801_ChatSendReqMessage();
		c1801_ChatSendReqMessage.text = true;
		c1801_ChatSendReqMessage.channelType = 11;
		// Input longer than 50 characters is cut to its first 50, trimmed of spaces and given
		// "..." at the end. For example, 60 characters become at most 53.
		if (this.mInput.value.Length > 50)
		{
			c1801_ChatSendReqMessage.content = this.mInput.value.Substring(0, 50).Trim(new char[]
			{
				' '
			}) + "...";
		}
		else
		{
			c1801_ChatSendReqMessage.content = this.mInput.value.Trim(new char[]
			{
				' '
			});
		}
		Notification data = GameServerHelper.GetInstance().GetMessage(1801);
		data.SetData(c1801_ChatSendReqMessage);
		GameServerHelper.GetInstance().SendMessage(data);
		// Closes the face panel (id 4). This panel is not closed here; AddMessage closes it when
		// command 23 arrives.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 4, null);
	}

	public void OnClickFace()
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 4, null);
	}

	public void OnClickAudio(GameObject go, bool isPressed)
	{
		if (isPressed)
		{
			// Press opens the voice panel (id 2) with the channel 11 message data. Release sends
			// module command 1 to stop recording, but only while that panel is still open.
			MessageData messageData = ChatMessageManager.GetInstance().GetMessageData(11);
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 2, messageData);
		}
		else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 2))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, null);
		}
	}

	public void AddFace(object param)
	{
		if (param == null)
		{
			return;
		}
		string text = (string)param;
		// Updates the label's NGUI text state, then appends the face code to the input.
		this.mInput.label.UpdateNGUIText();
		this.mInput.value += text;
	}

	public void ClearInput()
	{
		this.mInput.value = string.Empty;
	}

	public void AddMessage(object param)
	{
		if (param == null)
		{
			return;
		}
		this.ClearInput();
		this.SelfClose(null);
	}
}
