/*
 * Singleton that takes the client from game-server connection through login, role list handling,
 * role create, delete and enter, and loading of the first scene, then tells the server the scene
 * is entered. Startup subscribes OnMessageReceived to the connector, and Play starts
 * ConnectAndLoginGameServer, whose DoConnect coroutine connects and feeds the cached login
 * response into the login handlers. Server responses 101 to 111 update userRoleList, uid and
 * mJoinState and open the matching main-menu UI. A successful role-enter response fills the player
 * through SetupRolePlayer and then changes scene. When that scene finishes loading, missing
 * modules are preloaded, counted in firstScenePreLoadUICount, and the scene-enter notify is sent
 * once the count reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LitJson;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using Albenor.Commons.Asynchronous;
using ProtoLogin;
using ProtoMap;
using Telvorio.Protocols.Outgoing;

/// <summary>
/// Holds the join state machine and the account's role data as shared fields; GetInstance creates
/// the single instance on its first call.
/// </summary>
public sealed class GameMainRoleEnterManager
{
    private static GameMainRoleEnterManager mInstance;
    private bool mNeedLogin;        //reconnect is on, will login
    /// <summary>
    /// Set true when the connector reports Reconnecting and cleared on Established; it is not read
    /// in the methods shown.
    /// </summary>
    private bool reconnectFlag;     //reconnect flag, to see if it's the break of current connected network
    /// <summary>
    /// Compared against loginResp.type in ProcessLoginMessage; any type other than these two values
    /// takes the default branch, which resets and disconnects.
    /// </summary>
    private const int LOGIN_REQP_SUCCESS = 1;
	private const int LOGIN_REQP_TOKEN_INVALID = 2;

    private bool inGame;
    /// <summary>
    /// Count of module and cinema loads still outstanding for the first scene; the call that brings
    /// it to zero sends the scene-enter notify.
    /// </summary>
    int firstScenePreLoadUICount;
    /// <summary>
    /// Index into CinemaCachName of the next cinema prefab to load; it advances by one after each
    /// load is started.
    /// </summary>
    int mCinemeCreateTick = 0;
    /// <summary>
    /// Filled in SetupRolePlayer from the role-enter response; it is set to an empty list rather
    /// than null when the response has none.
    /// </summary>
    public List<ItemCell> mGiftActionGoods;
    /// <summary>
    /// Copied from rageOpenLevel of the role-enter response.
    /// </summary>
    public int mShowStarEffectLevel;
    /// <summary>
    /// Moves NotConnected, then NotLogin on Established, then SelectCharacter on login success,
    /// then InGame on role-enter success; ResetJoinState puts it back to NotConnected.
    /// </summary>
    private JoinGameState mJoinState;
    /// <summary>
    /// Roles of the logged-in account, cleared and refilled on login success and on return to role
    /// select, and reduced by one entry on role delete.
    /// </summary>
    public List<ProtoLogin.UserRoleItem> userRoleList = new List<ProtoLogin.UserRoleItem>();
    /// <summary>
    /// Taken from careerOpen of the last successful login response; null until one has arrived.
    /// </summary>
    public List<ProtoLogin.CareerOpenInfoItem> careaOpenList = null;
    public bool mIsOutSideChannel = false;
    /// <summary>
    /// Channel user id from the login response, passed to the SDK and used as GameUid in SDK event
    /// payloads.
    /// </summary>
    public string uid = "0";
    /// <summary>
    /// Set from protoVersion on each successful login.
    /// </summary>
    public int mServerProtoVersion = 0; //for client, server proto version is what server version before

    private GameMainRoleEnterManager() {}

    public static GameMainRoleEnterManager GetInstance()
    {
        if(mInstance == null)
        {
            mInstance = new GameMainRoleEnterManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Must run before any login or role response arrives, otherwise OnMessageReceived never sees
    /// those messages.
    /// </summary>
    public void Startup()
    {
		GameServerHelper.GetInstance().Connector.MessageReceived += new MessageHandler(OnMessageReceived);
    }

    public void Terminate()
	{
		// Removal works with a new delegate instance because delegate equality compares target and
		// method.
		GameServerHelper.GetInstance().Connector.MessageReceived -= new MessageHandler(OnMessageReceived);
    }
	
	// Login to Server
    public void Play()
	{
        // Only the NotConnected state starts a connection; any other state ignores the call.
        switch(mJoinState)
        {
        case JoinGameState.NotConnected:
            ConnectAndLoginGameServer();
            break;
        }
    }

	public void OnMessageReceived(IConnector connector, Notification notification)
    {
        try {
        bool handled = true;
        // Responses arrive with a negative CommandId, so negating maps, for example, -101 to 101
        // for the switch below.
        int commandId = -notification.CommandId;
        switch (commandId)
        {
        
		// 106 replaces the role list and returns to the main menu.
		case 106:
			ProcessBackToSelectRole(notification.GetData<C0106_RoleReplaceRespMessage>());
			break;
		
		case 101:
			ProcessLoginMessage(notification.GetData<C0101_UserLoginRespMessage>());
            break;

		case 102:
			ProcessLoginLimmterInfo(notification.GetData<C0102_UserLoginLimiterInfoRespMessage>());
			break;
			
		case 103:
            // Wrapped separately so that a failure while creating the role is logged with the full
            // notification as well as the exception.
            try{
			ProcessCreateCharacterMessage(notification.GetData<C0103_RoleCreateRespMessage>());
            }catch(Exception ex)
            {
                Debug.LogErrorFormat("OnMessageReceived case:103 commandId:{0} notification: {1}", commandId, notification.ToString());
                Debug.LogErrorFormat("CREATE_ROLE_MESSAGE case:103  flag:{0} commandId:{1} error:{2}", 0, commandId, ex);
            }
			break;

		case 111:
			ProcessDeleteCharacterMessage(notification.GetData<C0111_RoleDeleteRespMessage>());
			break;
			
		case 104:
                // flag records the last step reached, so the logged value shows where a failure
                // happened: 101 means the payload was read, and 104 without 105 means
                // ProcessCharacterEnterGame threw.
                int flag = 0;
                try{
                // Closes the loading overlay opened by CharacterEnterGame, whatever the response
                // type.
                AlertHelper.LoadingClose();
                flag =100;
                ProtoLogin.C0104_RoleEnterRespMessage enterRes = notification.GetData<C0104_RoleEnterRespMessage>();
                flag =101;
                // Only type 1 reaches ProcessCharacterEnterGame; any other type just shows the
                // server's info text for three seconds.
                if(enterRes.type!=1)// 进入游戏中途发生错误
                    {
                    flag =102;
                    AlertHelper.Text(enterRes.info,3f);
                    flag =103;
                    }
                else
                    {
                    flag =104;
                    ProcessCharacterEnterGame(enterRes);
                    flag =105;
                    }
                }catch(Exception ex)
                {
                    Debug.LogErrorFormat("OnMessageReceived case:104 commandId:{0} notification: {1}", commandId, notification.ToString());
                    Debug.LogErrorFormat("ROLE_ENTER_MESSAGE case:104  flag:{0} commandId:{1} error:{2}", flag, commandId, ex);
                }
            
			break;
		default:
			// Unrecognised command ids fall here and leave the notification unmarked.
			handled = false;
			break;
		}
			
		if (handled)
		{
			notification.MarkUsed();
		}
        }catch(Exception ex)
        {
            // The outer catch logs any exception from the handlers, so it does not escape to the
            // code raising MessageReceived.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}", notification != null ? notification.CommandId : 0, ex);
        }
    }

    public void ConnectAndLoginGameServer()
    {
        JsonData joStandard = new JsonData();
        
        // Reports the selected server id to the SDK before the connection is opened in a
        // coroutine.
        joStandard["serverid"] = ServerInfoHelper.GetInstance().CurrentServer.ServerId;
        string[] aryEvent = { "10", "26", joStandard.ToJson() };
        SDKConnecterRoot.CallSDKEvent(aryEvent);
        Executors.RunOnCoroutineNoReturn(DoConnect());
    }

    private IEnumerator DoConnect()
    {
        // Shows a loading overlay for up to ten seconds; each connect attempt below closes it.
        AlertHelper.LoadingShow(10f);
        mNeedLogin = true;
        IConnector connector = GameServerHelper.GetInstance().Connector;
        // Removing the handler before Disconnect keeps the state change from this deliberate
        // disconnect from reaching OnStateChanged if it is raised during the call, and removing
        // before adding stops the handler being subscribed twice when DoConnect runs again.
        connector.StateChanged -= OnStateChanged;
        connector.Disconnect();
        connector.StateChanged += OnStateChanged;
        MGServerItem server = ServerInfoHelper.GetInstance().CurrentServer;
        if (server != null)
        {
            int addrCount = server.Addresses.Count;

			bool connected = false;
			// Tries at most one connect per listed address, calling NextAddress on the server
			// after each failure; with three addresses and the first two failing, the third
			// attempt connects, and if all fail, connected stays false and nothing more is done.
			for (int i = 0; i < addrCount; ++i)
			{
            	// Each attempt waits for the connector's result with a 16000 timeout value before
            	// checking Exception.
            	Albenor.Commons.Asynchronous.IAsyncResult connResult = connector.Connect(server.Ip, server.Port, 16000);
            	yield return connResult.WaitForDone();
                AlertHelper.LoadingClose();
                if (connResult.Exception != null)
                {
                    server.NextAddress();
                }
                else
				{
					connected = true;
					break;
				}
			}

            if (connected == true)
            {
                // The login result is read from GameServerHelper.LoginResp, not from a message in
                // OnMessageReceived; a limiter message goes to the queue handler and anything else
                // is cast to C0101_UserLoginRespMessage.
                object loginReturn = GameServerHelper.GetInstance().LoginResp;
                if(loginReturn is C0102_UserLoginLimiterInfoRespMessage)
                    ProcessLoginLimmterInfo(loginReturn as C0102_UserLoginLimiterInfoRespMessage);
                else
                    ProcessLoginMessage((C0101_UserLoginRespMessage)loginReturn);
            }
        }
        else
        {
            // With no current server selected, the overlay is closed and a localized notice is
            // shown instead of connecting.
            AlertHelper.LoadingClose();
            AlertHelper.Text(ManualLangCommon.GetString(1000620), 3f);
        }
    }

    private void OnStateChanged(IConnector connector, State state)
    {
        // Unestablished and Exception work is posted to the main thread through
        // Executors.RunOnMainThread because it touches the game state and alert UI.
        switch (state)
        {
        case State.Unestablished: //主动断开后也会触发的错误事件 肯定会导致 exitbattle 确认按钮
            Executors.RunOnMainThread(() =>
            {
                if (SteinGameCore.GetInstance().CurState is SClientStateMainMenu)
                {
                    // A reset happens only from the main menu, so a later Play there reconnects;
                    // in every case the reconnect dialog is offered.
                    GetInstance().ResetJoinState();
                }
                ExitBattle();
            }, false);
            break;
        case State.Connecting:// 自动去查找server list更新  但我们不需要去查找
            break;
        case State.Exception://服务器端掉线 具体多久没判断出来 之后的状态有可能是 Closed 或者是 Reconnecting
            Executors.RunOnMainThread(() =>
            {
                // The connection state is read again on the main thread because it may have
                // changed after the event was raised; only a still-failed connection during combat
                // tries Reconnect with 3 passed, and the overlay closes on the callback whatever
                // the result.
                if (connector.ConnectionState == State.Exception && SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
                {
                    AlertHelper.LoadingShow(10f);
                    connector.Reconnect(3).Callbackable().OnCallback(ar =>
                    {
                        AlertHelper.LoadingClose();
                    });
                }
                else
                {
                    if (SteinGameCore.GetInstance().CurState is SClientStateMainMenu)
                    {
                        GetInstance().ResetJoinState();
                    }
                    ExitBattle();
                }
            }, false);
            break;
        case State.Established:
            // A newly established connection is not yet logged in; the login itself comes from
            // LoginResp in DoConnect.
            mJoinState = JoinGameState.NotLogin;
            reconnectFlag = false;
            break;
        case State.Reconnecting:
            reconnectFlag = true;
            break;
        }
    }

    private void ExitBattle()
    {
        // ShowReconnectDialog guards against stacking dialogs when several disconnect events
        // arrive; only the first call builds and shows the alert.
        if(AlertManager.GetInstance().ShowReconnectDialog)
        {
            return;
        }
        AlertManager.GetInstance().ShowReconnectDialog = true;
        AlertHelper.LoadingClose();
        AlertHelper.InitAlert(null);
        AlertHelper.SetAlertTitle(ManualLangCommon.GetString(326));
        AlertHelper.SetAlertContent(ManualLangCommon.GetString(323));
        // The positive button calls OnNetworkExceptionExitBattle.
        AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(324), OnNetworkExceptionExitBattle, 10f);
        AlertHelper.ShowAlert();
    }

    /// <summary>
    /// Skips any open story first, then either drops to the main menu or closes an open role UI,
    /// depending on the state.
    /// </summary>
    public void OnNetworkExceptionExitBattle(object data)
    {
        try
        {
            // Exitbattle的时候判断是不是在剧情中 如果是 就自动跳过
            if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID, 0))
            {
                (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineStory.MODULE_ID, 0) as StoryUI).OnStorySkip();
            }
            
            // In combat, or when the main menu module is not loaded, the join state is reset, the
            // connection dropped and the state machine forced to BACK_TO_MAIN.
            if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT) ||
                SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineMainMenu.MODULE_ID) == null)
            {
                GetInstance().ResetJoinState();
                GameServerHelper.GetInstance().Disconect();
                SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
            }
            else if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.MAIN_MENU))
            {
                // In the main menu the role select UI is checked before role create, and at most
                // one of them is closed.
                if (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE) != null)
                {
                    (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE) as SelectCharacterUI).OnCloseClick();
                }
                else if (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE) != null)
                {
                    (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE) as CreateCharacterUI).OnCancel();
                }
            }
        }catch(Exception ex)
        {
            // Failures here are logged with LogFormat, not as errors, and are not passed on.
            Debug.LogFormat("网络异常，退出到登录，Error:{0}", ex);
        }
    }

    private void ProcessLoginMessage(C0101_UserLoginRespMessage loginResp)
    {
		// Success opens role create or select, a token failure shows a dialog that restarts SDK
		// login, and any other type resets, disconnects and shows the server's info text.
		switch(loginResp.type)
		{
		case LOGIN_REQP_SUCCESS:
            string[] aryEvent = { "0", "14", "1", "success", "0", "0" };
            SDKConnecterRoot.CallSDKEvent(aryEvent);
            // The login queue UI opened by ProcessLoginLimmterInfo is closed once login succeeds.
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN_QUEQUE);            

            // Clears the old role list before the new account data is stored, so roles from a
            // previous login never remain.
            userRoleList.Clear();
            mIsOutSideChannel = loginResp.outSideChannel;
            uid = loginResp.channelUserId;
            careaOpenList = loginResp.careerOpen;

            mServerProtoVersion = loginResp.protoVersion;

            SDKConnecterRoot.CallGetUID(uid);
			// Set before any UI opens, so queue updates arriving from now on no longer reopen the
			// queue UI.
			mJoinState = JoinGameState.SelectCharacter;
			// An account with no roles goes straight to role create; otherwise the roles are
			// stored and role select opens.
			if (loginResp.roleList.Count == 0)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE);
            }
            else
            {
				userRoleList.AddRange(loginResp.roleList);
                if (loginResp.roleList == null && loginResp.roleList.Count == 0)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE);
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE);
    }
            }
            // User data is saved after a successful login whichever UI was opened.
            ClientUserData.SaveUserData();
            break;
        case LOGIN_REQP_TOKEN_INVALID:
			// An invalid token drops the connection and the join state, so the player has to log
			// in through the SDK again.
			GetInstance().ResetJoinState();
			GameServerHelper.GetInstance().Disconect();			
			AlertHelper.InitAlert(null);
			AlertHelper.SetAlertTitle(ManualLangCommon.GetString(326));
			// Falls back to the localized disconnect message when the server sends no info text.
			if (String.IsNullOrEmpty(loginResp.info))
			{
				AlertHelper.SetAlertContent(ManualLangCommon.GetString(323));
			}
			else
			{
				AlertHelper.SetAlertContent(loginResp.info);
			}

			AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(324), 
			(object state) => 
			{
				// The button handler casts the current state to SClientStateMainMenu to restart
				// SDK login after opening the login UI.
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN);
				(SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).BeginSDKLogin();
			}, 10f);
			AlertHelper.ShowAlert();
			break;
		default:
			GetInstance().ResetJoinState();
			GameServerHelper.GetInstance().Disconect();
			AlertHelper.Text(loginResp.info, 3f);
			break;
		}
    }
    
	private void ProcessLoginLimmterInfo(C0102_UserLoginLimiterInfoRespMessage pMsg)
	{		
        string[] aryEvent = { "0", "13", "1", "success", "0", "0" };
        SDKConnecterRoot.CallSDKEvent(aryEvent);
		// Queue updates open the queue UI, passing the message, only before login has succeeded;
		// in SelectCharacter or InGame they are reported to the SDK and otherwise ignored.
		if (mJoinState != JoinGameState.SelectCharacter && mJoinState != JoinGameState.InGame)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN_QUEQUE, pMsg);
		}
	}

    private void ProcessDeleteCharacterMessage(ProtoLogin.C0111_RoleDeleteRespMessage pMsg)
    {
        // Removes only the first role with the matching id; an id not in the list leaves it
        // unchanged, and the UI is reopened anyway.
        for (int i = 0; i < userRoleList.Count; i++)
        {
            if (pMsg.roleId == userRoleList[i].roleId)
            {
                userRoleList.RemoveAt(i);
                break;
            }
        }
        // Example: roles [5, 7] with 5 deleted leave [7], so role select opens; deleting the last
        // role opens role create.
        if (userRoleList.Count == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE);
        }
    }

    private void ProcessCreateCharacterMessage(C0103_RoleCreateRespMessage createRole)
	{
		// type 1 is success; any other type reports the failure to the SDK, logs it and shows the
		// info text.
		if (createRole.type == 1)
		{            
            JsonData joStandard = new JsonData();
            joStandard["sex"] = createRole.sex;
            joStandard["Occupation"] = createRole.career;
            string[] aryEvent = { "10", "29", joStandard.ToJson() };
            SDKConnecterRoot.CallSDKEvent(aryEvent);

            JsonData joEvent = new JsonData();
            joEvent["RoleId"] = createRole.roleId;
            joEvent["RoleName"] = createRole.roleName;
            joEvent["RoleLevel"] = "1";
            joEvent["GameUid"] = uid;
            joEvent["ServerId"] = ServerInfoHelper.GetInstance().CurServer.ServerId;
            joEvent["ServerName"] = ServerInfoHelper.GetInstance().CurServer.ServerName;
            joEvent["Balance"] = 0;
            joEvent["PartyName"] = string.Empty;
            joEvent["VipLevel"] = 0;
            joEvent["PushInfo"] = string.Empty;
            joEvent["RoleCreateTime"] = createRole.createTime;
            string[] aryJsonEvent = { "11", joEvent.ToJson(), "CreateRole" };
            SDKConnecterRoot.CallSDKEvent(aryJsonEvent);

            AlertHelper.LoadingClose();

            // The new role id is saved in the user data and set on RoleCharacter before entering,
            // so a relaunch remembers this role.
            ClientUserData.CurUser.roleId = createRole.roleId;
            ClientUserData.SaveUserData();
            RoleCharacter.GetInstance().SetRoleId(createRole.roleId.ToString());
            string[] strAryData = { "0", uid, ServerInfoHelper.GetInstance().CurServer.ServerId,
                                     ServerInfoHelper.GetInstance().CurServer.ServerName, "1", ServerInfoHelper.GetInstance().CurServer.ServerName,
                                     ClientUserData.CurUser.roleId.ToString(), createRole.roleName, "1", createRole.createTime.ToString() };
            SDKConnecterRoot.CallSDKDate(strAryData);
			
			// A newly created role enters the game at once with no return to role select.
			CharacterEnterGame(createRole.roleId.ToString());			
		}
        else
		{
            string[] aryEvent = { "0", "16", "0", createRole.info, "0", "0" };
            SDKConnecterRoot.CallSDKEvent(aryEvent);
			AlertHelper.LoadingClose();
			Debug.LogError("Create character failed [" + createRole.info + "]");
			AlertHelper.Text(createRole.info, 3f);
		}
	}

    private void ProcessBackToSelectRole(ProtoLogin.C0106_RoleReplaceRespMessage enterResp)
    {
        // On success the role list is replaced by the server's list and the state machine changes
        // to BACK_TO_MAIN with false as its second argument; on failure only the info text is
        // shown.
        if (enterResp.type == 1)
        {
            userRoleList.Clear();
            userRoleList.AddRange(enterResp.roleList);
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 33);
        }
        else
        {
            AlertHelper.Text(enterResp.info, 3f);
        }
    }

    public void CharacterEnterGame(string roleId)
    {
        ProtoLogin.C0104_RoleEnterReqMessage enterReq = new ProtoLogin.C0104_RoleEnterReqMessage();
        // roleId must be a decimal integer string; int.Parse throws FormatException for anything
        // else.
        enterReq.roleId = int.Parse(roleId);
        enterReq.screenWidth = Screen.currentResolution.width;
        enterReq.screenHeight = Screen.currentResolution.height;
		//传递头像url
		enterReq.smallHeadIconURL = SDKConnecterRoot.CallGetUserPic(1);
		enterReq.largeHeadIconURL = SDKConnecterRoot.CallGetUserPic(2);
        enterReq.plContext = SDKConnecterRoot.sPlatformWakeUpInfo; // 平台窗口拉起信息
        enterReq.plLaunchFrom = SDKConnecterRoot.sPlatformLaunchFrom;
        enterReq.iosReview = SDKConnecterRoot.sChecking;
        // The language sent is the entry of sLanguagesIndex at the current language index.
        enterReq.language = GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex];
        enterReq.sdkName = SDKConnecterRoot.CallGetUserName();
        // Sent as command 104; the overlay shown afterwards is closed when the 104 response is
        // handled in OnMessageReceived.
        Notification message = GetMessage(104);
        message.SetData<C0104_RoleEnterReqMessage>(enterReq);
        SendMessage(message);

        AlertHelper.LoadingShow(10f);
    }
    /// <summary>
    /// ******游戏第一次进入, 按国家要求需要向sdk中心上报
    /// </summary>
    /// <param name="enterResp"></param>
    private void CallSdkGameEnter(ProtoLogin.C0104_RoleEnterRespMessage enterResp)
    {
        // 需求: 上报开始游戏事件
        if (SDKConnecterRoot.SDKType == GameOperatorType.TYPE_FEWAN ||
            SDKConnecterRoot.SDKType == GameOperatorType.TYPE_ANZHI_CHINA)
        {
            // Only the two named SDK types get this start-game report; Balance is read from
            // MoneyManager with money type 4.
            JsonData joEvent = new JsonData();
            joEvent["RoleId"] = enterResp.roleId.ToString();
            joEvent["GameUid"] = uid;
            joEvent["RoleLevel"] = enterResp.level.ToString();
            joEvent["ServerId"] = ServerInfoHelper.GetInstance().CurServer.ServerId;
            joEvent["ServerName"] = ServerInfoHelper.GetInstance().CurServer.ServerName;
            joEvent["GameName"] = enterResp.roleName;
            joEvent["Balance"] = MoneyManager.getInstance().GetMoneyValueByType(4);
            joEvent["PartyName"] = enterResp.guildName;
            joEvent["VipLevel"] = enterResp.vipLevel;
            joEvent["PushInfo"] = string.Empty;
            joEvent["RoleCreateTime"] = enterResp.createTime;
            SDKConnecterRoot.CallSDKStartGame(joEvent.ToJson());
        }
    }
	private void ProcessCharacterEnterGame(ProtoLogin.C0104_RoleEnterRespMessage enterResp)
	{
		// On success the join state becomes InGame, the role id is saved, the player is set up and
		// the scene change starts; failure reports to the SDK and shows the info text.
		if (enterResp.type == 1)
		{
            string[] aryEvent = { "0", "17", "1", "success", "0", "1" };
            SDKConnecterRoot.CallSDKEvent(aryEvent);

            mJoinState = JoinGameState.InGame;
			inGame = true;
            ClientUserData.CurUser.roleId = enterResp.roleId;
            ClientUserData.SaveUserData();
            string[] strAryData = { "1", uid, ServerInfoHelper.GetInstance().CurServer.ServerId,
                                     ServerInfoHelper.GetInstance().CurServer.ServerName, "1", ServerInfoHelper.GetInstance().CurServer.ServerName,
                                     ClientUserData.CurUser.roleId.ToString(), enterResp.roleName, enterResp.level.ToString(), enterResp.createTime.ToString() };
            SDKConnecterRoot.CallSDKDate(strAryData);
			// SetupRolePlayer runs before JoinGameEnterScene, so the role's data is in place
			// before the scene change starts.
			SetupRolePlayer(enterResp);
            JoinGameEnterScene(enterResp.mapItem);
            // The SDK start-game report runs last, after the player setup has applied the
            // response.
            CallSdkGameEnter(enterResp);
		}else
        {
            string[] aryEvent = { "0", "17", "0", enterResp.info, "0", "0" };
            SDKConnecterRoot.CallSDKEvent(aryEvent);
            AlertHelper.Text(enterResp.info, 3f);
        }
        // The portrait URLs are stored whether the enter succeeded or failed.
        ZoneServerRequestDefine.QueryURL = enterResp.portraitURL;
        ZoneServerRequestDefine.StaticURL = enterResp.portraitStaticURL;
	}
	
	private void JoinGameEnterScene(ProtoMap.MapBaseItem sceneId)
	{
		// Removes the role model only when the current state is the main menu state.
		AClientMainStateBase clientState = SteinGameCore.GetInstance().GameMainStateMachine.currentState as AClientMainStateBase;
		if (clientState is SClientStateMainMenu)
		{
			(clientState as SClientStateMainMenu).RemoveRoleModel();
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN);
		
		// Main-menu UIs are closed and unused pools destroyed before the main menu module is
		// unloaded.
		ObjectPoolManager.DestroyUnusedPools();
		SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineMainMenu.MODULE_ID);

		// Subscribed before ChangeScene, so every load event from this scene change reaches the
		// handler.
		SteinSceneManager.GetInstance().OnSceneLoadEvent += HandleOnFirstSceneLoadEvent;
        SteinSceneManager.GetInstance().ChangeScene(GameMainSceneManager.GetInstance().GetSceneData(sceneId), true);
	}

	void HandleOnFirstSceneLoadEvent(SceneLoadEventType eventType, float progress)
	{
		switch (eventType)
		{
		// MainLoadComplete needs no action; only LoadComplete starts the next step.
		case SceneLoadEventType.MainLoadComplete:
			break;
		case SceneLoadEventType.LoadComplete:
            Debug.Log("Scene Load Complete");
			// Unsubscribes on the first LoadComplete, so the preload below runs for the first
			// scene only and not for later scene changes.
			SteinSceneManager.GetInstance().OnSceneLoadEvent -= HandleOnFirstSceneLoadEvent;
			// The player character is registered with the character manager once the scene has
			// finished loading.
			XBCharacterManager.GetInstance().Add(RoleCharacter.GetInstance());
            FirstScenePreLoadUI();
            PlayerGuideManager.GetInstance().PlayEnterInstGuide(SteinSceneManager.GetInstance().CurSceneId);
			break;
		default:
			SLog.Warnning(this, "Unhandled scene event [" + eventType + "]");
			break;
		}
	}

    void FirstScenePreLoadUI()
    {
        // Subscribes before any module is called, so completion events from these loads are
        // counted.
        SteinModuleManager.GetInstance().moduleLoadCompleteEvt += this.ModuleLoadCompleteEvt;

        firstScenePreLoadUICount = 0;

        FirstSceneCachLoad();

        // Each module not yet loaded adds one to the counter and is requested with its command
        // value.
        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineRoleHead.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, 15));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, 13));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineCharacterHud.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineCharacterHud.MODULE_ID, 2));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineSkillUnLock.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 999));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineRoleBag.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleBag.MODULE_ID, 999));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineShop.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineShop.MODULE_ID, 999));
        }
        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineUnion.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineUnion.MODULE_ID, 999));
        }
        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineFellow.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineFellow.MODULE_ID, 999));
        }
        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineSoul.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineSoul.MODULE_ID, 999));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineOutfitProcess.MODULE_ID, 999));
        }

        if (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAnQi.MODULE_ID) == null)
        {
            firstScenePreLoadUICount++;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineAnQi.MODULE_ID, 999));
        }

        // The final call with -1 never decrements, as -1 is not in the list; it sends the notify
        // at once when no module needed loading.
        ModuleLoadCompleteEvt(-1);
    }

    void ModuleLoadCompleteEvt(int curValue)
    {
        // Only the listed values count as a finished preload; any other value leaves the counter
        // unchanged.
        if (curValue == 7 || curValue == 2 || curValue == 33 || curValue == 9 || curValue == 12 || curValue == 4 || curValue == 60 || curValue == 73 || curValue == 55 || curValue == 13 || curValue == 79)
        {
            firstScenePreLoadUICount--;
        }
        // Example: three missing modules set the count to 3, and the third matching completion
        // brings it to 0, which unsubscribes and sends the scene-enter notify once.
        if (firstScenePreLoadUICount == 0)
        {
            SteinModuleManager.GetInstance().moduleLoadCompleteEvt -= this.ModuleLoadCompleteEvt;
            GameMainSceneManager.GetInstance().SendSceneEnterNotifyMessage();
        }
    }

    void FirstSceneCachLoad()
    {
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            return;
        }
    }

    /// <summary>
    /// Starting from a counter of 0, loading adds 3 and requests 888001; each completion subtracts
    /// one and requests the next, 888002 and then 888003, and the third completion reaches 0 and
    /// sends the notify.
    /// </summary>
    public int[] CinemaCachName = { 888001, 888002, 888003 };
    public void LoadCinemaCach()
    {
        firstScenePreLoadUICount += CinemaCachName.Length;
        // Completion is reported through LoadCompleteInVoke, which calls CinemaLoadComplete for
        // each loaded prefab.
        CinemaLoader.instance.LoadCompleteInVoke = CinemaLoadComplete;
        mCinemeCreateTick = 0;
        CinemaLoader.instance.LoadCinemaPrefabCach(CinemaCachName[mCinemeCreateTick++].ToString());
    }

    private void CinemaLoadComplete(CinemaDirector.Cutscene pComp)
    {
        // Shares the counter with the module preload, so whichever path brings it to zero sends
        // the scene-enter notify.
        firstScenePreLoadUICount--;
        if (firstScenePreLoadUICount == 0)
        {
            SteinModuleManager.GetInstance().moduleLoadCompleteEvt -= this.ModuleLoadCompleteEvt;
            GameMainSceneManager.GetInstance().SendSceneEnterNotifyMessage();
        }else
        {
            CinemaLoader.instance.LoadCinemaPrefabCach(CinemaCachName[mCinemeCreateTick++].ToString());
        }
    }
    
	private void SetupRolePlayer(ProtoLogin.C0104_RoleEnterRespMessage enterResp)
	{
        //0是全区服 1是游戏中心
        SDKConnecterRoot.sPlateformGameCenter = enterResp.launchFromCenter == 1;
        
		// Resolution, view range and dazzle are applied from the settings already held by the role
		// player.
		SettingsData settingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        ResolutionHelper.SetResolutionQuality(settingsData.ScreenResolution);
		SteinSceneCamManager.GetInstance().RoleCamera.ChangeRangeOfView(settingsData.RangeOfView);
		SteinSceneCamManager.GetInstance().SetDazzle(settingsData.Dazzle);
		
		RoleCharacter.GetInstance().SetRoleId(enterResp.roleId.ToString());
		RoleCharacter.GetInstance().RolePlayer.SetName(enterResp.roleName);
		RoleCharacter.GetInstance().PlayerModel.SetCareer(enterResp.career, CommonTools.GetCareerName(enterResp.career));
		RoleCharacter.GetInstance().PlayerModel.HeadIcon = enterResp.headIcon;
        RoleCharacter.GetInstance().PlayerModel.HeadIconBg = enterResp.headIconBg;
        // The fellow map is cleared first and then filled with partner id to level from the
        // response.
        RoleCharacter.GetInstance().PlayerModel.FellowIDList.Clear();
        foreach (ProtoPartner.PartnerDataItem item in enterResp.partnerItems)
        {
            RoleCharacter.GetInstance().PlayerModel.FellowIDList[item.id] = item.level;
        }
        RoleCharacter.GetInstance().PlayerModel.BabyInfo = enterResp.childShapeItem;
		RoleCharacter.GetInstance().RolePlayer.SetResLogicId(enterResp.spriteResId);
		RoleCharacter.GetInstance().RolePlayer.EvilValue = enterResp.evilValue;
		RoleCharacter.GetInstance().RolePlayer.SetSkillGroupPolicy(GameRolePlayer.SkillListType.NormalSkill, enterResp.skillGroupPolicyItem);
		RoleCharacter.GetInstance().RolePlayer.TransitStage = enterResp.transitStage;
		
		RoleCharacter.GetInstance().ChangeMainBip(enterResp.bipResId.ToString());
		foreach (ProtoCommon.RoleOutwardItem item in enterResp.roleOutwardItemList)
		{
            // Each outward item's view id goes through RoleViewReplace before the body part is
            // changed.
            int realRoleViewId = RoleViewReplace.GetInstance().GetReplaceRoleViewID(item.id);
			RoleCharacter.GetInstance().ChangeMainBodypart(item.partType, realRoleViewId.ToString(), item.shadeId);
		}

		RoleCharacter.GetInstance().RolePlayer.SetVipLevel(enterResp.vipLevel);
		RoleCharacter.GetInstance().RolePlayer.SetLevel(enterResp.level);
		RoleCharacter.GetInstance().RolePlayer.SetMaxLevel(enterResp.roleLevelLimit);
		RoleCharacter.GetInstance().RolePlayer.SetExp(enterResp.exp);
		RoleCharacter.GetInstance().RolePlayer.setRoleGrade(enterResp.gradeId);
		RoleCharacter.GetInstance().RolePlayer.SetMarriageInfo(enterResp.marryTitle);
		RoleCharacter.GetInstance().RolePlayer.SetUnionInfo(enterResp.guildName);
		RoleCharacter.GetInstance().ActorModel.ActorCamp = enterResp.camp;
		RoleCharacter.GetInstance().PlayerModel.SetMount(enterResp.mountShapeItem);
        
        RoleCharacter.GetInstance().RolePlayer.setRoleGuildId(enterResp.guildId);
        SDKConnecterRoot.QuerySDKGroup(enterResp.guildId);
		
		RedPointSystem.GetInstance().ClearRedPointList();
		RoleCharacter.GetInstance().speedUpInterval = enterResp.speedUpIntervalTime;
        mShowStarEffectLevel = enterResp.rageOpenLevel;
		
		foreach (ProtoCommon.AttriTypeValueItem item in enterResp.attriList)
		{
			RoleCharacter.GetInstance().SetAtt(item.attriType, item.attriValue);
		}
		
		foreach (ProtoCommon.TokenTypeValueItem item in enterResp.tokenList)
		{
			RoleCharacter.GetInstance().SetTokenAtt(item.type, item.num);
		}
		
		// Checked after the attribute list has been applied; a current hp of 0 adds flag value
		// 16384 to the actor model.
		if (RoleCharacter.GetInstance().ActorModel.CurHp == 0)
		{
			RoleCharacter.GetInstance().ActorModel.AddFlag(16384);
		}
		
		XBSkillList skillList = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill);
		// The normal skill list is cleared before the response's skills are added, so none from a
		// previous role remain.
		skillList.Clear();
		foreach (ProtoSkill.RoleSkillItem item in enterResp.skillList)
		{
			XBSkillInfo skill = new XBSkillInfo(item);
			RoleCharacter.GetInstance().AddSkill(GameRolePlayer.SkillListType.NormalSkill, skill);
		}

        GeniusManager.GetInstance().mSkillShowTypePC =  enterResp.skillOperType == 1 ;//技能显示状态 0普通 1pc

        List<int> array = new List<int>();
		// The jump skills are set up from an empty list.
		RoleCharacter.GetInstance().SetupJumpSkill(array);
		
		// Pack sizes are set from containerMaxSize before the bag container is set up from
		// containerSizeList.
		foreach (ProtoCommon.IntPairItem item in enterResp.containerMaxSize)
		{
			RoleCharacter.GetInstance().RolePlayer.InitPackSize(item.key, item.value);
		}
		RoleCharacter.GetInstance().RolePlayer.InitBagContainer(enterResp.containerSizeList);
		
		// Requests the goods list and then the extra login data (command 105) from the server.
		GameMainManager.GetInstance().SendRequestGoodsListMessage();

        SendRequestLoginData();

        RoleCharacter.GetInstance().hasMount = enterResp.hasMount;
        TeamBaseManager.GetInstance().setInfo(enterResp.teamBaseItemList);
        CommonTools.sFlyHandEffectId = enterResp.flyHandEffectIds;

		#region ******战前预加载 需要用到的协议格式
		CommonTools.WarmUpProtbuffMsg(new ProtoSkill.C0300_SkillApplyRespMessage(), 300);
		#endregion
        #region ******角色换装换翅膀
        for (int i = 0; i < enterResp.roleChangeBodyPartsItems.Count; ++i)
        {
            ProtoLogin.RoleChangeBodyPartsItem item = enterResp.roleChangeBodyPartsItems[i];
            switch(item.type)
            {
                case 0:
                    // Type 0 hides equipment when open is true, the reverse of type 1, where open
                    // shows the wing; any other type is ignored.
                    RoleCharacter.GetInstance().showEquipment = item.open ? false : true;
                    break;
                case 1:
                    RoleCharacter.GetInstance().showWing = item.open;
                    break;
            }
        }

        #endregion
        #region *******角色战前技能由索尔引导变回梅林 幻兽技能
        SoulManager.GetInstance().mRoleSoulChangeSkillID = enterResp.soulBeforeSkillId;
        #endregion
        #region *******TimeStampZone
        // The clock is set up from the server time, cycle and zone before the push check, which
        // also takes serverClock.
        ClockManager.GetInstance().InitClock(enterResp.serverClock, enterResp.clockCycle, enterResp.serverTimeZone);
        #endregion 
        #region *******DShow推送处理
        PushTime.GetInstance().CheckPushInfo(enterResp.serverClock);
        #endregion
        #region *******登陆成功 下载头像信息

        // Both URL dictionaries are cleared and then hold only the current role, mapped to SDK
        // pictures 2 and 0.
        ThumbService.ClearRoleUrlDic();
        ThumbService.SetRoleToUrlDic(RoleCharacter.GetInstance().RolePlayer.RoleId, SDKConnecterRoot.CallGetUserPic(2));

        AvatarService.ClearRoleUrlDic();
        AvatarService.SetRoleToUrlDic(RoleCharacter.GetInstance().RolePlayer.RoleId, SDKConnecterRoot.CallGetUserPic(0));
        #endregion

        // A missing giftActionGoods gives an empty list, so readers of mGiftActionGoods never get
        // null after an enter.
        if (enterResp.giftActionGoods != null)
        {
            mGiftActionGoods = CommonTools.GetItemCell(enterResp.giftActionGoods);
        }
        else
        {
            mGiftActionGoods = new List<ItemCell>();
        }

    }

    private void SendRequestLoginData()
    {
        // Sends an empty addition-data request as command 105.
        C0105_AdditionDataReqMessage message = new C0105_AdditionDataReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(105);
        notification.SetData<C0105_AdditionDataReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    private enum JoinGameState
    {
        NotConnected,
        NotLogin,
        SelectCharacter,
        InGame
    }

    public void ResetJoinState()
    {
		// After a reset, the next Play call connects and logs in again.
		mJoinState = JoinGameState.NotConnected;
    }

	public bool IsJoinStateInGame()
	{
		// True only after a successful role-enter response and until the next reset.
		return (mJoinState == JoinGameState.InGame);
	}

    private static AlertDelegate aas;

    private Notification GetMessage(short cmdId)
    {

        return GameServerHelper.GetInstance().GetMessage(cmdId);

    }



    private void SendMessage(Notification message)
    {

        GameServerHelper.GetInstance().SendMessage(message);

    }



}
