/*
 * Receives map and scene notifications from the game server and turns them into client actions:
 * moving and resetting the role, opening and closing UI modules, preloading resources and changing
 * scenes. Startup attaches OnMessageReceived to the server connector, which negates each command
 * id and hands the typed payload to one handler. A scene switch follows a fixed chain: a 205
 * notification tears down role and UI state and starts ChangeScene, LoadComplete sends a 203
 * request, and the 203 response places the role, queues nearby sprites and NPCs, switches the game
 * state to IN_COMBAT and sends 216. The singleton instance and the static 203 retry counter are
 * the only state kept here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoChat;
using ProtoCommon;
using ProtoLogin;
using ProtoMap;
using ProtoRole;
using ProtoSkill;
using Albenor.Commons.Network;

/// <summary>
/// Reached only through GetInstance, so every subscriber and caller works with one shared object.
/// </summary>
public sealed class GameMainSceneManager
{
	/// <summary>
	/// A private constructor keeps callers from creating a second manager beside the singleton.
	/// </summary>
	private GameMainSceneManager()
	{
	}

	/// <summary>
	/// Creates the instance on the first call and returns that same object on every later call.
	/// </summary>
	public static GameMainSceneManager GetInstance()
	{
		if (GameMainSceneManager.mInstance == null)
		{
			GameMainSceneManager.mInstance = new GameMainSceneManager();
		}
		return GameMainSceneManager.mInstance;
	}

	/// <summary>
	/// Each call adds one more subscription, so each Startup needs a matching Terminate or
	/// notifications are handled once per subscription.
	/// </summary>
	public void Startup()
	{
		GameServerHelper.GetInstance().Connector.MessageReceived += new MessageHandler(this.OnMessageReceived);
	}

	/// <summary>
	/// A freshly built delegate can be removed here because delegates compare equal when they share
	/// a target and a method.
	/// </summary>
	public void Terminate()
	{
		GameServerHelper.GetInstance().Connector.MessageReceived -= new MessageHandler(this.OnMessageReceived);
	}

	/// <summary>
	/// Handles a subset of incoming notifications and leaves every other id unmarked. Exceptions
	/// from any handler are caught here and logged with the command id, so they do not leave this
	/// event handler.
	/// </summary>
	public void OnMessageReceived(IConnector connector, Notification notification)
	{
		try
		{
			// Left true only when a case below matches, so the notification is marked used only
			// for ids this class handles.
			bool flag = true;
			int commandId = notification.CommandId;
			// Notifications arrive with negative command ids. For example, CommandId -205 is
			// negated to 205 and goes to ProcessSceneSwitchMessage.
			switch (-commandId)
			{
			case 108:
			{
				ProcessForceExitBattle(notification.GetData<C0108_ForcedExitMessage>());
				break;
			}
			case 109:
			{
				ProcessLoginShapeCach(notification.GetData<C0109_ShapeCacheNotifyMessage>());
				break;
			}
			case 203:
			{
				ProcessSceneEnterNotifyRespMain(notification.GetData<C0203_MapEnterNoticeRespMessage>());
				break;
			}
			case 205:
			{
				ProcessSceneSwitchMessage(notification.GetData<C0205_MapSwitchNotifyMessage>());
				break;
			}
			case 207:
			{
				ProcessMapTransPointInfo(notification.GetData<C0207_MapJumpPointDataNotifyMessage>());
				break;
			}
			case 208:
			{
				ProcessSmallMapMonsterInfo(notification.GetData<C0208_MapInfoRespMessage>());
				break;
			}
			case 210:
			{
				ProcessSceneEnterEffResp(notification.GetData<C0210_MapEffectNotifyMessage>());
				break;
			}
			case 214:
			{
				ProcessMapPointerForDir(notification.GetData<C0214_PathToPointGuideNotifyMessage>());
				break;
			}
			case 215:
			{
				ProcessFindPath(notification.GetData<C0215_PathToPointSearchNotifyMessage>());
				break;
			}
			case 220:
			{
				// Type 1 shows the map button UI with this payload. It is closed first when
				// already open, so OpenUI runs again with the new data. Any other type only closes
				// it.
				C0220_MapUiDataNotifyMessage data = notification.GetData<C0220_MapUiDataNotifyMessage>();
				if (data.type == 1)
				{
					if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_BTN_UI))
					{
						SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_BTN_UI, null);
					}
					SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_BTN_UI, data);
				}
				else
				{
					SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_BTN_UI, null);
				}
				break;
			}
			case 222:
			{
				// The voice id goes straight to the combat sound player, with no handler of its
				// own.
				AudioManager.GetInstance().PlayCombatSound(notification.GetData<C0222_MapPlayVoiceNotifyMessage>().voiceId, null);
				break;
			}
			case 225:
			{
				ProcessWorldMapTrans(notification.GetData<C0225_MapTransferRespMessage>());
				break;
			}
			case 226:
			{
				ProcessMapNearPlayerInfo(notification.GetData<C0226_MapNearPlayerRespMessage>());
				break;
			}
			case 227:
			{
				ProcessBossShout(notification.GetData<C0227_MonsterTalkUINotifyMessage>());
				break;
			}
			case 228:
			{
				ProcessAddDynamicBlockMessage(notification.GetData<C0228_DynamicBlockNotifyMessage>());
				break;
			}
			case 229:
			{
				ProcessRemoveDynamicBlockMessage(notification.GetData<C0229_DynamicBlockDelNotifyMessage>());
				break;
			}
			case 230:
			{
				ProcessRoleDanceMessage(notification.GetData<C0230_MapRoleDanceNotifyMessage>());
				break;
			}
			case 231:
			{
				ProcessBossOwnerChange(notification.GetData<C0231_NpcOwnerChangedNotifyMessage>());
				break;
			}
			case 232:
			{
				ProcessPlayHint(notification.GetData<C0232_MonsterWarnNotifyMessage>());
				break;
			}
			case 235:
			{
				ProcessSceneMapJumpPointMessage(notification.GetData<C0235_MapJumpPointNotifyMessage>());
				break;
			}
			case 237:
			{
				ProcessSceneMapJumpPointDelMessage(notification.GetData<C0237_MapJumpPointDelNotifyMessage>());
				break;
			}
			case 270:
			{
				ProcessSmallMapMonster(notification.GetData<C0270_MapEventNotifyMessage>());
				break;
			}
			case 271:
			{
				ProcessMapWeather(notification.GetData<C0271_MapWeatherNotifyMessage>());
				break;
			}
			case 307:
			{
				// Drop messages are forwarded to the loot manager, which owns the dropped-item
				// state.
				XBSceneLootManager.GetInstance().ProcessDropMessage(notification.GetData<C0307_DropGoodsRespMessage>());
				break;
			}
			case 310:
			{
				ProcessChangeLine(notification.GetData<C0310_ChangeMapLineRespMessage>());
				break;
			}
			case 316:
			{
				// The double-experience data is passed to the role-head module through CallModule,
				// with no handler in this class.
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 62, notification.GetData<C0316_MapDoubleExpInfoNotifyMessage>());
				break;
			}
			case 660:
			{
				ProcessAnimPlay(notification.GetData<C0660_AnimationNotifyMessage>());
				break;
			}
			// Unknown ids leave flag false, so the notification stays unmarked.
			default:
				flag = false;
				break;
			}
			if (flag)
			{
				notification.MarkUsed();
			}
		}
		catch (Exception arg)
		{
			// Uses 0 for the id when the notification is null, so logging cannot fail on a null
			// notification.
			UnityEngine.Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", new object[]
			{
				(notification != null) ? notification.CommandId : 0,
				arg
			});
		}
	}

	/// <summary>
	/// Removes every other character except the own role, empties the spawn waiting list, halts
	/// movement and targeting, then asks for map entry again with a 203 request. Auto-fight and
	/// both follow modes are switched off last. The response goes through the same path as after a
	/// scene load.
	/// </summary>
	public void ResetScene()
	{
		SteinCharacterManager.GetInstance().ChangeLineRemoveAll(RoleCharacter.GetInstance().CharacterModel.RoleId);
		XBCharacterManager.GetInstance().ClearWaitingList();
		RoleCharacter.GetInstance().StopMove();
		RoleCharacter.GetInstance().SetTarget(null);
		SendSceneEnterNotifyMessage();
		AutoFightManager.GetInst().SetAutoFightState(false, false);
		AutoFollowManager.GetInst().StopAutoFollowState();
		AutoFollowNpcManager.GetInst().StopFollow();
	}

	/// <summary>
	/// Reports an animation event point to the server as a one-way 661 message. Unlike the 203
	/// request, no response is awaited.
	/// </summary>
	public void SendAnimEvent(int cinemaid, int eventid)
	{
		C0661_AnimationEventPointReqMessage c0661_AnimationEventPointReqMessage = new C0661_AnimationEventPointReqMessage();
		c0661_AnimationEventPointReqMessage.animationId= cinemaid;
		c0661_AnimationEventPointReqMessage.eventPoint= eventid;
		Notification message = GameServerHelper.GetInstance().GetMessage(661);
		message.SetData(c0661_AnimationEventPointReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// The server's animation id and event point are passed unchanged to the cinema player.
	/// </summary>
	private void ProcessAnimPlay(C0660_AnimationNotifyMessage notify)
	{
		CinemaManager.instance.Execute(notify.animationId, notify.eventPoint);
	}

	/// <summary>
	/// Preloads role resources named in the login shape cache, but does nothing when PhoneConfig is
	/// 0. For each shape it loads the animator controller for bipId and for each item id. Ids of 0
	/// or below and null items are skipped. Particle effects are then loaded in one batch call.
	/// </summary>
	private void ProcessLoginShapeCach(C0109_ShapeCacheNotifyMessage pMsg)
	{
		if (SettingsData.GetInstance().PhoneConfig == 0)
		{
			return;
		}
		// The explicit enumerator walks the shape list just as a foreach would and is disposed
		// when the using block ends.
		using (List<ShapeItem>.Enumerator enumerator = pMsg.shapeList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				ShapeItem item = enumerator.Current;

				if (item.bipId > 0)
				{
					RoleCharacter.GetInstance().LoadRoleRes(SteinResType.ANIMATOR_CONTROLLER, item.bipId.ToString());
				}
                for (int i = 0; i < item.items.Count; i++)
                {
                    if (item.items[i] != null && item.items[i].id > 0)
                    {
                        RoleCharacter.GetInstance().LoadRoleRes(SteinResType.ANIMATOR_CONTROLLER, item.items[i].id.ToString());
                    }
                }
			}
		}
		// Example: effectList {12, 40} gives a single LoadRoleRes(PARTICLE, ["12", "40"]) call. An
		// empty list makes no particle call at all.
		List<string> list = new List<string>();
		foreach (int num in pMsg.effectList)
		{
			list.Add(num.ToString());
		}
		if (list.Count > 0)
		{
			RoleCharacter.GetInstance().LoadRoleRes(SteinResType.PARTICLE, list.ToArray());
		}
	}

	/// <summary>
	/// The server forced the role out. Movement and auto-fight stop, the connection is closed and
	/// the reconnect-dialog flag is set. An alert then shows the server's info text, and its single
	/// button runs OnExitBattle. The 10f value is passed through to the alert button unchanged.
	/// </summary>
	private void ProcessForceExitBattle(C0108_ForcedExitMessage pMsg)
	{
		RoleCharacter.GetInstance().StopPathMove();
		AutoFightManager.GetInst().SetAutoFightState(false, false);
		GameServerHelper.GetInstance().Disconect();
		AlertManager.GetInstance().ShowReconnectDialog = true;
		AlertHelper.InitAlert(null);
		AlertHelper.SetAlertTitle(ManualLangCommon.GetString(326, false));
		AlertHelper.SetAlertContent(pMsg.info);
		AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(324, false), new AlertDelegate(this.OnExitBattle), 10f);
		AlertHelper.ShowAlert();
	}

	/// <summary>
	/// Returns the client to the main state: it resets the join state, disconnects and changes
	/// state to BACK_TO_MAIN. The catch in ProcessSceneEnterNotifyRespMain runs these same three
	/// steps.
	/// </summary>
	public void OnExitBattle(object data = null)
	{
		GameMainRoleEnterManager.GetInstance().ResetJoinState();
		GameServerHelper.GetInstance().Disconect();
		SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
	}

	/// <summary>
	/// Builds a new ClientSceneData from a map config item. Numeric ids become strings, and two
	/// forbid flags are inverted (forbidBag true gives canUseBag false). skipFlag counts as true
	/// when above 0, so 0 gives false and 2 gives true. mapWeather starts null, so weather comes
	/// only from 271 notifications.
	/// </summary>
	public ClientSceneData GetSceneData(MapBaseItem mapItem)
	{
		ClientSceneData clientSceneData = new ClientSceneData();
		clientSceneData.sceneBgm = mapItem.mapMusicId;
		clientSceneData.sceneId = mapItem.mapId.ToString();
		clientSceneData.sceneName = mapItem.mapName;
		clientSceneData.sceneRes = mapItem.mapResId.ToString();
		clientSceneData.sceneRes = mapItem.mapResId.ToString();
		// mapType is cast straight to SceneType, so the numbers in the map config must match the
		// enum values.
		clientSceneData.sceneType = (SceneType)mapItem.mapType;
		clientSceneData.scriptId = mapItem.movieId;
		clientSceneData.skip = (mapItem.skipFlag > 0);
		clientSceneData.pkType = mapItem.pkType;
		clientSceneData.isCanGlide = mapItem.canGlide;
		clientSceneData.isShowExit = mapItem.showExit;
		clientSceneData.canShowTeam = mapItem.showTeam;
		clientSceneData.canShowQuest = mapItem.showQuest;
		clientSceneData.canShowChat = mapItem.showChat;
		clientSceneData.canShowMenu = mapItem.showMenu;
		clientSceneData.canShowMainMenu = mapItem.showMainMenu;
		clientSceneData.canShowSmallMap = mapItem.showSmallMap;
		clientSceneData.notShowMate = mapItem.notShowMate;
		clientSceneData.nowShowGuild = mapItem.nowShowGuild;
		clientSceneData.canSmallMapClick = mapItem.canSmallMapClick;
		clientSceneData.canMount = mapItem.canMount;
		clientSceneData.canSwim = mapItem.canSwim;
		clientSceneData.canUseBag = !mapItem.forbidBag;
		clientSceneData.canAutoFight = !mapItem.forbidAutoBattle;
		clientSceneData.canMount = mapItem.canMount;
		clientSceneData.canSoul = mapItem.canSoul;
		clientSceneData.canAnqi = mapItem.canAnQi;
		clientSceneData.SoulNoCG = mapItem.notPlaySoul;
		clientSceneData.teamVoiceType = mapItem.teamVoice;
		clientSceneData.lightMap = mapItem.lightMap;
		clientSceneData.lightAmbient = mapItem.lightAmbient;
		clientSceneData.lightDir = mapItem.lightDir;
		clientSceneData.lightFog = mapItem.lightFog;
		clientSceneData.canFilter = mapItem.canFilter;
		clientSceneData.autoBattleWhenJoin = mapItem.autoBattleWhenJoin;
		clientSceneData.canFellow = mapItem.canPartner;
		clientSceneData.canBaby = mapItem.canChild;
		clientSceneData.sceneFrameRate = mapItem.frames;
		clientSceneData.gsdkLog = mapItem.gesdkLog;
		clientSceneData.mapWeather = null;
		clientSceneData.notShowGamePlay = mapItem.notShowGamePlay;
		clientSceneData.notShowShadow = mapItem.notShowShadow;
		clientSceneData.NoSelectFriend = mapItem.forbidFriendTarget;
		clientSceneData.notUseGiftGoods = mapItem.notUseGiftActionGoods;
		clientSceneData.canImmortal = mapItem.canImmortal;
		// The object is newly created here, so the list is normally null and gets created. Clear
		// keeps the copy free of earlier entries if the constructor already filled it.
		if (clientSceneData.specialFunctionList == null)
		{
			clientSceneData.specialFunctionList = new List<int>();
		}
		clientSceneData.specialFunctionList.Clear();
		// Copies menu ids element by element, so later changes to mapItem.menuIdList do not reach
		// the scene data.
		for (int i = 0; i < mapItem.menuIdList.Count; i++)
		{
			clientSceneData.specialFunctionList.Add(mapItem.menuIdList[i]);
		}
		return clientSceneData;
	}

	/// <summary>
	/// Loads a scene by id directly, without the teardown and the 203 handshake that a 205 switch
	/// performs.
	/// </summary>
	public void EnterScene(string sceneId)
	{
		SteinSceneManager.GetInstance().LoadScene(sceneId);
	}

	/// <summary>
	/// Asks the server for map entry with a 203 request and waits for the response in a callback. A
	/// success goes to ProcessSceneEnterNotifyRespMain. A failure sends the request again,
	/// reconnecting first if the connection has dropped, until send203Tick exceeds 2.
	/// </summary>
	public void SendSceneEnterNotifyMessage()
	{
		C0203_MapEnterNoticeReqMessage c0203_MapEnterNoticeReqMessage = new C0203_MapEnterNoticeReqMessage();
		Request request = GameServerHelper.GetInstance().GetRequest(203);
		request.SetData(c0203_MapEnterNoticeReqMessage);
		IConnector connector = GameServerHelper.GetInstance().Connector;
		Request request2 = request;
		// Runs when the request completes or fails. Because it calls this method again, a retry is
		// a new request with its own callback.
		connector.Request(request2).Callbackable().OnCallback(delegate(Albenor.Commons.Asynchronous.IAsyncResult<Response> ar)
		{
			if (ar.Exception != null)
			{
				UnityEngine.Debug.LogErrorFormat("203发送异常：{0}", new object[]
				{
					ar.Exception
				});
				// Trace from a first send with the counter at 0: failures raise it to 1, 2 and 3,
				// each followed by a resend. The fourth failure finds 3 > 2, resets the counter
				// and exits through the network-exception path, so four sends are made in all.
				if (GameMainSceneManager.send203Tick > 2)
				{
					GameMainSceneManager.send203Tick = 0;
					GameMainRoleEnterManager.GetInstance().OnNetworkExceptionExitBattle(null);
					return;
				}
				// Reconnect is started only when the helper reports no connection. The resend
				// follows right after in either case.
				if (!GameServerHelper.GetInstance().Connected)
				{
					GameServerHelper.GetInstance().Connector.Reconnect(1);
				}
				this.SendSceneEnterNotifyMessage();
				GameMainSceneManager.send203Tick++;
				return;
			}
			else
			{
				// Any success clears the counter, so the retry limit applies only to consecutive
				// failures.
				GameMainSceneManager.send203Tick = 0;
				C0203_MapEnterNoticeRespMessage data = ar.Result.GetData<C0203_MapEnterNoticeRespMessage>();
				this.ProcessSceneEnterNotifyRespMain(data);
			}
		});
	}

	/// <summary>
	/// Applies the 203 response and then tells the server entry succeeded with 216. In the
	/// StartGameInst scene a start video plays first, and the same apply-and-send steps run in the
	/// video's completion callback. Emulator type 1 or Android API level below 21 skips the video.
	/// Any exception thrown before this method returns goes to the catch, which sends the player
	/// back to main.
	/// </summary>
	private void ProcessSceneEnterNotifyRespMain(C0203_MapEnterNoticeRespMessage notifyResp)
	{
		try
		{
			if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
			{
				int num = SDKConnecterRoot.CallGetEmulatorType();
				UnityEngine.Debug.LogWarning("emulatorType: " + num);
				// The value 100 is replaced by the queried level before it is ever read.
				int androidLevel = 100;
				androidLevel = Albenor.AndroidVersionUtil.GetAndroidLevel();
				if (num == 1 || androidLevel < 21)
				{
					this.ProcessSceneEnterNotifyResp(notifyResp);
					C0216_MapEnterSuccessReqMessage c0216_MapEnterSuccessReqMessage = new C0216_MapEnterSuccessReqMessage();
					Notification message = GameServerHelper.GetInstance().GetMessage(216);
					message.SetData(c0216_MapEnterSuccessReqMessage);
					GameServerHelper.GetInstance().SendMessage(message);
				}
				else
				{
					VideoManager.instance.PlayVideo(UnityEngine.Application.streamingAssetsPath + "/Video/start.mp4", delegate()
					{
						this.ProcessSceneEnterNotifyResp(notifyResp);
						C0216_MapEnterSuccessReqMessage c0216_MapEnterSuccessReqMessage2 = new C0216_MapEnterSuccessReqMessage();
						Notification message2 = GameServerHelper.GetInstance().GetMessage(216);
						message2.SetData(c0216_MapEnterSuccessReqMessage2);
						GameServerHelper.GetInstance().SendMessage(message2);
					});
				}
			}
			else
			{
				this.ProcessSceneEnterNotifyResp(notifyResp);
				C0216_MapEnterSuccessReqMessage c0216_MapEnterSuccessReqMessage2 = new C0216_MapEnterSuccessReqMessage();
				Notification message2 = GameServerHelper.GetInstance().GetMessage(216);
				message2.SetData(c0216_MapEnterSuccessReqMessage2);
				GameServerHelper.GetInstance().SendMessage(message2);
			}
			// When the current scene data sets a team voice type, a 1810 chat-room request is sent
			// with that type as the room type.
			if (SteinSceneManager.GetInstance().CurSceneData.teamVoiceType > 0)
			{
				C1810_ChatRoomEnterReqMessage c1810_ChatRoomEnterReqMessage = new C1810_ChatRoomEnterReqMessage();
				c1810_ChatRoomEnterReqMessage.roomType = SteinSceneManager.GetInstance().CurSceneData.teamVoiceType;
				Notification message3 = GameServerHelper.GetInstance().GetMessage(1810);
				message3.SetData(c1810_ChatRoomEnterReqMessage);
				GameServerHelper.GetInstance().SendMessage(message3);
			}
		}
		catch (Exception ex)
		{
			// The catch also receives the exception that ProcessSceneEnterNotifyResp throws when
			// the server refuses entry. The join state is reset, the connection closed and the
			// game returned to the main state.
			UnityEngine.Debug.LogError(ex.ToString());
			GameMainRoleEnterManager.GetInstance().ResetJoinState();
			GameServerHelper.GetInstance().Disconect();
			SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
		}
	}

	/// <summary>
	/// Applies a 203 response. Status 1 places the role and rebuilds the scene around it. Any other
	/// status logs, shows the server text and throws, so the caller's catch performs the exit. The
	/// revive list is cleared first, so old entries are gone on both paths.
	/// </summary>
	private void ProcessSceneEnterNotifyResp(C0203_MapEnterNoticeRespMessage notifyResp)
	{
		ReLiveData.GetInstance().itemList.Clear();
		if (notifyResp.status == 1)
		{
			// The "start" SDK event matches the "end" event sent in ProcessSceneSwitchMessage for
			// maps whose gsdkLog is set.
			if (SteinSceneManager.GetInstance().CurSceneData.gsdkLog)
			{
				string[] array2 = new string[]
				{
						"4",
						"start"
				};
				SDKConnecterRoot.CallSDKEvent(array2);
			}
			// Sent only while the state machine is not yet in IN_COMBAT, which this method
			// switches to further down.
			if (!SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
			{
				string[] array3 = new string[]
				{
						"10",
						"30",
						string.Empty
				};
				SDKConnecterRoot.CallSDKEvent(array3);
			}
			if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
			{
				SteinSceneCamManager.GetInstance().RoleCamera.SetCameraLockType(0);
			}
			GameMainManager.GetInstance().ResetBattleState(0);
			// PartnerLongRaid always puts the role at (500, 500) and ignores the server
			// coordinates. Every other scene uses mapX and mapZ from the response.
			if (SteinSceneManager.GetInstance().sceneType == SceneType.PartnerLongRaid)
			{
				RoleCharacter.GetInstance().SetPos(500f, 500f);
			}
			else
			{
				RoleCharacter.GetInstance().SetPos(notifyResp.mapX, notifyResp.mapZ);
			}
			RoleCharacter.GetInstance().ReCheckWater();
			// After placement and the water check, a height of exactly 0 sends an empty 209
			// request to the server.
			if (RoleCharacter.GetInstance().GetTransform.position.y == 0f)
			{
				C0209_MapStuckResetReqMessage c0209_MapStuckResetReqMessage = new C0209_MapStuckResetReqMessage();
				Notification message = GameServerHelper.GetInstance().GetMessage(209);
				message.SetData(c0209_MapStuckResetReqMessage);
				GameServerHelper.GetInstance().SendMessage(message);
			}
			RoleCharacter.GetInstance().SetDir(notifyResp.mapDir);
			RoleCharacter.GetInstance().AnimEndMove();
			RoleCharacter.GetInstance().RolePlayer.PkType = notifyResp.rolePKType;
			RoleCharacter.GetInstance().ActorModel.characterData.hudNameColorType = notifyResp.roleNameColor;
			// Companion actors are keyed "{roleId}_{id}", so role 1001 with fellow 7 is looked up
			// as "1001_7". Only missing fellows are added again, so existing actors are not
			// duplicated.
			foreach (int num in RoleCharacter.GetInstance().PlayerModel.FellowIDList.Keys)
			{
				if (XBCharacterManager.GetInstance().GetValidActor(XBActorType.Fellow, string.Format("{0}_{1}", RoleCharacter.GetInstance().PlayerModel.RoleId, num)) == null)
				{
					RoleCharacter.GetInstance().AddFellow(num, RoleCharacter.GetInstance().PlayerModel.FellowIDList[num]);
				}
			}
			// Pets use the same key scheme. Each pet instance id must have a matching entry in
			// PetsManager's immortal list, since its fields are copied without a null check. An
			// exception here is handled by the caller's catch.
			foreach (string partnerId in RoleCharacter.GetInstance().PlayerModel.PetsIDList.Keys)
			{
				if (XBCharacterManager.GetInstance().GetValidActor(XBActorType.Pets, string.Format("{0}_{1}", RoleCharacter.GetInstance().PlayerModel.RoleId, partnerId)) == null)
				{
					ProtoImmortal.ImmortalDataItem immortalDataItem = new ProtoImmortal.ImmortalDataItem();
					ProtoImmortal.ImmortalItem immortalItem = PetsManager.GetInst().MImmortaleList.Find((ProtoImmortal.ImmortalItem o) => o.instanceId == partnerId);
					immortalDataItem.id = immortalItem.id;
					immortalDataItem.level = immortalItem.upgradeItem.upgradeLevel;
					immortalDataItem.name = immortalItem.name;
					immortalDataItem.specialType = immortalItem.specialType;
					immortalDataItem.instanceId = immortalItem.instanceId;
					RoleCharacter.GetInstance().AddPets(immortalDataItem);
				}
			}
			// Revive options are copied only when canRevive is true and the list is present.
			// Otherwise itemList stays empty from the Clear above.
			ReLiveData.GetInstance().canRelive = notifyResp.canRevive;
			if (notifyResp.canRevive && notifyResp.reviveItem != null)
			{
				for (int i = 0; i < notifyResp.reviveItem.Count; i++)
				{
					ReviveItem reviveItem = notifyResp.reviveItem[i];
					ReliveItemData item = new ReliveItemData
					{
						type = (ReliveType)reviveItem.type,
						name = reviveItem.name,
						tokenItem = reviveItem.tokenItem,
						time = reviveItem.reviveTime
					};
					ReLiveData.GetInstance().itemList.Add(item);
				}
			}
			SteinSceneManager.GetInstance().CurSceneData.sceneName = notifyResp.mapName;
			SteinSceneManager.GetInstance().CurSceneData.canMedicine = notifyResp.canMedicine;
			RoleCharacter.GetInstance().ActorModel.SetHp(notifyResp.curHp);
			RoleCharacter.GetInstance().ActorModel.SetMp(notifyResp.curMp);
			// A role entering with 0 HP has the resurrection UI closed and then the die step
			// applied, after HP and MP were set from the response.
			if (notifyResp.curHp == 0)
			{
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineResurrection.MODULE_ID, 0, null);
				RoleCharacter.GetInstance().Die();
			}
			// The story UI opens only when the map has a script and the cinema is not
			// force-skipped. The script itself still runs further down whenever scriptId is above
			// 0.
			if (SteinSceneManager.GetInstance().CurSceneData.scriptId > 0 && !CinemaManager.instance.ForceSkip)
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineStory.MODULE_ID, 0, null);
			}
			// The camera is set up only while the loading UI is open or in StartGameInst. A fast
			// switch in ProcessSceneSwitchMessage does not open the loading UI, so it keeps the
			// current camera.
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN) || SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
			{
				if (SteinSceneManager.GetInstance().sceneType == SceneType.PartnerLongRaid)
				{
					SteinSceneCamManager.GetInstance().DisableMaineCamera();
					SteinSceneCamManager.GetInstance().SetSpecCameraTransform(new UnityEngine.Vector3(49.044f, 41.291f, 59.471f), new UnityEngine.Vector3(37.334f, 179.4492f, 0f));
				}
				else
				{
					SteinSceneCamManager.GetInstance().SetMainCamParam(default(SteinTweenParamType), RoleCharacter.GetInstance().CharacterView.transform);
					SteinSceneCamManager.GetInstance().InitMainCamera(RoleCharacter.GetInstance().CharacterView.transform);
				}
			}
			// When the role has this state and a look target exists, the camera's x is set
			// opposite the target's yaw. For example, a yaw of 30 gives 210.
			if (RoleCharacter.GetInstance().HaveState(266240) && SteinSceneCamManager.GetInstance().RoleCamera != null && SteinSceneCamManager.GetInstance().RoleCamera.lookTarget != null)
			{
				SteinSceneCamManager.GetInstance().RoleCamera.x = SteinSceneCamManager.GetInstance().RoleCamera.lookTarget.rotation.eulerAngles.y + 180f;
			}
			if (SteinSceneManager.GetInstance().CurSceneData.scriptId > 0)
			{
				CinemaManager.instance.Execute(SteinSceneManager.GetInstance().CurSceneData.scriptId, 2);
			}
			// Other players are queued for spawning and the own role is skipped by comparing role
			// ids as strings. The queue is sorted once after all entries are added, and NPCs below
			// follow the same steps.
			foreach (SpriteViewDataItem spriteViewDataItem in notifyResp.spriteList)
			{
				if (!spriteViewDataItem.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
				{
					XBCharacterManager.GetInstance().AddSpriteToWaiting(spriteViewDataItem);
				}
			}
			XBCharacterManager.GetInstance().SortSpriteToWaitingList();
			foreach (NpcSpriteViewDataItem npcSpriteViewDataItem in notifyResp.npcList)
			{
				if (!npcSpriteViewDataItem.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
				{
					XBCharacterManager.GetInstance().AddNpcToWaiting(npcSpriteViewDataItem);
				}
			}
			XBCharacterManager.GetInstance().SortNpcToWaitingList();
			// The game state enters IN_COMBAT before the loading UI closes.
			SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.IN_COMBAT, null);
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN, null);
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 1))
			{
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 1, null);
			}
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 5))
			{
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 5, null);
			}
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 3, null);
			// Transfer-point areas are rebuilt for the new scene before the map organs and map
			// buff effects are created.
			AddCurSceneTransPoint();
			XBCharacterManager.GetInstance().RefreshSceneOrgan(notifyResp.organList);
			for (int i = 0; i < notifyResp.mapBuffItemList.Count; i++)
			{
				MapBuffManager.GetInstance().CreateMapBufFx(notifyResp.mapBuffItemList[i]);
			}
			if (RoleCharacter.GetInstance().IsCrossMap)
			{
				RoleCharacter.GetInstance().ContinueCrossMapGoToPos();
			}
			RoleCharacter.GetInstance().RolePlayer.questManager.ProcessEnterSceneQuest();
			WorshipManager.GetInstance().AutoWorship();
			// A null search point makes ProcessAutoGoToPos close the guide through module op 61
			// instead of starting navigation.
			this.ProcessAutoGoToPos(notifyResp.searchPoint);
		}
		else
		{
			// Only one of these two logs applies. AlertHelper.Text still receives info as it is,
			// even when it is empty.
			if (string.IsNullOrEmpty(notifyResp.info))
			{
				UnityEngine.Debug.LogError("服务器不让进图203返回0...");
			}
			if (!string.IsNullOrEmpty(notifyResp.info))
			{
				UnityEngine.Debug.LogError("Unknown Error" + notifyResp.info);
			}
			AlertHelper.Text(notifyResp.info, 3f);
			throw new Exception();
		}
		// Runs only on success, because the failure branch throws before reaching this point.
		ASteinUIBase opennedUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN);
		if (opennedUi != null)
		{
			(opennedUi as RoleHeadUI).UpdateWeddingButtons();
		}
	}

	/// <summary>
	/// A guide that arrives while the pointer UI is already open is dropped, not applied to the
	/// open UI.
	/// </summary>
	private void ProcessMapPointerForDir(C0214_PathToPointGuideNotifyMessage msg)
	{
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_POINTER_DIR))
		{
			return;
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_POINTER_DIR, msg.pointItem);
	}

	private void ProcessFindPath(C0215_PathToPointSearchNotifyMessage msg)
	{
		this.ProcessAutoGoToPos(msg.pointItem);
	}

	/// <summary>
	/// Starts automatic navigation toward a server-given point. The point's x and y become the
	/// destination's x and z, with height 0. A positive quest id starts at once with the
	/// destination as given. Otherwise `which` picks the navigation flag, and some cases move the
	/// destination or trigger UI. All paths except the early returns end in DelayAutoGotoPos.
	/// </summary>
	private void ProcessAutoGoToPos(PathSearchPointItem pointItem)
	{
		if (pointItem == null)
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 61, EnumFjdxStage.Close);
			return;
		}
		NavSession navSession = new NavSession();
		navSession.dest = new UnityEngine.Vector3(pointItem.point.x, 0f, pointItem.point.y);
		navSession.mapid = pointItem.point.mapId;
		navSession.npcid = pointItem.point.npcId;
		navSession.shortCut = pointItem.point.shortcut;
		navSession.taskId = pointItem.point.questId;

		// A quest id takes precedence, so `which` is not read and no flag is assigned for quest
		// navigation.
		if (pointItem.point.questId > 0)
		{
			RoleCharacter.GetInstance().DelayAutoGotoPos(navSession);
			return;
		}
		switch (pointItem.which)
		{
		case 4:
			navSession.flag = NavSession.NavFlag.None;
			break;
		case 8:
			navSession.flag = NavSession.NavFlag.Npc;
			break;
		case 13:
			// The treasure case still navigates. If the treasure UI is open it calls op 26 with 1
			// when the target map is the current scene and 4 otherwise. If the UI is closed it
			// calls op 24.
			navSession.flag = NavSession.NavFlag.Treasure;
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI))
			{
				if (navSession.mapid == SteinSceneManager.GetInstance().CurSceneId)
				{
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 26, 1);
				}
				else
				{
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 26, 4);
				}
			}
			else
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 24, null);
			}
			break;
		case 15:
			navSession.flag = NavSession.NavFlag.LifeSkillGather;
			break;
		case 20:
			navSession.flag = NavSession.NavFlag.Fjdx;
			break;
		case 24:
		{
			// The destination becomes the NPC's position from client-side NPC data, with the task
			// cleared and shortcut forced to 1. If that NPC is not in the map data, an alert is
			// shown and navigation does not start.
			NpcSpriteViewDataItem npcSpriteViewDataItem = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(navSession.npcid);
			if (npcSpriteViewDataItem == null)
			{
				AlertHelper.Text("No Npc in the map! Please check! Npc Id = " + navSession.npcid, 3f);
				return;
			}
			navSession.flag = NavSession.NavFlag.None;
			navSession.dest = new UnityEngine.Vector3((float)npcSpriteViewDataItem.mapX, 0f, (float)npcSpriteViewDataItem.mapZ);
			navSession.taskId = 0;
			navSession.shortCut = 1;
			break;
		}
		case 29:
			navSession.flag = NavSession.NavFlag.GotoPos;
			break;
		case 31:
			navSession.flag = NavSession.NavFlag.NpcGuard;
			break;
		case 32:
			navSession.flag = NavSession.NavFlag.GotoChatPos;
			break;
		case 33:
			navSession.flag = NavSession.NavFlag.GotoRideBus;
			break;
		default:
			// With an NPC in view, the destination is pulled back toward the role by the NPC's
			// radius. Example: NPC at (10, 10), role at (10, 4), radius 2 gives direction (0, 0,
			// 1), offset (0, 0, 2) and destination (10, 0, 8). The NPC point uses the role's own
			// height, so only horizontal distance counts.
			navSession.flag = NavSession.NavFlag.AutoFight;
			if (!string.IsNullOrEmpty(pointItem.point.npcId))
			{
				NpcSpriteViewDataItem npcSpriteViewDataItem2 = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(pointItem.point.npcId);
				if (npcSpriteViewDataItem2 != null)
				{
					UnityEngine.Vector3 a = (new UnityEngine.Vector3((float)npcSpriteViewDataItem2.mapX, RoleCharacter.GetInstance().GetTransform.position.y, (float)npcSpriteViewDataItem2.mapZ) - RoleCharacter.GetInstance().GetTransform.position).normalized * npcSpriteViewDataItem2.spriteRadius;
					navSession.dest = new UnityEngine.Vector3((float)npcSpriteViewDataItem2.mapX, 0f, (float)npcSpriteViewDataItem2.mapZ) - a;
				}
				else
				{
					// If the NPC is not found, a gather quest with that template id turns the trip
					// into TaskGather. A result of 0 keeps AutoFight and the original destination.
					int num = RoleCharacter.GetInstance().RolePlayer.questManager.FindGatherQuestByTemplateId(pointItem.point.npcId);
					if (num != 0)
					{
						navSession.flag = NavSession.NavFlag.TaskGather;
						navSession.taskId = num;
					}
				}
			}
			break;
		}
        RoleCharacter.GetInstance().DelayAutoGotoPos(navSession);
    }

    private void AddCurSceneTransPoint()
    {
        // Existing areas are cleared first, so rebuilding after a 235 message does not leave
        // duplicates. When the manager has no list for this map, the scene ends up with no areas.
        SteinSceneManager.GetInstance().ClearSceneArea();
        List<MapJumpPointDataItem> transPointByMapId = TransformPointManager.GetInstance().GetTransPointByMapId(SteinSceneManager.GetInstance().CurSceneId);
        if (transPointByMapId == null)
        {
            return;
        }
        for (int i = 0; i < transPointByMapId.Count; i++)
        {
            // Each jump point gets a GameObject named by its index under the scene's effect node,
            // placed at the point's x and z with height 0.
            UnityEngine.GameObject gameObject = new UnityEngine.GameObject(i.ToString());
            gameObject.transform.parent = SceneViewObject.GetInstance().effectNode;
            SteinSceneArea steinSceneArea = gameObject.AddComponent<SteinSceneArea>();
            SteinSceneManager.GetInstance().AddSceneArea(steinSceneArea);
            gameObject.transform.position = new UnityEngine.Vector3(transPointByMapId[i].pointMapX, 0f, transPointByMapId[i].pointMapZ);
            steinSceneArea.effectId = transPointByMapId[i].effectId.ToString();
            // The effect rotation values are stored as the area's target map position.
            steinSceneArea.targetMapPos = new UnityEngine.Vector3(transPointByMapId[i].effrotationX, transPointByMapId[i].effrotationY, transPointByMapId[i].effrotationZ);
            steinSceneArea.areaId = transPointByMapId[i].jumpId;
            steinSceneArea.questList = transPointByMapId[i].questList;
            steinSceneArea.jumpPointID = transPointByMapId[i].jumpPointId;
            steinSceneArea.jumpTargetList = new List<JumpTargetStr>();
            int j = 0;
            while (j < transPointByMapId[i].targetList.Count)
            {
                JumpTargetStr jumpTargetStr = new JumpTargetStr();
                jumpTargetStr.targetMapId = transPointByMapId[i].targetList[j].targetMapId;
                jumpTargetStr.targetMapName = transPointByMapId[i].targetList[j].targetMapName;
                jumpTargetStr.minLevel = transPointByMapId[i].targetList[j].minLevel;
                jumpTargetStr.maxLevel = transPointByMapId[i].targetList[j].maxLevel;
                steinSceneArea.jumpTargetList.Add(jumpTargetStr);
                j++;
            }
            // Init runs after every field and the target list are filled in.
            steinSceneArea.Init();
        }
    }

    private void ProcessSkillGroup(SkillGroupItem[] items)
    {
    }

    /// <summary>
    /// Sends the switch request as a one-way 205 message. Incoming 205 notifications are handled by
    /// ProcessSceneSwitchMessage.
    /// </summary>
    public void SendSceneSwitchMessage(string sceneId, int posX, int posZ, string targetMapid)
    {
        C0205_MapSwitchReqMessage c0205_MapSwitchReqMessage = new C0205_MapSwitchReqMessage();
        c0205_MapSwitchReqMessage.mapId = sceneId;
        // Integer map coordinates are sent as the request's floats.
        c0205_MapSwitchReqMessage.x = (float)posX;
        c0205_MapSwitchReqMessage.z = (float)posZ;
        c0205_MapSwitchReqMessage.targetMapId = targetMapid;
        Notification message = GameServerHelper.GetInstance().GetMessage(205);
        message.SetData(c0205_MapSwitchReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Leaves the current scene and starts loading the next one. The SDK, camera and UI state of
    /// the old scene are closed out, many windows are shut and all role activity is stopped. The
    /// method then subscribes to scene load events and calls ChangeScene. The old scene type is
    /// captured first because ChangeScene replaces it.
    /// </summary>
    private void ProcessSceneSwitchMessage(C0205_MapSwitchNotifyMessage notify)
    {
        if (RoleCharacter.GetInstance().QuestJump)
        {
            RoleCharacter.GetInstance().QuestJump = false;
        }
        if (CinemaManager.instance.IsPlaying())
        {
            CinemaManager.instance.Skip();
        }
        SceneType sceneType = SteinSceneManager.GetInstance().sceneType;
        // A full load happens when the resource id changes or fast loading is off. Example:
        // current sceneRes "3001", new mapResId 3001 and fastLoadRes true give false, so no
        // loading UI is shown.
        bool flag = SteinSceneManager.GetInstance().CurSceneData.sceneRes != notify.mapItem.mapResId.ToString() || !notify.mapItem.fastLoadRes;
        if (SteinSceneManager.GetInstance().CurSceneData.gsdkLog)
        {
            string[] array2 = new string[]
            {
                    "4",
                    "end"
            };
            SDKConnecterRoot.CallSDKEvent(array2);
        }
        // Leaving PartnerLongRaid calls HideOrShowUI with true for the joystick and chat windows.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.PartnerLongRaid)
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.UI_MAIN, true);
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, true);
        }
        // Leaving the start instance releases cinema loaders, opens the quest and chat UI, and
        // sets the camera lock type to -1. Entering that scene sets it to 0.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            CinemaObjLoaderFactory.instance.ReleaseAll();
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideSkillObj, true);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, null);
            SteinSceneCamManager.GetInstance().RoleCamera.SetCameraLockType(-1);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineStory.MODULE_ID, 0, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 2))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 2, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBossDPS.MODULE_ID, 7))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBossDPS.MODULE_ID, 7, null);
        }
        // For these scene types the current map's stored transfer points are dropped before the
        // switch.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.TowerLogic || SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar || SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic || SteinSceneManager.GetInstance().sceneType == SceneType.Week)
        {
            TransformPointManager.GetInstance().ClearTransPointByMapId(SteinSceneManager.GetInstance().CurSceneId);
        }
        TransformPointManager.GetInstance().ClearAnswerEff();
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_MAIN, null);
        }
        SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SOUL_GATHER_UI, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionFight.MODULE_ID, 3, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWorshi.MODULE_ID, 70, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_BOSS_TIP_UI, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Worship, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionResFight.MODULE_ID, 3, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 3, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineHappyClear.MODULE_ID, 1, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_BATTLE, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_WorshipBoss, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 25, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWater.MODULE_ID, XBModuleDefine.DefineWater.UI_RESULT, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineWater.MODULE_ID, XBModuleDefine.DefineWater.UI_FIGHTING, null);
        // The treasure and marriage windows close only for a target map type other than 0 and 7.
        if (notify.mapItem != null && notify.mapItem.mapType != 0 && notify.mapItem.mapType != 7)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.TREASURE_UI, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMarriage.MODULE_ID, 12, null);
        }
        // The role's actions, targets, movement, type-2 buffs, scene effects, camera shake and
        // loot are all cleared before the new scene loads.
        RoleCharacter.GetInstance().RolePlayer.questManager.ReleaseAllSearchEff();
        RoleCharacter.GetInstance().AnimCollect(false);
        RoleCharacter.GetInstance().AnimIdleActionUndo();
        RoleCharacter.GetInstance().combatController.Interupt();
        RoleCharacter.GetInstance().StopExternMove();
        RoleCharacter.GetInstance().OnSwitchSceneBegin();
        RoleCharacter.GetInstance().SetTarget(null);
        RoleCharacter.GetInstance().RoleCombatController.approacher.SetTarget(null);
        RoleCharacter.GetInstance().RoleCombatController.approacher.Stop();
        RoleCharacter.GetInstance().StopPathMove();
        RoleCharacter.GetInstance().StopMove();
        RoleCharacter.GetInstance().RemoveBuffByType(2);
        FXManager.GetInstance().ClearBuffOnSceneLoad();
        SteinSceneCamManager.GetInstance().MainCamera.StopShake();
        XBSceneLootManager.GetInstance().ClearLootList();
        // A role carrying this flag is revived before the switch.
        if (RoleCharacter.GetInstance().ActorModel.HaveFlag(16384))
        {
            RoleCharacter.GetInstance().Revive();
        }
        if (flag)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN, null);
        }
        else
        {
            // On a fast switch the role-head module receives the whole notification through op 30
            // instead of the loading UI opening.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 30, notify);
        }
        // The subscription is made before ChangeScene, so events raised during the change are
        // received. HandleOnSceneLoadEvent removes it again on LoadComplete.
        SteinSceneManager.GetInstance().OnSceneLoadEvent += new SceneLoadEventDele(this.HandleOnSceneLoadEvent);
        SteinSceneManager.GetInstance().ChangeScene(this.GetSceneData(notify.mapItem), !notify.mapItem.fastLoadRes);
        // sceneType holds the type captured at the start, so the ride ends when leaving a
        // FlyScene.
        if (sceneType == SceneType.FlyScene)
        {
            RoleCharacter.GetInstance().RideOff();
        }
        AutoFightManager.GetInst().SetAutoFightState(false, false);
    }

    /// <summary>
    /// Ignores MainLoadComplete and logs a warning for other unknown events, keeping the
    /// subscription in both cases. LoadComplete unsubscribes, ends the role's switch, sends the 203
    /// entry request and plays the instance-entry guide.
    /// </summary>
    private void HandleOnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        if (eventType != SceneLoadEventType.MainLoadComplete)
        {
            if (eventType != SceneLoadEventType.LoadComplete)
            {
                SLog.Warnning(this, "Unhandled scene event [" + eventType + "]");
            }
            else
            {
                SteinSceneManager.GetInstance().OnSceneLoadEvent -= new SceneLoadEventDele(this.HandleOnSceneLoadEvent);
                RoleCharacter.GetInstance().OnSwitchSceneEnd();
                this.SendSceneEnterNotifyMessage();
                PlayerGuideManager.GetInstance().PlayEnterInstGuide(SteinSceneManager.GetInstance().CurSceneId);
            }
        }
    }

    /// <summary>
    /// danceType 0 first undoes the current idle action. After that, an actor that is attacking,
    /// dead, moving, riding or hit is left alone. Otherwise AnimIdleActionDo runs with the given
    /// type, including 0.
    /// </summary>
    private void ProcessRoleDanceMessage(C0230_MapRoleDanceNotifyMessage notify)
    {
        XBActorCharacter xbactorCharacter = XBCharacterManager.GetInstance().GetValidActor((XBActorType)notify.roleType, notify.roleId.ToString());
        if (xbactorCharacter == null)
        {
            return;
        }
        if (notify.danceType == 0)
        {
            xbactorCharacter.AnimIdleActionUndo();
        }
        if (xbactorCharacter.IsInAtkAction() || xbactorCharacter.IsDead || xbactorCharacter.IsMoving || xbactorCharacter.isRiding || xbactorCharacter.IsHit)
        {
            return;
        }
        xbactorCharacter.AnimIdleActionDo(notify.danceType);
    }

    /// <summary>
    /// Notifications for actors not currently present are ignored.
    /// </summary>
    private void ProcessBossOwnerChange(C0231_NpcOwnerChangedNotifyMessage notify)
    {
        XBActorCharacter xbactorCharacter = XBCharacterManager.GetInstance().GetValidActor((XBActorType)notify.roleType, notify.roleId.ToString());
        if (xbactorCharacter == null)
        {
            return;
        }
        xbactorCharacter.ActorModel.SetBossOwner(notify.ownerName);
    }

    private void ProcessPlayHint(C0232_MonsterWarnNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_PLAY_HINT, msg);
    }

    /// <summary>
    /// Jump points for other maps are ignored and not stored. A point for the current map is
    /// stored, and then the scene areas are rebuilt.
    /// </summary>
    private void ProcessSceneMapJumpPointMessage(C0235_MapJumpPointNotifyMessage notify)
    {
        if (!SteinSceneManager.GetInstance().CurSceneId.Equals(notify.jumpPoint.mapId))
        {
            return;
        }
        TransformPointManager.GetInstance().AddTransPointInfo(notify.jumpPoint);
        this.AddCurSceneTransPoint();
    }

    private void ProcessSceneMapJumpPointDelMessage(C0237_MapJumpPointDelNotifyMessage notify)
    {
        // Only the stored point data is removed. Scene area objects are refreshed the next time
        // AddCurSceneTransPoint runs.
        TransformPointManager.GetInstance().RemoveTransPointInfo(notify.mapId, notify.jumpPointId);
    }

    private void ProcessAddDynamicBlockMessage(C0228_DynamicBlockNotifyMessage notify)
    {
        SceneViewObject.GetInstance().AddDynamicBlock(notify.item);
    }

    private void ProcessRemoveDynamicBlockMessage(C0229_DynamicBlockDelNotifyMessage notify)
    {
        SceneViewObject.GetInstance().RemoveDynamicBlock(notify.areaId);
    }

    private void ProcessSceneEnterEffResp(C0210_MapEffectNotifyMessage notify)
    {
        UnityEngine.Debug.Log(string.Concat(new object[]
        {
            "210  type",
            notify.type,
            "     count ",
            notify.mapEffectItems.Count
        }));
        // Effects are stored by type in the transfer-point manager after the count is logged.
        TransformPointManager.GetInstance().AddMapEffInfo(notify.mapEffectItems, notify.type);
    }

    private void ProcessMapTransPointInfo(C0207_MapJumpPointDataNotifyMessage notify)
    {
        TransformPointManager.GetInstance().SetTransInfo(notify);
    }

    /// <summary>
    /// Monster positions always go to the small map. The period UI also opens when the response
    /// carries an event item.
    /// </summary>
    private void ProcessSmallMapMonsterInfo(C0208_MapInfoRespMessage respMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.OP_SHOW_MONSTER_POS, respMsg);
        if (respMsg.mapEventItem != null)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_Period, respMsg.mapEventItem);
        }
    }

    private void ProcessSmallMapMonster(C0270_MapEventNotifyMessage respMsg)
    {
        // An event opens the period UI only while the small map is open and the period UI is not.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_Period) && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_Period, respMsg.mapEventItem);
        }
    }

    /// <summary>
    /// Clears the weather stored in the scene data, then applies the new weather. A weather value
    /// of 0 is rewritten to 1 in the message itself, so the module and the weather manager both
    /// receive 1. A null weather sets Sun.
    /// </summary>
    private void ProcessMapWeather(C0271_MapWeatherNotifyMessage pMsg)
    {
        SteinSceneManager.GetInstance().CurSceneData.mapWeather = null;
        if (pMsg.weather != null && pMsg.weather.weather == 0)
        {
            pMsg.weather.weather = 1;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 96, pMsg.weather);
        if (pMsg.weather != null)
        {
            SceneViewObject.GetInstance().WeatherManager.SetWeather((WeatherManager.WeatherType)pMsg.weather.weather, false);
            return;
        }
        SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Sun, false);
    }

    /// <summary>
    /// State 1 clears the other characters and the spawn queue, halts the role, closes both maps
    /// and stops automation, as ResetScene does but without a 203 request. Any other state shows
    /// the server's info text.
    /// </summary>
    private void ProcessChangeLine(C0310_ChangeMapLineRespMessage respMsg)
    {
        if (respMsg.state == 1)
        {
            SteinCharacterManager.GetInstance().ChangeLineRemoveAll(RoleCharacter.GetInstance().CharacterModel.RoleId);
            XBCharacterManager.GetInstance().ClearWaitingList();
            RoleCharacter.GetInstance().StopMove();
            RoleCharacter.GetInstance().SetTarget(null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_MAIN, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldMap, null);
            AutoFightManager.GetInst().SetAutoFightState(false, false);
            AutoFollowManager.GetInst().StopAutoFollowState();
            AutoFollowNpcManager.GetInst().StopFollow();
            return;
        }
        AlertHelper.Text(respMsg.info, 3f);
    }

    private void ProcessMapNearPlayerInfo(C0226_MapNearPlayerRespMessage respMsg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_NearPlayer, respMsg);
    }

    /// <summary>
    /// State 1 clears the teleport controller's small-map data and terminates the small-map module
    /// only if it is loaded. The gather progress UI closes as well. Other states show the server
    /// text.
    /// </summary>
    private void ProcessWorldMapTrans(C0225_MapTransferRespMessage notify)
    {
        if (notify.state == 1)
        {
            RoleCharacter.GetInstance().TpMoveController.updateSmallMapData = null;
            if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineSmallMap.MODULE_ID) != null)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_Terminate, null);
            }
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, null);
            return;
        }
        AlertHelper.Text(notify.info, 3f);
    }

    /// <summary>
    /// A sound id above 0 plays first. talkType 0 shows the boss banner UI. Other types set speech
    /// text on the monster found by id, and do nothing when it is not found.
    /// </summary>
    private void ProcessBossShout(C0227_MonsterTalkUINotifyMessage notify)
    {
        if (notify.soundId > 0)
        {
            AudioManager.GetInstance().PlayCombatSound(notify.soundId, null);
        }
        if (notify.talkType == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.BossShoutUI, notify);
            return;
        }
        XBActorCharacter xbactorCharacter = XBCharacterManager.GetInstance().FindCharacter(notify.monsterId.ToString());
        if (xbactorCharacter == null)
        {
            return;
        }
        xbactorCharacter.ActorModel.SetShoutChange(notify.content);
    }

    /// <summary>
    /// Thin wrappers over GameServerHelper for building and sending messages by command id.
    /// </summary>
    private Notification GetMessage(short cmdId)
    {
        return GameServerHelper.GetInstance().GetMessage(cmdId);
    }

    private void SendMessage(Notification message)
    {
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Set on the first GetInstance call and never reset afterward.
    /// </summary>
    private static GameMainSceneManager mInstance =null;
	/// <summary>
	/// Counts consecutive failed 203 requests across all calls. It is reset on success or when the
	/// retry limit exits to main.
	/// </summary>
	private static int send203Tick;
}
