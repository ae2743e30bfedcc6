/*
 * Recording overlay that chat panels open, passing the MessageData for the target channel. While
 * open it pauses the background music and steps four volume bars on a repeating timer. StopRecord,
 * reached through module command 1, resumes the music and hides the panel. OnSendRecordFileId
 * builds the 1801 voice request from a recorded file id and its length and text, sends it, then
 * closes both this panel and the trumpet panel.
 */
using ProtoChat;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ChatSystemVoiceUI : ASteinUIBase
{
	private UISprite mVolume_Level_1;

	private UISprite mVolume_Level_2;

	private UISprite mVolume_Level_3;

	private UISprite mVolume_Level_4;

	private UISprite mPanle;

	private byte[] mRecordByte;

	private int mMaxRecordTime = 20;

	private SteinTimer mVoiceTimer;

	private float mVoiceSec;

	private MessageData mVoiceData;

	private List<UISprite> mVolumeList = new List<UISprite>();

	/// <summary>
	/// Index of the highest bar to light on the next tick; it cycles from 0 to 3.
	/// </summary>
	private int mLength;

	private System.Random rand = new System.Random();

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "RECT1"))
			{
				if (!(name == "RECT2"))
				{
					if (!(name == "RECT3"))
					{
						if (!(name == "RECT4"))
						{
							if (name == "AUDIO_PANEL")
							{
								this.mPanle = (widget as SUISpriteWidget).sprite;
								// The panel is activated at assembly so it shows on first open.
								// OnStart activates it again on later opens, since StopRecord
								// hides it.
								this.mPanle.gameObject.SetActive(true);
							}
						}
						else
						{
							this.mVolume_Level_4 = (widget as SUISpriteWidget).sprite;
						}
					}
					else
					{
						this.mVolume_Level_3 = (widget as SUISpriteWidget).sprite;
					}
				}
				else
				{
					this.mVolume_Level_2 = (widget as SUISpriteWidget).sprite;
				}
			}
			else
			{
				this.mVolume_Level_1 = (widget as SUISpriteWidget).sprite;
			}
		}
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
		this.mRecordByte = null;
		this.mVoiceSec = 0f;
		// Null when the opener passed no MessageData. In that case OnSendRecordFileId returns
		// without sending anything.
		this.mVoiceData = (param as MessageData);
		if (this.mPanle)
		{
			this.mPanle.gameObject.SetActive(true);
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.mVolumeList.Clear();
		this.mVolumeList.Add(this.mVolume_Level_1);
		this.mVolumeList.Add(this.mVolume_Level_2);
		this.mVolumeList.Add(this.mVolume_Level_3);
		this.mVolumeList.Add(this.mVolume_Level_4);
		AudioManager.GetInstance().BgmManager.Pause();
		this.mLength = 0;
		// First tick comes 0.2 s after opening, then one every 0.3 s. The method is invoked by its
		// name string, so renaming VoiceUIVolumeWave would stop the animation.
		base.InvokeRepeating("VoiceUIVolumeWave", 0.2f, 0.3f);
	}

	public override void OnStop(object param = null)
	{
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	protected override void InitUI()
	{
		base.InitUI();
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	private void OnSendRecordFileId(string fileid, float time, string content)
	{
		// An empty file id means there is nothing to send, so the panel closes without a request.
		if (fileid.Equals(string.Empty))
		{
			this.SelfClose(null);
			return;
		}
		if (this.mVoiceData == null)
		{
			return;
		}
		C1801_ChatSendReqMessage c1801_ChatSendReqMessage = new C1801_ChatSendReqMessage();
		c1801_ChatSendReqMessage.channelType = this.mVoiceData.mChannel;
		c1801_ChatSendReqMessage.text = false;
		c1801_ChatSendReqMessage.content = content;
		c1801_ChatSendReqMessage.voiceData = null;
		c1801_ChatSendReqMessage.voiceLength = time;
		c1801_ChatSendReqMessage.voiceId = fileid;
		// Only channel 1 carries a target: the role id of the receiver stored in the MessageData.
		if (c1801_ChatSendReqMessage.channelType == 1)
		{
			c1801_ChatSendReqMessage.targetRoleId = this.mVoiceData.mRecver.roleId;
		}
		Notification data = GameServerHelper.GetInstance().GetMessage(1801);
		data.SetData(c1801_ChatSendReqMessage);
		GameServerHelper.GetInstance().SendMessage(data);
		this.SelfClose(null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 8, null);
	}

	private void SendBuffEvent(byte[] buff)
	{
	}

	private void SendVoiceData(byte[] tVoiceData)
	{
	}

	public void StopRecord()
	{
		AudioManager.GetInstance().BgmManager.UnPause();
		this.mPanle.gameObject.SetActive(false);
	}

	private void VoiceUIVolumeWave()
	{
		int num = this.rand.Next(20, 100);
		this.ShowVolumeBar(num);
	}

	public float Volume
	{
		get
		{
			return 70f;
		}
	}

	private void ShowVolumeBar(float tVolume)
	{
		for (int i = 0; i < 4; i++)
		{
			// Shows bars 0 through mLength and hides the rest, then advances mLength and wraps it
			// from 4 back to 0. Successive ticks therefore show 1, 2, 3, 4, then 1 bar again.
			NGUITools.SetActive(this.mVolumeList[i].gameObject, i <= this.mLength);
		}
		this.mLength++;
		if (this.mLength >= 4)
		{
			this.mLength = 0;
		}
	}
}
