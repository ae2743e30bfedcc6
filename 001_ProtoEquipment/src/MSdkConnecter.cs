/*
 * Connects the game's SDK abstraction to the Msdk platform SDK, and routes GSDK event reporting
 * and TssSdk security calls through the same class. CallSDKInit subscribes every Msdk callback and
 * starts the SDKs. Login and wake-up results either run at once or are parked in fields until
 * CallSDKQuickLogin replays them. A successful login then builds the JSON sdkToken, fills
 * ClientUserData, starts payment through Android Java calls and prepares the share image. Payment
 * results come back as comma-separated strings through ReceiveConnecterSDKMessage. Group calls
 * depend on mSDKGroupRet, which the query callbacks fill and which later join, unbind and wake-up
 * calls read.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Msdk;//add msdk

using System.Net;
using SimpleJson;

using com.tencent.gsdk;
using ProtoBase;
using ProtoCharge;
using ProtoMail;
using ProtoLogin;
using ProtoRole;

using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using ProtoMsdk;


/// <summary>
/// CallSDKInit must run before the other calls, because it attaches every Msdk event handler this
/// class relies on. CallSDKTerminate removes exactly the same set. Each += adds another copy of a
/// handler, so calling CallSDKInit twice without a terminate in between would make every callback
/// run twice.
/// </summary>
public class MSdkConnecter : SDKConnecterBase
{
	/// <summary>
	/// Used as sPlatformEnv whenever PublishSetting.Index is not 1. Index 1 selects "msdk" instead.
	/// The chosen string travels in the login JSON, in the InitMidas argument list and in every
	/// charge callback request.
	/// </summary>
	private const string msdk_env = "msdktest";
	/// <summary>
	/// Holds a login result that arrived outside MAIN_MENU. WakeUpCallback can also fill it from
	/// the SDK login record. CallSDKQuickLogin passes it to LoginCallback and then sets it to null,
	/// so each result is consumed once.
	/// </summary>
	private Msdk.LoginRet mLoginRet;
	/// <summary>
	/// Holds a wake-up that arrived during FIRSTLOAD, when the game cannot react yet.
	/// CallSDKQuickLogin replays it and clears it.
	/// </summary>
	private Msdk.WakeupRet mWakeupRet;
	/// <summary>
	/// Filled only by a successful relation callback and set to null on failure, logout and quick
	/// login. CallGetUserName and CallGetUserPic read it.
	/// </summary>
	private Msdk.RelationRet mRelationRet;
    /// <summary>
    /// Sent as the first element of every argument array passed to the Java side: Pay, PayGoods and
    /// InitMidas.
    /// </summary>
    private const string OfferID = "YOUR_MIDAS_OFFER_ID";

    /// <summary>
    /// Latest group result from any group callback. Null means nothing is known yet. JoinSDKGroup,
    /// UnBindSDKGroup and WakeUpSDKGroup do nothing while it is null, so a QuerySDKGroup answer
    /// must arrive first.
    /// </summary>
    private Msdk.GroupRet mSDKGroupRet = null;

	/// <summary>
	/// Lets only the first CallSDKQuickLogin check notice data before logging in.
	/// </summary>
	private bool mFirst = true;
	/// <summary>
	/// Cached result of the emulator query, filled lazily by CallGetEmulatorName.
	/// </summary>
	private string mEmulatorName = string.Empty;
    /// <summary>
    /// Local path of Splash.jpg, built by LoadShareImg. The QQ text share passes it to WGSendToQQ
    /// as the image path.
    /// </summary>
    private string mCurSplashPicURL = string.Empty;
    /// <summary>
    /// Base64 text of the splash JPEG bytes. Weixin shares decode it back to bytes before sending.
    /// </summary>
    private string mSplashDataStr = string.Empty;
    /// <summary>
    /// Set only for picture shares. OnShareCallBack forwards it to the share module when the share
    /// succeeds.
    /// </summary>
    private string mLastSharePicType = string.Empty;
	/// <summary>
	/// 调用平台的初始化接口，保证平台接口写在此处
	/// </summary>
	public override void CallSDKInit()
    {
        // Default channel. CallSDKLoginBtn switches it between 4503 and 4505 depending on its
        // bEmuIos flag.
        ServerInfoHelper.CHANNEL_ID = 4503;

        // Index 1 selects "msdk" and any other index selects msdk_env. Every later use of the
        // environment string reads this static.
        SDKConnecterRoot.sPlatformEnv = ServerInfoHelper.GetInstance().PublishSetting.Index == 1 ? "msdk" : msdk_env;
        Msdk.WGPlatform.SetPCDebug(false);
		// Handlers are attached before WGPlatform.Init, so any event the SDK raises during or
		// after Init already finds them.
		Msdk.MsdkEvent.Instance.LoginEvent += OnLoginCallBack;
		Msdk.MsdkEvent.Instance.WakeupEvent += OnWakeUpCallback;
		Msdk.MsdkEvent.Instance.ShareEvent += OnShareCallBack;
		Msdk.MsdkEvent.Instance.RelationEvent += OnRelationCallBack;
		Msdk.MsdkEvent.Instance.WebviewEvent += OnWebViewCallBack;
        //QQ群事件回调
        Msdk.MsdkEvent.Instance.OnCreateGroupV2Event += OnCreateGroupV2Event;
        Msdk.MsdkEvent.Instance.QueryGroupInfoV2Event += OnQueryGroupInfoV2Event;
        Msdk.MsdkEvent.Instance.GetGroupCodeV2Event += OnQueryGroupCodeV2Event;
        Msdk.MsdkEvent.Instance.OnJoinGroupV2Event += OnJoinGroupV2Event;
        Msdk.MsdkEvent.Instance.UnbindGroupV2Event += OnUnbindGroupV2Event;

        //微信群事件回调
        Msdk.MsdkEvent.Instance.CreateWXGroupEvent  += OnCreateWXGroupEvent;
        Msdk.MsdkEvent.Instance.JoinWXGroupEvent    += OnJoinWXGroupEvent;
        Msdk.MsdkEvent.Instance.QueryGroupEvent     += OnQueryGroupInfoEvent;


        // Runs after all subscriptions and before the permission call and the GSDK and TssSdk
        // setup below.
        Msdk.WGPlatform.Instance.Init();
        Msdk.WGPlatform.Instance.WGSetPermission((int)Msdk.eOSPermission.WG_PERMISSION_ALL);
        //GSDK Load
        GSDK.Init("YOUR_QQ_APP_ID", false, 1, 1);
        // GSDK event id 0 is reported as successful. The same wrapper later records login attempts
        // (id 9) and login results (id 10).
        SetGSDKEvent(int.Parse("0"), true, "success", false, false);


        DolphineManager.InitDolphin();
        //安全SDK初始化
        TssSdk.TssSdkInit(0u);//YOUR_TSS_GAME_ID

        // Calling it here fills mEmulatorName early, so later calls return the cached name.
        CallGetEmulatorName();

        // Reports success no matter what the calls above did. No result from them is checked.
        InvokeSDKInitResult(true);
	}

	public override void CallSDKTerminate()
	{
		Msdk.MsdkEvent.Instance.LoginEvent -= OnLoginCallBack;
		Msdk.MsdkEvent.Instance.WakeupEvent -= OnWakeUpCallback;
		Msdk.MsdkEvent.Instance.ShareEvent -= OnShareCallBack;
		Msdk.MsdkEvent.Instance.RelationEvent -= OnRelationCallBack;
		Msdk.MsdkEvent.Instance.WebviewEvent -= OnWebViewCallBack;
        //QQ群事件回调
        Msdk.MsdkEvent.Instance.OnCreateGroupV2Event -= OnCreateGroupV2Event;
        Msdk.MsdkEvent.Instance.QueryGroupInfoV2Event -= OnQueryGroupInfoV2Event;
        Msdk.MsdkEvent.Instance.GetGroupCodeV2Event -= OnQueryGroupCodeV2Event;
        Msdk.MsdkEvent.Instance.OnJoinGroupV2Event -= OnJoinGroupV2Event;
        Msdk.MsdkEvent.Instance.UnbindGroupV2Event -= OnUnbindGroupV2Event;

        //微信群事件回调
        Msdk.MsdkEvent.Instance.CreateWXGroupEvent -= OnCreateWXGroupEvent;
        Msdk.MsdkEvent.Instance.JoinWXGroupEvent -= OnJoinWXGroupEvent;
        Msdk.MsdkEvent.Instance.QueryGroupEvent -= OnQueryGroupInfoEvent;

        //关闭Loading界面
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN);
        
	}

	//msdk登录回调
	private void OnLoginCallBack(Msdk.LoginRet loginRet)
	{
		// In MAIN_MENU the result is handled at once and nothing is kept. In any other state it is
		// stored for CallSDKQuickLogin to replay.
		if(SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.MAIN_MENU)) {
			LoginCallback(loginRet);
			mLoginRet = null;
		}else {
			mLoginRet = loginRet;
            if(loginRet != null) {
                //微信QQ切换角色的时候会触发这里，提前保存用户信息，避免返回登录界面时使用空数据
                ClientUserData.CurUser.openID = loginRet.open_id;
                ClientUserData.CurUser.accessToken = loginRet.GetAccessToken();
                ClientUserData.CurUser.refreshToken = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_refresh_token);
                ClientUserData.CurUser.payToken = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
                ClientUserData.CurUser.pf = loginRet.pf;
                ClientUserData.CurUser.pfKey = loginRet.pf_key;
            }
		}
	}
    /// <summary>
    /// Only eFlag_Succ counts as success. Every listed failure flag and any unknown flag fall
    /// through to the same failure branch, which reports GSDK event 10 with the flag number as its
    /// message.
    /// </summary>
    private void LoginCallback(Msdk.LoginRet loginRet)
	{
		switch(loginRet.flag) {
            // Success reports GSDK event 10. On Weixin it also shows a message. It then calls
            // OnLoginResult(true), which still checks the SDK login record itself.
            case (int)Msdk.eFlag.eFlag_Succ:
            SetGSDKEvent(int.Parse("10"), true, "success", false, false);
            switch(loginRet.platform) {
				case (int)Msdk.ePlatform.ePlatform_Weixin:
					AlertHelper.Text(ManualLangCommon.GetString(1001008, false), 3);
					break;
				case (int)Msdk.ePlatform.ePlatform_QQ:
					break;
				case (int)Msdk.ePlatform.ePlatform_Guest:
					break;
				default:
					break;
			}

            OnLoginResult(true);
			break;
            case (int)Msdk.eFlag.eFlag_WX_NotInstall:
            case (int)Msdk.eFlag.eFlag_WX_NotSupportApi:
            case (int)Msdk.eFlag.eFlag_WX_UserCancel:
            case (int)Msdk.eFlag.eFlag_WX_LoginFail:
            case (int)Msdk.eFlag.eFlag_QQ_UserCancel:
            case (int)Msdk.eFlag.eFlag_QQ_LoginFail:
            case (int)Msdk.eFlag.eFlag_QQ_NotInstall:
            case (int)Msdk.eFlag.eFlag_Local_Invalid:
            case (int)Msdk.eFlag.eFlag_Error:
            default:
            SetGSDKEvent(int.Parse("10"), false, loginRet.flag.ToString(), false, false);

            // An invalid local record is logged out before failure is reported. This way the next
            // automatic login does not pick up the same record again.
            if (loginRet.flag == (int)Msdk.eFlag.eFlag_Local_Invalid)
            {
                Msdk.WGPlatform.Instance.WGLogout();
            }
            OnLoginResult(false);
            // Only a Weixin failure shows a message here. QQ and guest failures just reach
            // OnLoginResult(false).
            switch(loginRet.platform) {
				case (int)Msdk.ePlatform.ePlatform_Weixin:
                    AlertHelper.Text(ManualLangCommon.GetString(1001009, false), 3);
					break;
                default:
                    break;
            }
			break;
		}
	}

    //平台拉起的回调
    private void OnWakeUpCallback(WakeupRet wakeupRet)
	{
        // Cleared on every wake-up. Weixin copies messageExt into both the wake-up info and the
        // launch source. QQ reads them from extInfo keys. Other platforms leave the info empty.
        SDKConnecterRoot.sPlatformWakeUpInfo = string.Empty;
	    if(wakeupRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin) {
            SDKConnecterRoot.sPlatformWakeUpInfo = SDKConnecterRoot.sPlatformLaunchFrom = wakeupRet.messageExt;
	    }else if(wakeupRet.platform == (int)Msdk.ePlatform.ePlatform_QQ) {
            // Each matching key overwrites the value, so if a key repeats, its last value is the
            // one kept. QQ invite links built in CallSDKShare carry the "gamedata" value read
            // here.
            List<KVPair> pairs = wakeupRet.extInfo;
	        foreach(KVPair pair in pairs) {
	            if(pair.key.Equals("gamedata")) {
                    SDKConnecterRoot.sPlatformWakeUpInfo = pair.value;
	            }else if(pair.key.Equals("launchfrom")) {
	                SDKConnecterRoot.sPlatformLaunchFrom = pair.value;
	            }
	        }
	    }

        // During FIRSTLOAD the game cannot switch accounts yet, so the result is kept for
        // CallSDKQuickLogin. In other states it is handled now.
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.FIRSTLOAD))
        {
            mWakeupRet = wakeupRet;
        }
        else 
        {
            WakeUpCallback(wakeupRet);
            mWakeupRet = null;
        }
	}
    //分享回调
	private void OnShareCallBack(Msdk.ShareRet shareRet)
	{
        switch(shareRet.flag)
        {
			case (int)Msdk.eFlag.eFlag_Succ:
                // The share module is told only for picture shares, and only when its screen is
                // still open.
                if (!string.IsNullOrEmpty(mLastSharePicType) && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.OP_LAST_SHARE, mLastSharePicType);
                }
				AlertHelper.Text(ManualLangCommon.GetString(9028, false), 3);
                //分享回调统计
                if (!string.IsNullOrEmpty(shareRet.extInfo) && shareRet.extInfo != "messageExt" && shareRet.extInfo != "msdkExtInfo")
                {
                    var request = new C3505_MsdkShareCallBackReqMessage();
                    request.shareExtData = shareRet.extInfo;
                    Notification notification = GameServerHelper.GetInstance().GetMessage(3505);
                    notification.SetData(request);
                    GameServerHelper.GetInstance().SendMessage(notification);
                }
                break;
			// Install failures show the generic share-failed text followed by a platform-specific
			// hint.
			case (int)Msdk.eFlag.eFlag_QQ_NotInstall:
				AlertHelper.Text(ManualLangCommon.GetString(9029, false), 3);
                AlertHelper.Text(ManualLangCommon.GetString(1001010, false), 3);
                break;
            case (int)Msdk.eFlag.eFlag_WX_NotInstall:
				AlertHelper.Text(ManualLangCommon.GetString(9029, false), 3);
                AlertHelper.Text(ManualLangCommon.GetString(1001011, false), 3);
                break;
			default:
				AlertHelper.Text(ManualLangCommon.GetString(9029, false), 3);
                // The raw SDK description and flag are shown only when PublishSetting.Index is not
                // 1.
                if (!string.IsNullOrEmpty(shareRet.desc) && ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
                {
                    AlertHelper.Text(shareRet.desc + " " + shareRet.flag, 3);
                }
				break;
	    }
	}
	//平台拉起的回调
    private void WakeUpCallback(WakeupRet wakeupRet)
	{
		// After a normal or refreshed wake-up, the SDK login record is copied into mLoginRet, but
		// only if it has an open_id. The next CallSDKQuickLogin then logs in with it.
		if(wakeupRet.flag == (int)Msdk.eFlag.eFlag_Succ || wakeupRet.flag == (int)Msdk.eFlag.eFlag_AccountRefresh) {
            Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
			if(loginRet != null && !string.IsNullOrEmpty(loginRet.open_id)) {
				mLoginRet = loginRet;
			}
		}else if(wakeupRet.flag == (int)Msdk.eFlag.eFlag_UrlLogin) {
            //保持当前登录状态
		}else if(wakeupRet.flag == (int)Msdk.eFlag.eFlag_NeedSelectAccount) {
            //在其他平台已经登录，切换登录或创建新账号
			AlertData alertData = new AlertData();
            alertData.title = ManualLangCommon.GetString(9024, false);
            alertData.content = ManualLangCommon.GetString(9025, false);
            // A duration of 0 is passed, and the dialog closes only through its two buttons.
            alertData.duration = 0;
			// Positive button: switch to the account from the wake-up. If WGSwitchUser(false)
			// returns false, the player is logged out and sent back to the login screen.
			alertData.OnBtnPositive = (object o) =>{
                //切换到另一个平台
                if(!Msdk.WGPlatform.Instance.WGSwitchUser(false)) {
                    Msdk.WGPlatform.Instance.WGLogout();
					BackToQuickLogin();
				}
			};
			// Negative button: keep the current account, or start a fresh one. Unlike the positive
			// button, it always returns to the login screen. On a failed switch it logs out first,
			// and on Weixin it also starts a new Weixin login.
			alertData.OnBtnNegtive = (object o) => {
                //创建新账号
                if (!Msdk.WGPlatform.Instance.WGSwitchUser(true))
                {
                    Msdk.WGPlatform.Instance.WGLogout();
                    if (wakeupRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin) {
                        //WeiXin
                        Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Weixin);
                    }
                }
                BackToQuickLogin();
			};
            alertData.BtnName_Positive = ManualLangCommon.GetString(9026, false);
            alertData.BtnName_Negative = ManualLangCommon.GetString(9027, false);
            // Opens the built-in dialog module with index 2, using the alertData built above.
            SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, alertData);
		}else if(wakeupRet.flag == (int)Msdk.eFlag.eFlag_NeedLogin) {
            //需要重新登录
            Msdk.WGPlatform.Instance.WGLogout();
            // The player is logged out and sent back before a new login on the wake-up's platform
            // is started. Platforms other than Weixin and QQ just stay logged out.
            BackToQuickLogin();
			if(wakeupRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin) {
                //WeiXin
                Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Weixin);
			}else if(wakeupRet.platform == (int)Msdk.ePlatform.ePlatform_QQ) {
                //QQ
                Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_QQ);
			}
		}else {
			// Any other flag logs the player out and returns to the login screen.
			Msdk.WGPlatform.Instance.WGLogout();
			BackToQuickLogin();
		}
	}
	/// <summary>
	/// 清除本地消息推送
	/// </summary>
	public override void CallSDKClearPushNotify()
	{
		Msdk.WGPlatform.Instance.WGClearLocalNotifications();
	}
	/// <summary>
	/// 设置离线消息推送
	/// </summary>
	/// <param name="pParam">0标题 1内容 2偏移量  单位秒</param>
	public override void CallSDKPushNotify(string[] pParam)
	{
		// pParam[2] is an offset in seconds. int.Parse throws on text that is not an integer.
		Debug.LogWarning("Next Push in " + pParam[2]);

		DateTime newnow = DateTime.Now;
		newnow = newnow.AddSeconds(int.Parse(pParam[2]));
		
		LocalMessageAndroid msg = new LocalMessageAndroid();
		msg.type = (int)MsdkConst.EAndroidLocalPushType.eLocalPush_common;
		msg.action_type = (int)MsdkConst.EAndroidLocalPushType.eLocalPush_runApp;
		msg.content = pParam[1];
		msg.title = pParam[0];
		// The date is year, two-digit month and two-digit day. For example, month 3 day 7 at 05:04
		// gives a date ending "0307", hour "05" and min "04". Seconds are dropped, so the
		// notification is set to the minute.
		msg.date = newnow.Year.ToString() + newnow.Month.ToString("D2") + newnow.Day.ToString("D2");
		msg.hour = newnow.Hour.ToString("D2");
		msg.min = newnow.Minute.ToString("D2");
		Msdk.WGPlatform.Instance.WGAddLocalNotification(msg);
	}
	/// <summary>
	/// 展示和隐藏SDKUI
	/// </summary>
	/// <param name="show"></param>
	public override void CallShowSDKUI(bool show)
	{
	}
	/// <summary>
	/// 设置SDK菜单的位置
	/// </summary>
	/// <param name="pos"></param>
	public override void CallSetSDKMenuPos(int pos)
	{
	}
	/// <summary>
	/// sdk快速登陆
	/// </summary>
	/// <returns></returns>
	public override void CallSDKQuickLogin()
	{
		mRelationRet = null;//relation每次一定是null
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN, null);
		// Only on the first call, and not while sChecking is set, notices for scene "878" are
		// fetched. If any exist, login is reported as failed and the announcement UI opens. The
		// method returns before any automatic login starts.
		if(mFirst) {
			mFirst = false;
			if(!SDKConnecterRoot.sChecking) {
				List<Msdk.NoticeInfo> msdkNoticeInfo = Msdk.WGPlatform.Instance.WGGetNoticeData("878");
				if(msdkNoticeInfo != null && msdkNoticeInfo.Count > 0) {
					OnLoginResult(false);
					SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_ANNOUCEMENT, msdkNoticeInfo);
					return;
				}
			}
		}
		// GSDK event 9 marks that an automatic login attempt has started.
		SetGSDKEvent(int.Parse("9"), true, "AutoLogin=QQ/WX/GUEST", true, false);
		bool relogined = false;
		// A stored wake-up is replayed first, because WakeUpCallback may fill mLoginRet from the
		// login record and the next block consumes it. A NeedSelectAccount wake-up sets relogined,
		// because its dialog drives the next login.
		if (mWakeupRet != null)
		{
			relogined = mWakeupRet.flag == (int)Msdk.eFlag.eFlag_NeedSelectAccount;
			WakeUpCallback(mWakeupRet);
			mWakeupRet = null;
		}
		if(mLoginRet != null) {
			LoginCallback(mLoginRet);
			mLoginRet = null;
		}else {
			// With nothing to replay, WGLogin is asked to log in with ePlatform_None, and its
			// answer arrives in OnLoginCallBack. This is skipped when the account dialog is
			// already pending.
			if (!relogined)
				Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_None);
		}
    }
    public override void CallSDKLogin()
    {

    }
	/// <summary>
	/// 登陆按钮选择了某平台
	/// </summary>
    public override void CallSDKLoginBtn(string dParam, bool bEmuIos = false)
    {
        // bEmuIos sets the iOS-emulation flag and channel 4505. Otherwise both return to their
        // defaults. This happens before the dParam switch, so an unknown dParam still changes
        // them.
        if (bEmuIos)
        {
            SDKConnecterRoot.sEmuForIOS = true;
            ServerInfoHelper.CHANNEL_ID = 4505;
        }
        else
        {
            SDKConnecterRoot.sEmuForIOS = false;
            ServerInfoHelper.CHANNEL_ID = 4503;
        }
		switch(dParam)
		{
		case "wx":
			SetGSDKEvent(int.Parse("9"), true, "WX", true, false);
			// When the Weixin app is not installed, QR-code login is used instead of the app
			// login.
			if(!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin)) {
				//二维码登陆
				Msdk.WGPlatform.Instance.WGQrCodeLogin(Msdk.ePlatform.ePlatform_Weixin);
			}else {
				Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Weixin);
			}
			break;
		case "qq":
			SetGSDKEvent(int.Parse("9"), true, "QQ", true, false);
			Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_QQ);
			break;
		case "guest":
			SetGSDKEvent(int.Parse("9"), true, "GUEST", true, false);
			Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Guest);
			break;
		}
	}
	/// <summary>
	/// sdk登出，清空登录记录
	/// </summary>
	/// <returns></returns>
	public override void CallSDKLogout()
	{
		// Forgets the profile, so CallGetUserName returns empty until a new relation callback
		// arrives.
		mRelationRet = null;
		Msdk.WGPlatform.Instance.WGLogout();
	}
	/// <summary>
	/// sdk注册方法，跳转到平台注册界面
	/// </summary>
	/// <returns></returns>
	public override void CallSDKRegist()
	{

	}

	/// <summary>
	/// Starts a new login on the platform saved in sPlatformType. Weixin uses QR code when the app
	/// is absent. Other platform values do nothing.
	/// </summary>
	private void CallLoginRet()
	{
		if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin) {
			if(!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin)) {
				//二维码登陆
				Msdk.WGPlatform.Instance.WGQrCodeLogin(Msdk.ePlatform.ePlatform_Weixin);
			}else {
				Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Weixin);
			}
		}else if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ) {
			Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_QQ);
		}
	}
	/// <summary>
	/// 充钻石
	/// </summary>
	/// <param name="payParam">PlateformType objectKey goodsPrice</param>
	/// <returns></returns>
    public override void CallSDKBuyProduct(string[] payParam)
    {
        // Without a login record carrying an open_id, no payment starts. Instead an alert offers a
        // new login on the saved platform type.
        Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
        if (loginRet == null || string.IsNullOrEmpty(loginRet.open_id))
        {
			AlertHelper.openAlert(ManualLangCommon.GetString(1001012, false), ManualLangCommon.GetString(1001013, false), ManualLangCommon.GetString(1001014, false)
                , (o) =>
                {
                    if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
                    {
                        Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_QQ);
                    }
                    else if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
                    {
                        if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
                        {
                            //二维码登陆
                            Msdk.WGPlatform.Instance.WGQrCodeLogin(Msdk.ePlatform.ePlatform_Weixin);
                        }
                        else
                        {
                            Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Weixin);
                        }
                    }
                },
                 ManualLangCommon.GetString(1001015, false), null);
        }
        else
        {
            // "Recharge" builds nine slots: offer, open_id, token, two key names chosen by
            // platform, pf, pf_key, price and object key. A platform other than QQ, Weixin or
            // guest leaves slots 2 to 4 null.
            if (payParam[0].Equals("Recharge"))
            {
                string[] param = new string[9];
                param[0] = OfferID;
                param[1] = loginRet.open_id;
                if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_QQ)
                {
                    param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
                    param[3] = "openid";
                    param[4] = "kp_actoken";
                }
                else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
                {
                    param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_access_token);
                    param[3] = "hy_gameid";
                    param[4] = "wc_actoken";
                }
                else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Guest)
                {
                    param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.st_page_url);
                    param[3] = "hy_gameid";
                    param[4] = "st_dummy";
                }
                param[5] = loginRet.pf;
                param[6] = loginRet.pf_key;
                param[7] = payParam[1];//price
                param[8] = payParam[2];//objkey

                // The Java call is skipped in the editor. Any exception from it is only logged,
                // and nothing is reported back to the caller.
                if (!Application.isEditor)
                {
                    try
                    {
                        //在Android者利用AndroidJavaObject动态创建Android平台下群类
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("Pay", param);
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.ToString());
                    }
                }
            }
            else if (payParam[0].Equals("Goods"))
            {
                // "Goods" adds a tenth slot for the count, so payParam must hold at least four
                // entries here.
                string[] param = new string[10];
                param[0] = OfferID;
                param[1] = loginRet.open_id;
                if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_QQ)
                {
                    param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
                    param[3] = "openid";
                    param[4] = "kp_actoken";
                }
                else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
                {
                    param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_access_token);
                    param[3] = "hy_gameid";
                    param[4] = "wc_actoken";
                }
                else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Guest)
                {
                    param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.st_page_url);
                    param[3] = "hy_gameid";
                    param[4] = "st_dummy";
                }
                param[5] = loginRet.pf;
                param[6] = loginRet.pf_key;
                param[7] = payParam[1];
                param[8] = payParam[2];//objkey
                param[9] = payParam[3];//count

                if (!Application.isEditor)
                {
                    try
                    {
                        //在Android者利用AndroidJavaObject动态创建Android平台下群类
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("PayGoods", param);
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.ToString());
                    }
                }
            }
        }
    }
    public override void CallSDKGameDate(string[] dParam)
    {

    }
    public override bool CallSDKShowCenter()
    {
        // Always false, while CallSDKShowAnchor always returns true.
        return false;
    }
    public override bool CallSDKShowAnchor()
    {
        return true;
    }
    public override void CallSDKUseCenter(string[] param)
    {

    }

	private void OnRelationCallBack(Msdk.RelationRet ret)
	{
		// Only a successful result is kept. A failed one clears any profile stored before.
		if(ret.flag == (int)Msdk.eFlag.eFlag_Succ) {
			mRelationRet = ret;
		}else {
			mRelationRet = null;
		}
	}
	/// <summary>
	/// 获取用户昵称
	/// </summary>
	/// <returns></returns>
	public override string CallGetUserName()
	{
		// A name is given only when exactly one person is in the stored result. Otherwise the
		// result is empty.
		if(mRelationRet != null && mRelationRet.persons != null && mRelationRet.persons.Count == 1) {
			return mRelationRet.persons[0].nickName;
		}else {
			return string.Empty;
		}
	}

    public override string GetChannelId()
    {
        return Msdk.WGPlatform.Instance.WGGetChannelId();
    }

	/// <summary>
	/// 获取用户头像
	/// </summary>
	/// <param name="sizeType">0-（40x40）1-（100x100）2-（300x300）</param>
	/// <returns></returns>
	public override string CallGetUserPic(int sizeType)
	{
		// sizeType 0, 1 and 2 map to small, middle and large pictures. Any other value, or no
		// single stored person, gives an empty string.
		if(mRelationRet != null && mRelationRet.persons != null && mRelationRet.persons.Count == 1) {
			switch(sizeType) {
			case 0:
				return mRelationRet.persons[0].pictureSmall;
			case 1:
				return mRelationRet.persons[0].pictureMiddle;
			case 2:
				return mRelationRet.persons[0].pictureLarge;
			}
		}
		return string.Empty;
	}

    public override string CallGetEmulatorName()
    {
        // The query runs while the cache is empty. A null answer is returned as empty and is asked
        // for again on the next call.
        if (string.IsNullOrEmpty(mEmulatorName))
        {
            mEmulatorName = TssSdk2.Tp2GetEmulatorName(false);
        }
        if(mEmulatorName == null) {
            return string.Empty;
        }
        return mEmulatorName;
    }

    //读取分享图片，设置
    public void LoadShareImg()
    {
        // Work is done only while the path or the data is still empty. Once both are filled, later
        // calls do nothing.
        if (string.IsNullOrEmpty(mCurSplashPicURL) || string.IsNullOrEmpty(mSplashDataStr))
        {
            string documentsPath = "";
            // Mobile uses persistentDataPath and the Windows player uses dataPath. The editor
            // strips "/Assets", so "C:/Proj/Assets" becomes "C:/Proj" and the file lands at
            // "C:/Proj/Splash.jpg". Other platforms use an empty prefix.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                documentsPath = Application.persistentDataPath;
            }
            else if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                documentsPath = Application.dataPath;
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                documentsPath = Application.dataPath;
                documentsPath = documentsPath.Replace("/Assets", null);
            }
            mCurSplashPicURL = documentsPath + "/Splash.jpg";

            bool needLoad = false;
            // A file saved earlier is read and base64-encoded directly, and the bundle load is
            // skipped.
            if (System.IO.File.Exists(mCurSplashPicURL))
            {
                byte[] imageData = System.IO.File.ReadAllBytes(mCurSplashPicURL);
                mSplashDataStr = Convert.ToBase64String(imageData);
                needLoad = true;
            }
            if (!needLoad)
            {
                // Otherwise the texture is loaded asynchronously, so mSplashDataStr stays empty
                // until the callback runs. If loading fails, nothing is stored and the next call
                // tries again.
                IAsyncResult<Texture> op = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.TEX.ToString() + "/Splash");
                op.OnCallback((r) =>
                {
                    if (!string.IsNullOrEmpty(r.Error))
                    {
                        Debug.LogWarningFormat("加载文理图 Splash 失败.Error：{0}", op.Error);
                        return;
                    }
                    Texture2D pic = r.Result as Texture2D;//图片类型，一定是jpg
                    // The texture is encoded to JPEG, then stored as base64 and written to the
                    // path. A later session then finds the file and skips this load.
                    byte[] imageData = pic.EncodeToJPG();//编码成jpg类型
                    mSplashDataStr = Convert.ToBase64String(imageData);

                    //保存图片到本地，供分享使用
                    System.IO.File.WriteAllBytes(mCurSplashPicURL, imageData);
                });
            }
        }
    }
	/// <summary>
	/// 分享
	/// </summary>
	/// <param name="param">平台类型 分享文字 平台类型 分享图片 平台类型 标题 连接地址 文字描述 平台类型 标题 连接地址 文字描述 图片数量 图片路径 </param>
	/// <returns></returns>
	public override void CallSDKShare(string[] param)
	{
        // Cleared first so that only a picture share can leave a type for OnShareCallBack.
        // param[0] must match one of the mode strings exactly, including "Pictiure".
        mLastSharePicType = string.Empty;

        switch(param[0])
        {
        case "Pictiure":
            // param[1] chooses the target and param[2] is passed on as the photo path. An unknown
            // target shares nothing, but mLastSharePicType still keeps it.
            string picType = param[1];
            string decribe = param[2];
            mLastSharePicType = picType;
            switch (picType)
            {
                case "QQ":
                    if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_QQ))
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(9023, false), 3);
                    }
                    else
                    {
                        Msdk.WGPlatform.Instance.WGSendToQQWithPhoto(Msdk.eQQScene.QQScene_Session, decribe);
                    }
                    //根据描述，发送平台图片
                    break;
                case "WeiXin":
                    if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(9022, false), 3);
                    }
                    else
                    {
                        string tips = "MSG_SHARE_FRIEND_CROWN";
                        string msg = "messageExt";
                        string lBtnTips = "WECHAT_SNS_JUMP_APP";
                        // These literal keys go to the Weixin photo share. The "messageExt" value
                        // is one of the defaults OnShareCallBack leaves out of reporting.
                        Msdk.WGPlatform.Instance.WGSendToWeixinWithPhotoPath(Msdk.eWechatScene.WechatScene_Session, tips, decribe, msg, lBtnTips);
                    }
                    break;
                case "QQ_Zone":
                    if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_QQ))
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(9023, false), 3);
                    }
                    else
                    {
                        Msdk.WGPlatform.Instance.WGSendToQQWithPhoto(Msdk.eQQScene.QQScene_QZone, decribe);
                    }
                    break;
                case "WeiXin_Zone":
                    if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(9022, false), 3);
                    }
                    else
                    {
                        string tips = "MSG_SHARE_MOMENT_CROWN";
                        string msg = "messageExt";
                        string lBtnTips = "WECHAT_SNS_JUMP_APP";
                        Msdk.WGPlatform.Instance.WGSendToWeixinWithPhotoPath(Msdk.eWechatScene.WechatScene_Timeline, tips, decribe, msg, lBtnTips);
                    }
                    break;
            }
            break;
        case "WX_MSG_EXT":
		// Needs at least six entries, because param[5] is read in every case. "6" picks the heart
		// wording and tips, and any other value picks the invite wording. param[3] and param[4]
		// override the title and description when they are present and not empty.
		if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin) {
			if(!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin)) {
				AlertHelper.Text(ManualLangCommon.GetString(9022, false), 3);
				return;
			}
			string url = param[1];
			string title = string.Empty;
			// The fallback title is a localized format filled with the current role's name.
			if(param.Length >= 4 && !string.IsNullOrEmpty(param[3])) {
				title = param[3];
			}else {
				if(param[5].Equals("6")) {
					title = string.Format(ManualLangCommon.GetString(1001122, false), RoleCharacter.GetInstance().RolePlayer.Name);
				}else {
					title = string.Format(ManualLangCommon.GetString(1001123, false), RoleCharacter.GetInstance().RolePlayer.Name);
				}
			}
			string desc = string.Empty;
			if(param.Length >= 5 && !string.IsNullOrEmpty(param[4])) {
				desc = param[4];
			}else {
				desc = ManualLangCommon.GetString(1001019, false);
			}

            string lImageUrl = string.Empty;
			string tips = param[5].Equals("6")?"MSG_heart_send":"MSG_INVITE";
            string thirdMessage = param[2];
		    string msg = "msdkExtInfo";
		    if(param.Length >= 7 && !string.IsNullOrEmpty(param[6])) {
                msg = param[6];
                Debug.LogWarning("Share_MSG_EXT " + param[6]);
		    }
		    // The splash bytes filled by LoadShareImg after login serve as the thumbnail, and
		    // their length is passed alongside them.
		    byte[] d = System.Convert.FromBase64String(mSplashDataStr); //读取图片byte
		    Msdk.WGPlatform.Instance.WGSendToWeixinWithUrl(Msdk.eWechatScene.WechatScene_Session, title, desc, url, tips, d, d.Length, thirdMessage);
		}else if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ) {
			// The QQ branch reads the login record for the sender's open_id, which goes into the
			// jump link below.
			Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
			string url = param[1];
			string title = string.Empty;
			if (param.Length >= 4 && !string.IsNullOrEmpty(param[3]))
			{
				title = param[3];
			}
			else
			{
				if (param[5].Equals("6"))
				{
					title = string.Format(ManualLangCommon.GetString(1001122, false), RoleCharacter.GetInstance().RolePlayer.Name);
				}
				else
				{
					title = string.Format(ManualLangCommon.GetString(1001123, false), RoleCharacter.GetInstance().RolePlayer.Name);
				}
			}
			string desc = string.Empty;
			if (param.Length >= 5 && !string.IsNullOrEmpty(param[4]))
			{
				desc = param[4];
			}
			else
			{
				desc = ManualLangCommon.GetString(1001019, false);
			}
			
			string lImageUrl = string.Empty;
			string tips = param[5].Equals("6") ? "MSG_HEART_SEND" : "MSG_INVITE";
			string thirdMessage = string.Empty;
            string msg = "msdkExtInfo";
			if (param.Length >= 7 && !string.IsNullOrEmpty(param[6]))
			{
				msg = param[6];
			}
			//未指定活动图片，使用平台图片
			lImageUrl = "http://img1.gtimg.com/gamezone/pics/hv1/102/68/2301/149639967.jpg";
			
			string receiverOpenId = string.Empty;
			if (param[5].Equals("6"))
			{
				// The link carries the sender's open_id as originuin and param[2] as gamedata. A
				// QQ wake-up later hands that value to OnWakeUpCallback under its "gamedata" key.
				receiverOpenId = "http://gamecenter.qq.com/gcjump?appid=" + "YOUR_QQ_APP_ID" + "&pf" + "=invite" + "&plat" + "=qq" + "&from" + "=androidqq" + "&ADTAG" + "=gameobj.msg_heart" + "&originuin=" + loginRet.open_id + "&platformdata" + "=platformdata" + "&gamedata" + "=" + param[2];
			}
			else
			{
				receiverOpenId = "http://gamecenter.qq.com/gcjump?appid=" + "YOUR_QQ_APP_ID" + "&pf" + "=invite" + "&plat" + "=qq" + "&from" + "=androidqq" + "&ADTAG" + "=gameobj.msg_invite" + "&originuin=" + loginRet.open_id + "&platformdata" + "=platformdata" + "&gamedata" + "=" + param[2];
			}
			Msdk.WGPlatform.Instance.WGSendToQQGameFriend(1, url, title, desc, receiverOpenId, lImageUrl, thirdMessage, tips, msg);
            }
            break;
        // On Weixin, param[1] to param[3] go straight to WGSendToWeixin with the splash bytes. On
        // QQ, param[3] is used both as gamedata in the link and as the test for "Friend": "Friend"
        // picks a session, anything else picks QZone.
        case "NORMAL_TEXT":
            if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
            {
                byte[] data = System.Convert.FromBase64String(mSplashDataStr);//暂时15K，用小图避免分享出错
                Msdk.WGPlatform.Instance.WGSendToWeixin(param[1], param[2], param[3], data, data.Length, string.Empty);
            }
            else if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
            {
                Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();

                //QQ邀请
                string url = "http://gamecenter.qq.com/gcjump?appid=" + "YOUR_QQ_APP_ID" + "&pf" + "=invite" + "&plat" + "=qq" + "&from" + "=androidqq" + "&ADTAG" + "=gameobj.msg_invite" + "&originuin=" + loginRet.open_id + "&platformdata" + "=platformdata" + "&gamedata" + "=" + param[3];
                bool tFriend = param[3].Equals("Friend");
                // Unlike the Weixin paths, QQ gets the local file path and the length of that path
                // string, not image bytes.
                Msdk.WGPlatform.Instance.WGSendToQQ(tFriend ? Msdk.eQQScene.QQScene_Session : Msdk.eQQScene.QQScene_QZone, param[1], param[2], url, mCurSplashPicURL, mCurSplashPicURL.Length);
            }                
            break;
        // Only Weixin reacts. param[1] picks session or timeline, param[3] to param[5] are title,
        // description and link, and param[2] is passed last. Any other scene value, or a
        // non-Weixin platform, sends nothing.
        case "URL":
            if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
            {
                string miniScene = param[1];
                byte[] data = System.Convert.FromBase64String(mSplashDataStr);//暂时15K，用小图避免分享出错
                string lTips = "MSG_INVITE";
                switch (miniScene)
                {
                    case "WeiXin":
                        Msdk.WGPlatform.Instance.WGSendToWeixinWithUrl(Msdk.eWechatScene.WechatScene_Session, param[3], param[4], param[5], lTips, data, data.Length, param[2]);
                        break;
                    case "WeiXin_Zone":
                        Msdk.WGPlatform.Instance.WGSendToWeixinWithUrl(Msdk.eWechatScene.WechatScene_Timeline, param[3], param[4], param[5], lTips, data, data.Length, param[2]);
                        break;
                }
            }
            break;
        }
	}

    private void OnWebViewCallBack(Msdk.WebviewRet ret)
    {
    }
    public override void CallSDKWebView(string url)
    {
        Msdk.WGPlatform.Instance.WGOpenUrl(url);
    }


    //通用gsdk解释
    public override void CallSDKGameEvent(string[] dParam)
    {
        // dParam[0] picks the category, and the following entries are read without checking the
        // array length.
        switch (dParam[0])
        {
            // dParam[1] is the GSDK event id. dParam[2], dParam[4] and dParam[5] count as true
            // only when they are "1", and dParam[3] is the message. For example,
            // {"0","17","1","ok","0","1"} becomes SetGSDKEvent(17, true, "ok", false, true).
            case "0":
            {
                switch (dParam[1])
                {
                    case "17"://登录完成传入
                        {
                            // Event 17 also registers the player with TssSdk, using the platform's
                            // entry id and app id, the current server id parsed as uint, and the
                            // role id. Other platforms skip this.
                            if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)//QQ
                            {
                                TssSdk.TssSdkSetUserInfoEx(TssSdk.EENTRYID.ENTRY_ID_QQ, ClientUserData.CurUser.openID, "YOUR_QQ_APP_ID", uint.Parse(ServerInfoHelper.GetInstance().CurServer.ServerId), RoleCharacter.GetInstance().RolePlayer.RoleId);
                            }
                            else if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
                            {
                                TssSdk.TssSdkSetUserInfoEx(TssSdk.EENTRYID.ENTRY_ID_MM, ClientUserData.CurUser.openID, "YOUR_WX_APP_ID", uint.Parse(ServerInfoHelper.GetInstance().CurServer.ServerId), RoleCharacter.GetInstance().RolePlayer.RoleId);
                            }
                            break;
                        }
                }
                SetGSDKEvent(int.Parse(dParam[1]), dParam[2].Equals("1"), dParam[3], dParam[4].Equals("1"), dParam[5].Equals("1"));
                break;
            }
            case "1":
            {
                // Pairs are read from positions 1 and 2, 3 and 4, and so on, up to four pairs. A
                // length of 4 gives only one pair, because dParam[3] has no value. A repeated key
                // keeps its later value, and entries past index 8 are ignored.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (dParam.Length >= 3)
                {
                    dic[dParam[1]] = dParam[2];
                }
                if (dParam.Length >= 5)
                {
                    dic[dParam[3]] = dParam[4];
                }
                if (dParam.Length >= 7)
                {
                    dic[dParam[5]] = dParam[6];
                }
                if (dParam.Length >= 9)
                {
                    dic[dParam[7]] = dParam[8];
                }
                GSDK.ReportEvent("ClientEvent", dic);
                break;
            }
            // Any value other than "start" counts as the end of PVP. Both GSDK and the TssSdk game
            // status are updated.
            case "4"://进入PVP
                {
                    if (dParam[1].Equals("start"))//开始游戏
                    {
                        GSDK.Start(ServerInfoHelper.GetInstance().CurServer.ServerId, SteinSceneManager.GetInstance().CurSceneId, ServerInfoHelper.GetInstance().CurServer.Ip);
                        TssSdk.TssSdkSetGameStatus(TssSdk.EGAMESTATUS.GAME_STATUS_START_PVP);

                    }
                    else
                    {
                        GSDK.End();
                        TssSdk.TssSdkSetGameStatus(TssSdk.EGAMESTATUS.GAME_STATUS_END_PVP);
                    }
                    break;
                }
            // PVE only starts or ends the GSDK session. The TssSdk status is not changed.
            case "7"://进入PVE
                {
                    if (dParam[1].Equals("start"))//开始游戏
                    {
                        GSDK.Start(ServerInfoHelper.GetInstance().CurServer.ServerId, SteinSceneManager.GetInstance().CurSceneId, ServerInfoHelper.GetInstance().CurServer.Ip);

                    }
                    else
                    {
                        GSDK.End();

                    }
                    break;
                }
            // "start" marks the game as in the foreground. Any other value marks it as in the
            // background.
            case "6":
                {
                    if (dParam[1].Equals("start"))//开始游戏
                    {
                        TssSdk.TssSdkSetGameStatus(TssSdk.EGAMESTATUS.GAME_STATUS_FRONTEND);

                    }
                    else
                    {
                        TssSdk.TssSdkSetGameStatus(TssSdk.EGAMESTATUS.GAME_STATUS_BACKEND);

                    }
                    break;
                }
            case "5":
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (dParam.Length >= 3)
                {
                    dic[dParam[1]] = dParam[2];
                }
                if (dParam.Length >= 5)
                {
                    dic[dParam[3]] = dParam[4];
                }
                if (dParam.Length >= 7)
                {
                    dic[dParam[5]] = dParam[6];
                }
                if (dParam.Length >= 9)
                {
                    dic[dParam[7]] = dParam[8];
                }
                GSDK.ReportEvent("ClientEvent", dic);
                break;
            }
            case "8":
                {
                    TssSdk.TssSdkSetGameStatus(TssSdk.EGAMESTATUS.GAME_STATUS_UPDATE_FINISHED);
                    break;
                }
            case "9":
                {
                    Msdk.WGPlatform.Instance.WGReportPrajna(dParam[1]);
                    break;
                }
        }
    }
    //上传TP2报告//单独协议
    public override void CallTssReport(bool bSend, byte[] data = null,int length = 0)
    {
        // With bSend true, a pending TssSdk report is sent to the server. With bSend false, server
        // data goes back to TssSdk. length is cast to ushort, so values above 65535 wrap around.
        if (bSend)
        {
            // 获取安全SDK上报数据，并发送给游戏服务器。发送成功后删除。
            IntPtr header = TssSdk.tss_get_report_data();
            if (header != IntPtr.Zero)
            {
                TssSdk.AntiDataInfo info = new TssSdk.AntiDataInfo();

                // The header holds a 16-bit length at offset 0 and a pointer at offset 2: eight
                // bytes wide on 64-bit, four on 32-bit. If neither check matches, info keeps a
                // zero pointer and SendDataToSvr sends nothing.
                if (TssSdk.Is64bit())
                {
                    // The length is read as a signed short and cast back. A stored length of 40000
                    // reads as -25536, and the ushort cast restores 40000.
                    short len64 = Marshal.ReadInt16(header, 0);
                    Int64 ptr64 = Marshal.ReadInt64(header, sizeof(ushort));
                    info.anti_data_len = (ushort)len64;// data_len64;
                    info.anti_data = new IntPtr(ptr64);// data_ptr64;
                }
                else if (TssSdk.Is32bit())
                {
                    short len32 = Marshal.ReadInt16(header, 0);
                    int ptr32 = Marshal.ReadInt32(header, sizeof(ushort));
                    info.anti_data_len = (ushort)len32;// data_len32;
                    info.anti_data = new IntPtr(ptr32);// data_ptr32;
                }

                // SendDataToSvr returns true in every case, so the report is deleted once any
                // attempt has been made.
                if (SendDataToSvr(info))
                {
                    TssSdk.tss_del_report_data(header);
                }
            }
        }
        else { 
            //通过服务器对数据进行分析判断,将结果反馈给安全SDK
            TssSdk.TssSdkRcvAntiData(data, (ushort)length);
        }
    }

    /// <summary>
    /// Copies anti_data_len bytes from the native buffer into a managed array and sends them as
    /// message 23. The copy runs before CallTssReport deletes the report, so the buffer is read
    /// while the header is still held.
    /// </summary>
    bool SendDataToSvr(TssSdk.AntiDataInfo info)
    {
        if (info.anti_data != System.IntPtr.Zero)
        {
            byte[] data = new byte[info.anti_data_len];
            System.Runtime.InteropServices.Marshal.Copy(info.anti_data, data, 0, info.anti_data_len);

            var request = new C0023_TssAntiDataReqMessage();
            request.anti_data = data;
            Notification notification = GameServerHelper.GetInstance().GetMessage(23);
            notification.SetData(request);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        return true;
    }
    public override void CallSDKTrackLevelUpEvent(int newLevel)
    {
    }
    protected override void CallSDKTrackLevelUpEvent(string token)
    {
    }
    public override void CallSDKUpdateUserInfo()
    {
    }
    public override void CallSDKClearLocalNoti() {
    }

	//没有用到注册本地消息，推送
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

    public override void CallSDKHandleEscape() {
    }

    private void OnLoginResult(bool bLogin)
    {
        // The success path still rereads the SDK login record. Without an open_id it reports an
        // SDK error and nothing else.
        if (bLogin)
        {
            Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
            if (loginRet == null || string.IsNullOrEmpty(loginRet.open_id))
            {
                InvokeOnSDKError(null);
                return;
            }
            ClientUserData.CurUser.userName = "norralio-only-sdk";
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj["openid"] = loginRet.open_id;
            obj["openkey"] = loginRet.GetAccessToken();
            obj["refreshToken"] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_refresh_token);
            obj["payToken"] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
            obj["pf"] = loginRet.pf;
            obj["pfkey"] = loginRet.pf_key;
            obj["type"] = loginRet.platform;
            // Both entries first receive the environment string. The loop below replaces "userip"
            // with each IPv4 address of the host in turn, so the last one found is kept. With no
            // IPv4 address, it stays the environment string.
            obj["env"] = SDKConnecterRoot.sPlatformEnv;
            //获取用户ip
            obj["userip"] = SDKConnecterRoot.sPlatformEnv;
            obj["iosReview"] = SDKConnecterRoot.sChecking;//不加会报错。
            string name = Dns.GetHostName();
            IPHostEntry ipEntry = Dns.GetHostEntry(name);
            IPAddress[] addr = ipEntry.AddressList;
            foreach (IPAddress ipa in addr)
            {
                if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    obj["userip"] = ipa.ToString();
                }
            }
            // Asks the SDK for the player's own profile on Weixin or QQ. Guest logins make no
            // query.
            switch (loginRet.platform)
            {
                case (int)Msdk.ePlatform.ePlatform_Weixin:
                    Msdk.WGPlatform.Instance.WGQueryWXMyInfo();
                    break;
                case (int)Msdk.ePlatform.ePlatform_QQ:
                    Msdk.WGPlatform.Instance.WGQueryQQMyInfo();
                    break;
            }

            // The JSON string of the fields above becomes the sdkToken. The same credentials are
            // also copied into ClientUserData one by one.
            string sdkToken = SimpleJson.SimpleJson.SerializeObject(obj);
            ClientUserData.CurUser.sdkToken = sdkToken;
            ClientUserData.CurUser.openID = loginRet.open_id;
            ClientUserData.CurUser.accessToken = loginRet.GetAccessToken();
            ClientUserData.CurUser.refreshToken = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_refresh_token);
            ClientUserData.CurUser.payToken = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
            ClientUserData.CurUser.pf = loginRet.pf;
            ClientUserData.CurUser.pfKey = loginRet.pf_key;
            // In this class sPlatformType is set only here. Share, group, payment and re-login
            // branches all read it.
            SDKConnecterRoot.sPlatformType = loginRet.platform;
            // Runs in this order: the success event, payment setup, then the GSDK user name and
            // the share image preload. By the time any share runs, the splash data has had the
            // chance to load.
            InvokeLoginSuccessEvent(null);
            InitMidas();//初始化米大师
            GSDK.SetUserName(loginRet.platform, loginRet.open_id);
            //读取分享图片
            LoadShareImg();
        }
        else
        {
            InvokeOnSDKError(null);
        }
    }

    //游戏初始化时候走的
    private void InitMidas()
    {
        Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
        if (loginRet == null || string.IsNullOrEmpty(loginRet.open_id) || loginRet.flag == (int)Msdk.eFlag.eFlag_Local_Invalid)
        {
            return;
        }

        //票据校验中
        if (loginRet.flag == (int)Msdk.eFlag.eFlag_Checking_Token)
        {
            return;
        }

        string[] param = new string[8];
        param[0] = OfferID;
        param[1] = loginRet.open_id;//openid
        if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_QQ)
        {
            param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
            param[3] = "openid";
            param[4] = "kp_actoken";
        }
        else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
        {
            param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_access_token);
            param[3] = "hy_gameid";
            param[4] = "wc_actoken";
        }
        else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Guest)
        {
            param[2] = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.st_page_url);
            param[3] = "hy_gameid";
            param[4] = "st_dummy";
        }
        param[5] = loginRet.pf;
        param[6] = loginRet.pf_key;
        param[7] = SDKConnecterRoot.sPlatformEnv;//依靠平台环境改的

        if (!Application.isEditor)
        {
            try
            {
                //在Android者利用AndroidJavaObject动态创建Android平台下群类
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("InitMidas", param);
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
            }
        }
    }


    /// <summary>
    /// Where the player is sent depends on the current game state. In combat the connection is
    /// dropped and the game goes back to main. In the main menu the login flow restarts. Any other
    /// state waits for the next state change.
    /// </summary>
    private void BackToQuickLogin()
    {
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
        {
            GameMainRoleEnterManager.GetInstance().ResetJoinState();//回到游戏内MAIN界面
            GameServerHelper.GetInstance().Disconect();
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
        }
        else if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.MAIN_MENU))
        {
            //说明停留在mainmenu页面，判断是否有选服界面，如果有那么已经切换到下一个账户登录。
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE)
                || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_SELECT_SERVER))
            {
                GameMainRoleEnterManager.GetInstance().ResetJoinState();//回到游戏内MAIN界面
                GameServerHelper.GetInstance().Disconect();
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN, null);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN, null);

                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE);
                //退回登录界面
                (SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).BeginSDKLogin();
            }
            else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN))
            {
                //登录loading界面，没有打开选服和选角界面时切换到登录界面
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_SDK_INIT_FINISH, false);
            }
        }
        else
        {
            //对于其他关键状态中，就不返回登录界面
            SteinGameCore.GetInstance().GameMainStateMachine.StateChangeEvent -= StateChangeDele;
            SteinGameCore.GetInstance().GameMainStateMachine.StateChangeEvent += StateChangeDele;
        }
    }
    //状态切换后，如果进入战斗则退回主界面
    private void StateChangeDele(SteinState<SteinGameCore, SteinGameCore.CORE_STATE> newState,SteinState<SteinGameCore, SteinGameCore.CORE_STATE> oldState, SteinGameCore owner)
    {
        // Runs once: it unsubscribes first. If the new state is not IN_COMBAT, nothing happens,
        // and no further return to login is scheduled.
        SteinGameCore.GetInstance().GameMainStateMachine.StateChangeEvent -= StateChangeDele;
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
        {
            GameMainRoleEnterManager.GetInstance().ResetJoinState();//回到游戏内MAIN界面
            GameServerHelper.GetInstance().Disconect();
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
        }
    }

    public override void ReceiveConnecterSDKMessage(string[] msgs)
    {
        switch (msgs[0])
        {
            // A token refresh reuses the charge callback with refreshTocken true and no extra
            // info.
            case "RefreshTocken":
                OnChargeCallBack(true, string.Empty);
                break;
        }
    }

    public override void ReceiveConnecterSDKMessage(string key)
    {
        // Fields are split on commas, and param[1] to param[5] must exist. For example,
        // "PayComplete,ch,0,0,ok,ext" gives SetPayEvent("1","0","ch","0","0","ok","ext") and then
        // OnChargeCallBack(false,"ext"). A comma inside a field shifts the fields after it.
        string[] param = key.Split(new char[] { ',' }); 
        switch (param[0])
        {
            case "PayComplete":
                // pay_type "1" means recharge and "2" means goods. pay_result "0" means complete,
                // "1" cancel and "2" fail. Only a recharge completion notifies the server here.
                SetPayEvent("1", "0", param[1], param[2], param[3], param[4] , param[5]);
                OnChargeCallBack(false, param[5]);
                break;
            case "PayFail":
                SetPayEvent("1", "2", param[1], param[2], param[3], param[4], param[5]);
                break;
            case "PayCancle":
                SetPayEvent("1", "1", param[1], param[2], param[3], param[4], param[5]);
                break;
            case "PayGoodsComplete":
                SetPayEvent("2", "0", param[1], param[2], param[3], param[4], param[5]);
                break;
            case "PayGoodsFail":
                SetPayEvent("2", "2", param[1], param[2], param[3], param[4], param[5]);
                break;
            case "PayGoodsCancle":
                SetPayEvent("2", "1", param[1], param[2], param[3], param[4], param[5]);
                break;
            // Weixin logs in again directly. Every other platform gets an alert, and its confirm
            // button logs in again only when the platform is QQ.
            case "PayNeedLogin":
                //从平台的充值回来的流程是要自动登录，因为可能原来就是断线状态
                if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
                {
                    if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
                    {
                        Msdk.WGPlatform.Instance.WGQrCodeLogin(Msdk.ePlatform.ePlatform_Weixin);
                    }
                    else
                    {
                        Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_Weixin);
                    }
                }
                else
                {
					AlertHelper.openAlert(ManualLangCommon.GetString(1001012, false), ManualLangCommon.GetString(1001013, false), ManualLangCommon.GetString(1001014, false)
                        , (o) =>
                        {
                            if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
                            {
                                Msdk.WGPlatform.Instance.WGLogin(Msdk.ePlatform.ePlatform_QQ);
                            } 
                        },
                         ManualLangCommon.GetString(1001015, false), null);
                }
                break;
        }
    }



    #region  充值相关

    /// <summary>
    /// A missing or invalid record sends the player back to login. A token still being checked
    /// returns without doing anything.
    /// </summary>
    public void OnChargeCallBack(bool refreshTocken, string extendInfo)
    {
        Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
        if (loginRet == null || string.IsNullOrEmpty(loginRet.open_id) || loginRet.flag == (int)Msdk.eFlag.eFlag_Local_Invalid)
        {
            BackToQuickLogin();
            return;
        }

        //票据校验中
        if (loginRet.flag == (int)Msdk.eFlag.eFlag_Checking_Token)
        {
            return;
        }
        C2803_ChargeCallbackReqMessage request = new C2803_ChargeCallbackReqMessage();
        // QQ sends ptType "2" with its access and pay tokens. Weixin sends ptType "1" with its
        // access and refresh tokens. Other platforms leave these fields unset.
        if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_QQ)
        {
            request.ptType = "2";
            request.openkey = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_access_token);//qq必须使用accesstoken
            request.payToken = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.kp_pay_token);
        }
        else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
        {
            request.ptType = "1";
            request.openkey = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_access_token);
            request.refreshToken = loginRet.GetTokenByType((int)Msdk.MsdkConst.TokenType.wc_refresh_token);//检测有效期使用
        }
        // actionType is 1 for a token refresh and 0 for a finished payment. extendInfo carries the
        // ext1 field of the payment message.
        request.actionType = refreshTocken ? 1 : 0;
        request.env = SDKConnecterRoot.sPlatformEnv;
        request.pf = loginRet.pf;
        request.pfkey = loginRet.pf_key;
        request.extendInfo = extendInfo;

        Notification notification = GameServerHelper.GetInstance().GetMessage(2803);
        notification.SetData(request);
        GameServerHelper.GetInstance().SendMessage(notification);

        // After a real payment with the recharge screen open, the money list is requested again
        // after a short delay.
        if (!refreshTocken && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlaza.MODULE_ID, XBModuleDefine.DefinePlaza.UI_RECHARGE))
        {
            Executors.RunOnCoroutineNoReturn(SendChargemoneyDealy());
        }
    }

    IEnumerator SendChargemoneyDealy()
    {
        // Waits half a second before sending message 2801 with an empty request.
        yield return new WaitForSeconds(0.5f); // wait for charge

        C2801_ChargeMoneyListReqMessage req = new C2801_ChargeMoneyListReqMessage();

        Notification m = GameServerHelper.GetInstance().GetMessage(2801);
        m.SetData(req);
        GameServerHelper.GetInstance().SendMessage(m);
    }
    #endregion

	#region GSDK Event
	public void SetGSDKEvent(int id,bool state,string msg,bool authorize,bool finish)
	{
		GSDK.SetEvent(id, state,msg, authorize,finish);
	}

	/// <summary>
	/// Packs the seven payment fields into one GSDK "pay" event. The keys are fixed, so each call
	/// overwrites nothing and reports every field.
	/// </summary>
	public void SetPayEvent(string payType,string payResult,string payChanel,string resultCode,string resultInnerCode,string resultmsg, string ext1)
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic["pay_type"] = payType;
		dic["pay_result"] = payResult;
		dic["pay_channel"] = payChanel;
		dic["resultCode"] = resultCode;
		dic["resultInnerCode"] = resultInnerCode;
		dic["resultMsg"] = resultmsg;
		dic["ext1"] = ext1;
		GSDK.ReportEvent("pay", dic);
	}
	#endregion

	#region 群组操作
    //platform 1微信 2qq运行安装了以后没有群组
    public override int GetSDKGroupState(out string pName)
	{
		// Returns -1 without a login, 0 when no group info is known, 1 for a member and 2 for a
		// non-member. Other platforms return -1 with an empty name.
		int state = -1;
        pName = string.Empty;
		Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
		if (loginRet == null || string.IsNullOrEmpty(loginRet.open_id))
        {
			return state;
		}
		if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
        {
			if(mSDKGroupRet == null || mSDKGroupRet.mWXGroupInfo == null || string.IsNullOrEmpty(mSDKGroupRet.mWXGroupInfo.memberNum)) {
				state = 0;
                pName = ManualLangCommon.GetString(1001020, false);
			}else {
				// On Weixin, membership means the player's open_id appears in the group's
				// openIdList.
				if(mSDKGroupRet.mWXGroupInfo.openIdList.Contains(loginRet.open_id)) {
					state = 1;
				}else {
					state = 2;
				}
                pName = ManualLangCommon.GetString(1001021, false);
			}
		}
		else if (loginRet.platform == (int)Msdk.ePlatform.ePlatform_QQ)
		{
			if(mSDKGroupRet == null || mSDKGroupRet.mQQGroupInfo == null || string.IsNullOrEmpty(mSDKGroupRet.mQQGroupInfo.relation)) {
				state = 0;
                pName = ManualLangCommon.GetString(1001020, false);
            }
            else
            {
				// On QQ, relation "4" counts as not a member and any other non-empty value as a
				// member. The name comes from the first V2 group, and stays empty when there is
				// none.
				if(mSDKGroupRet.mQQGroupInfo.relation.Equals("4")) {
					state = 2;
				}else {
					state = 1;
				}
				if(mSDKGroupRet.mQQGroupInfoV2 != null && mSDKGroupRet.mQQGroupInfoV2._qqGroups != null && mSDKGroupRet.mQQGroupInfoV2._qqGroups.Count > 0) {
					pName = mSDKGroupRet.mQQGroupInfoV2._qqGroups[0]._groupName;
				}
            }
        }
        return state;
	}

	//msg msdk查询群组有回调
	public override void QuerySDKGroup(string groupID)
    {
        // The stored result is cleared first. Until the callback arrives, GetSDKGroupState reports
        // 0 and the join, unbind and wake-up calls do nothing. An empty groupID returns after
        // clearing.
        mSDKGroupRet = null;
        if (ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
        {
            Debug.LogError("QuerySDKGroup " + groupID);
        }
        if (string.IsNullOrEmpty(groupID))
        {
            return;
        }
        if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
        {
            Msdk.LoginRet loginRet = Msdk.WGPlatform.Instance.WGGetLoginRecord();
            Msdk.WGPlatform.Instance.WGQueryWXGroupInfo(groupID, loginRet.open_id);
        }
        else if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
        {
            // QQ first asks for the group code. OnQueryGroupCodeV2Event then asks for the group
            // info using the first returned group id.
            Msdk.GameGuild gameGuild = new Msdk.GameGuild();
            gameGuild.guildId = groupID;
            gameGuild.zoneId = ServerInfoHelper.GetInstance().CurServer.ServerId;
            Debug.LogWarning("guildID " + gameGuild.guildId + " zoneID " + gameGuild.zoneId);
            Msdk.WGPlatform.Instance.WGGetQQGroupCodeV2(gameGuild);
        }
    }

	//msg 创建的时候一定要包含公会名字并且 判定公会名字合法性
	public override void CreateSDKGroup(string groupID, string groupName, string serverID)
	{
		if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin) {
			Msdk.WGPlatform.Instance.WGCreateWXGroup(groupID, groupName, RoleCharacter.GetInstance().RolePlayer.Name);
		}else if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ) {
			Msdk.GameGuild gameGuild = new Msdk.GameGuild();
			gameGuild.guildId = groupID;
			gameGuild.guildName = groupName;
			gameGuild.zoneId = serverID;//公会所在游戏区服，如果公会全区可填“1
			gameGuild.roleId = RoleCharacter.GetInstance().RolePlayer.RoleId;
			gameGuild.partition = serverID;//可选字段，领主的分区信息
            // areaId is "1" when PublishSetting.Index is 1 and "991" otherwise, the same rule as
            // in unbind and join.
            gameGuild.areaId = ServerInfoHelper.GetInstance().PublishSetting.Index == 1 ? "1" : "991";//（可选）大区ID，领主所在大区
            Msdk.WGPlatform.Instance.WGCreateQQGroupV2(gameGuild);
		}   
	}
	//msg 因为wx没有解除，所以传入
	public override void UnBindSDKGroup(string groupID, string groupName, string serverID)
	{
		// The QQ branch builds the guild from the stored mQQGroupInfo: its unionid, groupName and
		// zoneid. The passed groupID and groupName are not used there.
		if(mSDKGroupRet == null) {
			return;
		}else {
			if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin) {
				Msdk.WGPlatform.Instance.WGUnbindWeiXinGroup(groupID);
			}else if(mSDKGroupRet.mQQGroupInfo != null && SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ) {
				Msdk.GameGuild gameGuild = new Msdk.GameGuild();
				gameGuild.guildId = mSDKGroupRet.mQQGroupInfo.unionid;
				gameGuild.guildName = mSDKGroupRet.mQQGroupInfo.groupName;
				gameGuild.zoneId = mSDKGroupRet.mQQGroupInfo.zoneid;//公会所在游戏区服，如果公会全区可填“1
				gameGuild.partition = ServerInfoHelper.GetInstance().CurServer.ServerId;
                gameGuild.areaId = ServerInfoHelper.GetInstance().PublishSetting.Index == 1 ? "1" : "991";//（可选）大区ID，领主所在大区
                Msdk.WGPlatform.Instance.WGUnbindQQGroupV2(gameGuild);
			}
		}
	}
	//msg
	public override void JoinSDKGroup(string groupID)
	{
		if(mSDKGroupRet == null) {
			return;
		}
		if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin) {
			Msdk.WGPlatform.Instance.WGJoinWXGroup(groupID, RoleCharacter.GetInstance().RolePlayer.Name);
		}else if(mSDKGroupRet.mQQGroupInfo != null && mSDKGroupRet.mQQGroupInfoV2 != null && SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ) {
			Msdk.GameGuild gameGuild = new Msdk.GameGuild();
			gameGuild.guildId = groupID;
			gameGuild.zoneId = ServerInfoHelper.GetInstance().CurServer.ServerId;//公会所在游戏区服，如果公会全区可填“1
			gameGuild.roleId = RoleCharacter.GetInstance().RolePlayer.RoleId;
			gameGuild.partition = ServerInfoHelper.GetInstance().CurServer.ServerId;//可选字段，领主的分区信息
			gameGuild.areaId = ServerInfoHelper.GetInstance().PublishSetting.Index == 1 ? "1" : "991";//（可选）大区ID，领主所在大区
            Msdk.WGPlatform.Instance.WGJoinQQGroupV2(gameGuild, mSDKGroupRet.mQQGroupInfoV2._qqGroups[0]._groupId);
		}   
	}
	//msg
	public override void WakeUpSDKGroup(string groupID)
	{
		if(mSDKGroupRet == null) {
			return;
		}
		// Only Weixin sends a group message. Other platforms do nothing.
		if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin) {
			Msdk.WGPlatform.Instance.WGSendToWXGroup((int)Msdk.MsdkConst.EWXGroupMsgType.eWXGroupMsgType_AppMessage,
			                                         (int)Msdk.MsdkConst.EWXGroupMsgFromType.eWXGroupMsgFromType_Friend, 
			                                         groupID, 
			                                         ManualLangCommon.GetString(1001022, false),
			                                         ManualLangCommon.GetString(1001023, false),
                                                     "messageExt", "MSG_INVITE", "http://img1.gtimg.com/gamezone/pics/hv1/102/68/2301/149639967.jpg", "msdkExtInfo");
		}
	}

	#region 群回调
    private void OnCreateGroupV2Event(Msdk.GroupRet pRet)
    {
        // The result is stored even on failure, so GetSDKGroupState reflects whatever the SDK
        // returned.
        mSDKGroupRet = pRet;
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001024, false), 3);
            if (OnSDKGroupChange != null)
            {
                OnSDKGroupChange();
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001025, false), 3);
        }
    }


    private void OnQueryGroupCodeV2Event(Msdk.GroupRet pRet)
    {
        if (ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
        {
            Debug.LogError("OnQueryGroupCodeV2Event " + pRet.flag + " " + pRet.ToString());
        }
        // On success the result is stored, and a follow-up info query for the first group fills in
        // the relation. On failure the stored result is cleared.
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            if (pRet.mQQGroupInfoV2 != null && pRet.mQQGroupInfoV2._qqGroups != null && pRet.mQQGroupInfoV2._qqGroups.Count > 0)
            {
                Msdk.WGPlatform.Instance.WGQueryQQGroupInfoV2(pRet.mQQGroupInfoV2._qqGroups[0]._groupId);
            }
            mSDKGroupRet = pRet;
        }
        else
        {
            mSDKGroupRet = null;
        }
    }


    private void OnQueryGroupInfoV2Event(Msdk.GroupRet pRet)
    {
        if (ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
        {
            Debug.LogError("OnQueryGroupInfoV2Event " + pRet.flag + " " + pRet.ToString());
        }
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            // Only the relation is copied into the stored result, so the other fields from the
            // code query are kept.
            if (mSDKGroupRet != null && mSDKGroupRet._mQQGroupInfo != null && pRet._mQQGroupInfo != null)
            {//防止查询第一次的带btype=52不带unionid的
                mSDKGroupRet._mQQGroupInfo.relation = pRet._mQQGroupInfo.relation;
            }
        }
        else
        {
            mSDKGroupRet = null;
        }
    }

    private void OnJoinGroupV2Event(Msdk.GroupRet pRet)
    {
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001026, false), 3);
            if (OnSDKGroupChange != null)
            {
                OnSDKGroupChange();
            }
            // After a successful join, the info is queried again so the stored relation is
            // refreshed for GetSDKGroupState.
            if (mSDKGroupRet.mQQGroupInfoV2 != null && mSDKGroupRet.mQQGroupInfoV2._qqGroups != null && mSDKGroupRet.mQQGroupInfoV2._qqGroups.Count > 0)
            {
                Msdk.WGPlatform.Instance.WGQueryQQGroupInfoV2(mSDKGroupRet.mQQGroupInfoV2._qqGroups[0]._groupId);
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001027, false), 3);
        }
    }

    private void OnUnbindGroupV2Event(Msdk.GroupRet pRet)
    {
        mSDKGroupRet = pRet;
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001028, false), 3);
            if (OnSDKGroupChange != null)
            {
                OnSDKGroupChange();
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001029, false), 3);
        }
    }


    private void OnCreateWXGroupEvent(Msdk.GroupRet pRet)
    {
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001030, false), 3);
            // After a Weixin group is created, the group is queried again by the role's guild, and
            // further checks are scheduled.
            QuerySDKGroup(RoleCharacter.GetInstance().RolePlayer.getRoleGuild);
            Executors.RunOnCoroutineNoReturn(CheckWXGroupLater());
        }
        else
        {
            AlertHelper.Text(handlerWXErrorCode(pRet), 3);
        }
    }

    IEnumerator CheckWXGroupLater()
    {
        // After a first wait of one second, the query repeats while the info is incomplete.
        // --tryTime goes 2, 1, 0, so at most three extra queries run, one second apart, before -1
        // stops the loop.
        yield return new WaitForSeconds(1f);
        int tryTime = 3;
        while ((mSDKGroupRet == null || mSDKGroupRet.mWXGroupInfo == null || string.IsNullOrEmpty(mSDKGroupRet.mWXGroupInfo.memberNum)) && --tryTime >= 0)
        {
            Debug.LogError("try check ex group again!!");
            QuerySDKGroup(RoleCharacter.GetInstance().RolePlayer.getRoleGuild);
            yield return new WaitForSeconds(1f);
        }
    }

    private void OnJoinWXGroupEvent(Msdk.GroupRet pRet)
    {
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001031, false), 3);
            QuerySDKGroup(RoleCharacter.GetInstance().RolePlayer.getRoleGuild);
        }
        else
        {
            AlertHelper.Text(handlerWXErrorCode(pRet), 3);
        }
    }

    private void OnQueryGroupInfoEvent(Msdk.GroupRet pRet)
    {
        if (ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
        {
            Debug.LogError("OnQueryGroupInfoEvent " + pRet.flag);
        }
        if (pRet.mWXGroupInfo != null && ServerInfoHelper.GetInstance().PublishSetting.Index != 1)
        {
            Debug.LogError("OnQueryGroupInfoEvent mWXGroupInfo " + pRet.mWXGroupInfo.memberNum + " " + pRet.mWXGroupInfo.openIdList + " " + pRet.mWXGroupInfo.chatRoomURL + " " + pRet.mWXGroupInfo.status);
        }
        // The result is stored whatever its flag, but listeners are notified only on success.
        mSDKGroupRet = pRet;
        if (pRet.flag == (int)Msdk.MsdkConst.EGroupResCode.GROUPRESULT_SUCCEED)
        {
            if (OnSDKGroupChange != null)
            {
                OnSDKGroupChange();
            }
        }
    }

    /// <summary>
    /// Maps Weixin group error codes to localized text. A non-Weixin result or an unlisted code
    /// gives an empty string, which callers still show.
    /// </summary>
    private string handlerWXErrorCode(Msdk.GroupRet groupRet)
    {
		string errStr = string.Empty;
        if (groupRet.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
        {
            switch (groupRet.errorCode)
            {
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXinGroupExistedAlready:
				errStr = ManualLangCommon.GetString(1001032, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXinGroupPresonInGroup:
				errStr = ManualLangCommon.GetString(1001033, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupPersonNumbersLimit:
				errStr = ManualLangCommon.GetString(1001034, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupJoinNumbersLimit:
				errStr = ManualLangCommon.GetString(1001035, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupActionParamError:	
				errStr = ManualLangCommon.GetString(1001036, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupPersonInOtherGroup:
				errStr = ManualLangCommon.GetString(1001037, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupNotFound:	//不存在
				errStr = ManualLangCommon.GetString(1001038, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupSensitiveWord:
				errStr = ManualLangCommon.GetString(1001039, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXinPersonInOtherOrgnization:	//组织不匹配
				errStr = ManualLangCommon.GetString(1001040, false);
                    break;
                case (int)Msdk.MsdkConst.EWXGroupRetCode.eWXGroupUnknown:
				errStr = ManualLangCommon.GetString(1001041, false);
                    break;
            }
        }
        return errStr;
    }
    #endregion

	#endregion
}
