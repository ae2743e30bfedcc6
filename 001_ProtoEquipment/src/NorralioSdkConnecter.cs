/*
 * Logs in and registers against a passport server over a simple WWW network, with no native SDK.
 * CallSDKInit marks init done and hooks this object to the network's events and messages, and
 * CallSDKTerminate undoes that. Login and register set the matching command singleton as mCurCmd,
 * connect to its URL, send its JSON and call the dialog module. OnMessage passes each reply to
 * mCurCmd, whose handler calls back OnLoginResult or OnRegisterResult. Those raise the base
 * class's success or error events. Most other SDK hooks do nothing here.
 */
using UnityEngine;
using System.Text;

public class NorralioSdkConnecter : SDKConnecterBase, IMessageListener
{
	/// <summary>
	/// Stays null until CallSDKInit and becomes null again after terminate. Login and register use
	/// it directly, so they must come after init.
	/// </summary>
	SimpleWWWNetwork mNetwork;
	/// <summary>
	/// Holds the command waiting for a reply; OnMessage routes each incoming WWW message to it.
	/// </summary>
	MGPassportCommandBase mCurCmd;

	/// <summary>
	/// Holds the last message sent, which OnAlertReconnect resends. It is cleared when that same
	/// message comes back.
	/// </summary>
	private MessageBase _curMessage;
	private MessageState _curMsgState;

	public NorralioSdkConnecter()
	{
	}

    public override void CallSDKInit()
    {
		InvokeSDKInitResult(true);

		mNetwork = NetworkConfig.GetNetwork(NetworkType.SimpleWWW) as SimpleWWWNetwork;
		// These subscriptions are removed in CallSDKTerminate, so a terminated network no longer
		// calls back here.
		mNetwork.OnNetworkEvent += HandleOnNetworkEvent;
		mNetwork.AddMessageListener(this);
		mNetwork.Startup(null);
    }

    public override void CallSDKTerminate()
    {
		SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4);

		if (mNetwork != null)
		{
			mNetwork.RemoveMessageListener(this);   //finally remove.
			mNetwork.OnNetworkEvent -= HandleOnNetworkEvent;
			mNetwork.Terminate();
			mNetwork = null;
		}
    }

	void HandleOnNetworkEvent (NetworkEventType eventType, string message)
	{
		switch (eventType)
		{
		case NetworkEventType.RegistErrorEvent:
			// A register error event calls the dialog module and reports a localized message
			// through the error event.
			SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, false);
			InvokeOnSDKError(ManualLangCommon.GetString(1000583));
			Debug.LogError("OnLoginResult Failed [" + eventType + "]");
			break;
		default:
			SLog.Warnning(this, "Unhandled event[" + eventType + "]");
			break;
		}
	}

	public override void CallShowSDKUI(bool show)
	{
		
	}

	public override void CallSetSDKMenuPos(int pos)
	{
		
	}

    public override void CallSDKQuickLogin()
    {
		SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4, null);

		// With saved user data, login is sent at once; without it, the dialog module is called
		// instead.
		if(ClientUserData.HaveLastUser)
		{
			TryLoginWithLastUserData();
		}
		else
		{
			OnNoLastUser();
		}
    }

    public override void CallSDKLogin()
    {
        // Sends login with the current user data, with no saved-user check as in quick login.
        TryLoginWithLastUserData();
    }

    public override void CallSDKLoginBtn(string dParam, bool bEmuIos = false)
    {
		Debug.Log(string.Format("[{0}]", dParam));
    }

    public override void CallSDKLogout()
    {
    }

    public override void CallSDKRegist()
    {
        // The singleton is reused, and its parameters are rebuilt from ClientUserData.CurUser when
        // ToString runs.
        mCurCmd = MGPassportRegist.GetInstance();
        mCurCmd.Setup(this);
        mNetwork.Connect(mCurCmd.GetUrl("passport-gateway.example:50080"));

        SimpleWWWMessage message = mNetwork.GetMessage();
        message.SetContent(mCurCmd.ToString());

        SendMessage(message);
		SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4, null);
    }

    public override void CallSDKBuyProduct(string[] payParam)
    {
        // Reads five entries, so payParam needs at least five items or the indexing throws.
        Debug.Log(string.Format("[{0}][{1}][{2}][{3}][{4}]", payParam[0], payParam[1], payParam[2], payParam[3], payParam[4]));
    }

    public override void CallSDKGameDate(string[] dParam)
    {
        
    }

	public override bool CallSDKShowCenter ()
	{
		return false;
	}

	public override bool CallSDKShowAnchor ()
	{
		return true;
	}

	public override void CallSDKUseCenter(string[] param)
	{

	}

	public override void CallSDKShare(string[] param)
	{
	}

	public override void CallSDKWebView(string url)
	{
	}

    public override void CallSDKGameEvent(string[] dParam)
    {

    }

    public override void CallSDKTrackLevelUpEvent(int newLevel)
    {
        Debug.Log("UnityCallSDKTrackLevelUpEvent [" + newLevel + "]");
    }

	protected override void CallSDKTrackLevelUpEvent(string token)
	{
	}

    public override void CallSDKUpdateUserInfo()
    {

    }
	
	public override void CallSDKClearLocalNoti()
	{
		
	}

	public override void CallSDKRegistLocalNoti(LocalNotificationData notiData)
	{
		
	}
	
	public override void CallSDKRemoveLocalNoti(string notiKey)
	{
		
	}
	
	public override void CallSDKSetIconBadgeNum(int num)
	{
		
	}
	
	public override void CallSDKIncreaseIconBadgeNum()
	{
		
	}
	
	public override void CallSDKDecreaseIconBadgeNum()
	{
	}

	public override void CallSDKHandleEscape()
	{
	}

    public bool OnMessage(MessageBase message)
    {
        // Clears the pending message when its reply arrives, before deciding whether to handle it.
        if (_curMessage == message)
        {
            _curMessage = null;
            _curMsgState = MessageState.None;
        }

        if (mCurCmd == null)
        {
            return false;
        }

		SimpleWWWMessage wwwMessage = message as SimpleWWWMessage;

		if (wwwMessage == null)
		{
			return false;
		}

        // Passes the reply body to the current command, which parses it and calls back
        // OnLoginResult or OnRegisterResult.
        mCurCmd.HandleCallback(wwwMessage.ReadContent());

        return true;
    }

    void Update()
    {
        if (_curMessage == null)
        {
            return;
        }
    }

    protected void OnAlertReconnect(object data)
    {
        Debug.Log("Reconnet");

        // Resends the last message stored by SendMessage.
        SendMessage(_curMessage);
    }

    protected void SendMessage(MessageBase message)
    {
        // Stores the message before sending, so OnMessage can match the reply and a reconnect can
        // resend it.
        _curMessage = message;
        mNetwork.SendMessage(message);
    }

    public void OnLoginResult(MGPassportLogin loginCmd)
    {
        if (loginCmd.IsSuccess)
        {
            InvokeLoginSuccessEvent(GenerateLoginResult());
        }
        else
        {
            InvokeOnSDKError(loginCmd.Error);
        }
    }

    public void OnRegisterResult(MGPassportRegist registCmd)
    {
        if (registCmd.IsSuccess)
        {
            // A successful registration is reported as a login success that carries the user name.
            InvokeLoginSuccessEvent(GenerateLoginResult());
		}
        else
        {
			// On failure, calls the dialog module and then raises the error event with the reply's
			// msg.
			SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, false);
			InvokeOnSDKError(registCmd.Error);
        }
    }

    protected void TryLoginWithLastUserData()
    {
        mCurCmd = MGPassportLogin.GetInstance();
        mCurCmd.Setup(this);
        // This is the same instance just stored in mCurCmd, so the reply goes to the command that
        // built the request.
        mNetwork.Connect(MGPassportLogin.GetInstance().GetUrl("passport-gateway.example:50080"));

        SimpleWWWMessage message = mNetwork.GetMessage();
        message.SetContent(MGPassportLogin.GetInstance().ToString());

        SendMessage(message);
		SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4, null);
    }

    protected void OnNoLastUser()
    {
		SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, false);
    }
    
    protected string GenerateLoginResult()
    {
        // The login result is just the current user name.
        StringBuilder sb = new StringBuilder();

        sb.Append(ClientUserData.CurUser.userName);

        return sb.ToString();
    }

    public override void ReceiveConnecterSDKMessage(string key)
    {
		
    }
}
