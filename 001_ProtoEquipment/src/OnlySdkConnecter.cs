using System;
using UnityEngine;

public class OnlySdkConnecter : SDKConnecterBase
{
	public AndroidJavaClass m_JavaPlatform = null;
	string mExitParam = string.Empty;
	string mLoginParam = string.Empty;

	public OnlySdkConnecter()
	{
	}

	public void SendPlatFormMsg(string[] msg)
	{
		m_JavaPlatform.CallStatic("Decode", msg);
	}

	public void SetString(string Name, string Value)
	{
		m_JavaPlatform.SetStatic<string>(Name, Value);
	}

	public void SetBoolean(string Name, bool Value)
	{
		m_JavaPlatform.SetStatic<bool>(Name, Value);
	}

	public void SetInt(string Name, int Value)
	{
		m_JavaPlatform.SetStatic<int>(Name, Value);
	}

	public string GetString(string Name)
	{
		return m_JavaPlatform.GetStatic<string>(Name);
	}

	public bool GetBoolean(string Name)
	{
		return m_JavaPlatform.GetStatic<bool>(Name);
	}

	public int GetInt(string Name)
	{
		if (m_JavaPlatform == null)
			return 0;
		return m_JavaPlatform.GetStatic<int>(Name);
	}

	public virtual void ReceivePlatFormMessage(string msg)
	{
		
	}

    public override void CallSDKInit()
    {
#if UNITY_EDITOR   
#elif UNITY_ANDROID
		m_JavaPlatform = new AndroidJavaClass("com.norralio.GCD.only.Platform");
		ServerInfoHelper.CHANNEL_ID = Convert.ToInt32(GetString("s_ChannelId"));
#endif
    }

    public override void CallSDKTerminate()
    {
		m_JavaPlatform.CallStatic("Exit", mExitParam);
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
		CallSDKLogin();
    }

    public override void CallSDKLogin()
    {
#if UNITY_EDITOR   
#elif UNITY_ANDROID
		m_JavaPlatform.CallStatic("Logout", mLoginParam);
		m_JavaPlatform.CallStatic("LogIn", mLoginParam);
		SteinModuleManager.GetInstance().CallModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4, null);
#endif
	}

    public override void CallSDKLoginBtn(string dParam, bool bEmuIos = false)
    {
		Debug.Log(dParam);
    }

    public override void CallSDKLogout()
    {
    }

    public override void CallSDKRegist()
    {
	}


	public override void CallSDKBuyProduct(string[] payParam)
    {
#if UNITY_EDITOR   
#elif UNITY_ANDROID
		m_JavaPlatform.CallStatic("Pay", payParam);
#endif
    }

    public override void CallSDKGameDate(string[] dParam)
    {
    }

    public override void CallSDKUseCenter(string[] param)
    {

    }

	public override void CallSDKShare(string[] param)
	{
	}

	public override bool CallSDKShowCenter ()
	{
		return GetBoolean("isShowCenter");
	}

	public override bool CallSDKShowAnchor ()
	{
		string str_gvoice = GetString("s_GVoiceType");
		if (str_gvoice == "") {
			return false;
		}
		int gvoice_type = Convert.ToInt32 (str_gvoice);

		if (gvoice_type != 0) {

			return false;
		} 
		return true;		
	}

	public override void CallSDKGameEvent(string[] dParam)
    {
        Debug.Log("CallSDKGameEvent" + dParam[0]);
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

    public void OnLoginResult()
	{
		ClientUserData.CurUser.userName = GetString("s_LogInMessage");
		ClientUserData.CurUser.sdkToken = GetString("s_LogInMessage2");
		InvokeLoginSuccessEvent(null);
	}

	public void OnLoginResultFail()
	{
		InvokeOnSDKError(null);
	}

	public void OnLogoutResult()
	{
		if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
		{
			GameMainRoleEnterManager.GetInstance().ResetJoinState();
			GameServerHelper.GetInstance().Disconect();
			SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
		}
	}

	public void OnExitResult()
	{
	}

	public void OnPayResult()
	{
		ProtoCharge.C2801_ChargeMoneyListReqMessage cs_message = new ProtoCharge.C2801_ChargeMoneyListReqMessage();
		Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(2801);
		noti.SetData(cs_message);
		GameServerHelper.GetInstance().SendMessage(noti);
	}

	public override void ReceiveConnecterSDKMessage(string key)
	{
		switch (key)
		{
			case "SDK_LOGIN":
				OnLoginResult();
				break;
			case "SDK_LOGIN_FAIL":
				OnLoginResultFail();
				break;
			case "SDK_LOGOUT":
				OnLogoutResult();
				break;
			case "SDK_EXIT":
				OnExitResult();
				break;
			case "SDK_PAY":
				OnPayResult();
				break;
		}
	}
}
