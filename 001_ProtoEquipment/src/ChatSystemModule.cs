/*
 * Chat module that registers its panels under numeric UI ids and routes numbered commands to
 * whichever of those panels is open. ProcessCustomCommand looks up the main and bottom panels
 * once, then passes each operation to the one panel that handles it, and does nothing when that
 * panel is closed. mVoiceData is a pending message that command 23 sends to ChatMessageManager in
 * place of normal routing. GetDefaultChannelBySceneType turns a scene type into a channel number
 * and keeps it in ToChatChannelByVoice.
 */
using ProtoBase;
using ProtoChat;

public class ChatSystemModule : ASteinModuleBase
{
	/// <summary>
	/// Pending message for command 23. While it is set, that command adds it to ChatMessageManager,
	/// clears it and ignores the command's own param.
	/// </summary>
	public C1802_ChatRouteNotifyMessage mVoiceData;

	/// <summary>
	/// Last channel picked by GetDefaultChannelBySceneType. A scene type missing from that switch
	/// leaves it unchanged, and it is 0 before any assignment.
	/// </summary>
	public int ToChatChannelByVoice;

	public override void Startup(object param = null)
	{
		base.Startup(param);
	}

	private void ChatSystemModule_OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
	{
		if (eventType == SceneLoadEventType.LoadComplete)
		{
		}
	}

	/// <summary>
	/// Maps a scene type to channel 3, 4 or 5 and stores the result before returning it. For
	/// example, MainCity sets and returns 4, FactionWar gives 3 and MarryParty gives 5. An unlisted
	/// type returns whatever value the field already held.
	/// </summary>
	private int GetDefaultChannelBySceneType(SceneType tSceneTypetype)
	{
		switch (tSceneTypetype)
		{
		case SceneType.AngleChest:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.ActivityMap:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.ArenaLogic:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.ArenaServer3V3:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.WaterMap:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.ArenaServer1V1:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.BattleLogic:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.SoulGatherMap:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.CampWarWin:
			this.ToChatChannelByVoice = 3;
			break;
		case SceneType.CopyLogic:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.Cultivate:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.DefaultLogic:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.DPS:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.FactionCopyLogic:
			this.ToChatChannelByVoice = 3;
			break;
		case SceneType.FactionLogic:
			this.ToChatChannelByVoice = 3;
			break;
		case SceneType.FactionWar:
			this.ToChatChannelByVoice = 3;
			break;
		case SceneType.FactionWarLogic:
			this.ToChatChannelByVoice = 3;
			break;
		case SceneType.PartnerLongRaid:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.MainCity:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.MarryParty:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.RedHat:
			this.ToChatChannelByVoice = 5;
			break;
		case SceneType.Robbery:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.Siega:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.TowerLogic:
			this.ToChatChannelByVoice = 4;
			break;
		case SceneType.Arena2V2:
			this.ToChatChannelByVoice = 4;
			break;
		}
		return this.ToChatChannelByVoice;
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
		// Each lookup gives null when that UI id is not open, so every case that uses one of these
		// panels checks it first.
		ChatSystemMainUI chatSystemMainUI = base.GetOpennedUi(0) as ChatSystemMainUI;
		ChatSystemBottomUI chatSystemBottomUI = base.GetOpennedUi(1) as ChatSystemBottomUI;
		// The nested switches act as one flat dispatch on operation. Each value reaches at most
		// one case, and values that no case lists do nothing.
		switch (operation)
		{
		case 0:
		{
			// Face insertion prefers the trumpet panel (id 8) over the main panel, so a face
			// picked while the trumpet input is open goes into that input.
			ChatSystemTrumpetUI chatSystemTrumpetUI = base.GetOpennedUi(8) as ChatSystemTrumpetUI;
			if (chatSystemTrumpetUI != null)
			{
				chatSystemTrumpetUI.AddFace(param);
				return;
			}
			if (chatSystemMainUI != null)
			{
				chatSystemMainUI.AddFace(param);
				return;
			}
			break;
		}
		case 1:
		{
			// Stops recording on the voice panel (id 2). ChatSystemTrumpetUI sends this command
			// when the record button is released.
			ChatSystemVoiceUI chatSystemVoiceUI = base.GetOpennedUi(2) as ChatSystemVoiceUI;
			if (chatSystemVoiceUI != null)
			{
				chatSystemVoiceUI.StopRecord();
				return;
			}
			break;
		}
		case 6:
		{
			if (chatSystemBottomUI != null)
			{
				chatSystemBottomUI.Refresh(param);
			}
			break;
		}
		case 7:
		{
			// Opens the broadcast panel (id 3) only when it is not already open. An open broadcast
			// panel is left as it is.
			ChatSystemBroadCastUI chatSystemBroadCastUI = base.GetOpennedUi(3) as ChatSystemBroadCastUI;
			if (chatSystemBroadCastUI == null)
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 3, null);
				return;
			}
			break;
		}
		case 8:
		{
			break;
		}
		default:
		{
			switch (operation)
			{
			case 14:
			{
				if (chatSystemMainUI != null)
				{
					chatSystemMainUI.DelInputContent();
					return;
				}
				break;
			}
			default:
			{
				switch (operation)
				{
				case 22:
				{
					if (chatSystemMainUI != null)
					{
						chatSystemMainUI.RefreshNewMsg(param);
					}
					break;
				}
				default:
				{
					switch (operation)
					{
					case 28:
					{
						// Redraws the main panel's current channel first, then passes param as a
						// string to the bottom panel. If param is not a string, the bottom panel
						// receives null.
						if (chatSystemMainUI != null)
						{
							chatSystemMainUI.RefreshMessages(chatSystemMainUI.mCurChannel);
						}
						if (chatSystemBottomUI != null)
						{
							chatSystemBottomUI.RefreshRemovePlayer(param as string);
							return;
						}
						break;
					}
					default:
					{
						switch (operation)
						{
						case 23:
						{
							// A pending mVoiceData takes priority: it is added with the true flag
							// and then cleared. Otherwise the sent message goes to the trumpet
							// panel if it is open, and to the main panel if not.
							if (this.mVoiceData != null)
							{
								ChatMessageManager.GetInstance().AddMessage(this.mVoiceData, true);
								this.mVoiceData = null;
								return;
							}
							ChatSystemTrumpetUI chatSystemTrumpetUI2 = base.GetOpennedUi(8) as ChatSystemTrumpetUI;
							if (chatSystemTrumpetUI2 != null)
							{
								chatSystemTrumpetUI2.AddMessage(param);
								return;
							}
							if (chatSystemMainUI != null)
							{
								chatSystemMainUI.AddMyselfMessage(param);
								return;
							}
							break;
						}
						case 24:
						{
							if (chatSystemMainUI != null)
							{
								chatSystemMainUI.DownUI();
								return;
							}
							break;
						}
						default:
						{
							switch (operation)
							{
							case 25:
							{
								if (chatSystemBottomUI != null)
								{
									chatSystemBottomUI.RefreshAngleView();
								}
								break;
							}
							case 26:
							{
								break;
							}
							case 27:
							{
								if (chatSystemBottomUI != null)
								{
									// The unboxing cast throws when param is null or is not a
									// bool.
									chatSystemBottomUI.SetAutoFightState((bool)param);
								}
								break;
							}
							default:
							{
								switch (operation)
								{
								case 30:
								{
									if (chatSystemBottomUI != null)
									{
										chatSystemBottomUI.InitAnchor(param);
									}
									break;
								}
								case 31:
								{
									if (chatSystemBottomUI != null)
									{
										chatSystemBottomUI.SetAnchorTitle(param);
										return;
									}
									break;
								}
								case 32:
								{
									if (chatSystemBottomUI != null)
									{
										chatSystemBottomUI.QuitAnchor();
									}
									break;
								}
								case 33:
								{
									if (chatSystemBottomUI != null)
									{
										chatSystemBottomUI.InitTitleName();
										return;
									}
									break;
								}
								default:
								{
									switch (operation)
									{
									case 34:
									{
										if (chatSystemBottomUI != null)
										{
											chatSystemBottomUI.TryMountGuide();
											return;
										}
										break;
									}
									default:
									{
										switch (operation)
										{
										case 35:
										{
											ChatBulletScreenUI chatBulletScreenUI = base.GetOpennedUi(10) as ChatBulletScreenUI;
											if (chatBulletScreenUI != null)
											{
												// A param of any other type reaches the bullet
												// screen as null.
												chatBulletScreenUI.OnBulletMessageNotify(param as C0031_BulletScreenNotifyMessage);
												return;
											}
											break;
										}
										case 36:
										{
											if (chatSystemBottomUI != null)
											{
												chatSystemBottomUI.ActiveAnhorNotify();
											}
											break;
										}
										}
										break;
									}
									}
									break;
								}
								}
								break;
							}
							}
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
			break;
		}
		}
	}

	/// <summary>
	/// These ids are the numbers used with GetOpennedUi, OpenUI, CloseUI and IsOpen: for example 2
	/// is the voice panel, 4 the face panel and 8 the trumpet panel.
	/// </summary>
	protected override void RegistUIs()
	{
		this.RegistUI(new UIRegisttryData(0, "ChatMainUI", typeof(ChatSystemMainUI), false));
		this.RegistUI(new UIRegisttryData(4, "ChatFaceUI", typeof(ChatSystemFaceUI), false));
		this.RegistUI(new UIRegisttryData(2, "ChatVoiceUI", typeof(ChatSystemVoiceUI), false));
		this.RegistUI(new UIRegisttryData(6, "ChatSettingUI", typeof(ChatSettingUI), false));
		this.RegistUI(new UIRegisttryData(3, "TopBroadCastUI", typeof(ChatSystemBroadCastUI), false));
		this.RegistUI(new UIRegisttryData(7, "ChatEveryUIBottom", typeof(ChatEveryUI), false));
		this.RegistUI(new UIRegisttryData(8, "ChatTrumpetUI", typeof(ChatSystemTrumpetUI), false));
		this.RegistUI(new UIRegisttryData(9, "VistiAnchorSelect", typeof(VisitAnchorSelectUI), false));
		this.RegistUI(new UIRegisttryData(10, "ChatBulletScreenUI", typeof(ChatBulletScreenUI), false));
		this.RegistUI(new UIRegisttryData(1, "ChatBottomUI", typeof(ChatSystemBottomUI), false));
	}

	public override string ModuleName
	{
		get
		{
			return "ChatSystem";
		}
	}

	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineChatSystem.MODULE_ID;
		}
	}

	public override bool UnLoadWhenCloseAll
	{
		get
		{
			return false;
		}
	}

	public override bool LoadAssetbundleAll
	{
		get
		{
			return true;
		}
	}
}
