using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Execution;
using System.Collections;

/// <summary>
/// Static facade over one SDK adapter component. Almost every static call dereferences sConnecter
/// without a check, so it throws until SetConnecter has run with a live instance and a supported
/// type.
/// </summary>
public class SDKConnecterRoot : MonoBehaviour
{
	protected static GameObject sInstance;
	protected static SDKConnecterBase sConnecter;
    protected static GameOperatorType sSdkType;

    // SDK环境
    public static string sPlatformEnv = string.Empty;

    // 当前环境是否需要sdk支付
    public static bool sChecking = false;

    public static bool sAndroidChecking = false;

    // SDK唤醒信息
    public static string sPlatformWakeUpInfo = string.Empty;

    // SDK下载渠道
    public static string sPlatformLaunchFrom = string.Empty;

    // SDK回传vip类型.根据该参数调整游戏显示.
    public static int sPlateformUserVipType = 0;

    public static bool sPlateformGameCenter = false;

    public static GameOperatorType SDKType
    {
        get { return sSdkType; }
    }

    /// <summary>
    /// Used for 模拟器 in iOS 模拟器参数：用于隐藏各种涉及带有金钱购买的敏感内容
    /// </summary>
    public static bool sEmuForIOS = false;

    public static bool sIsTW = false;

    /// <summary>
    /// 海外版是否提审版本，默认是
    /// </summary>
    public static bool sIsSea = true;
    public static bool sIsSeaViVersion = false;
    /// <summary>
    /// SDK 平台类型
    /// </summary>
    public static int sPlatformType;

    /// <summary>
    /// sdk登录成功事件注册
    /// </summary>
    public static event SteinStringDele OnSDKLoginSuccess;

    /// <summary>
    /// SDK进入logo场景  sdk登录失败
    /// </summary>
    public static event SteinStringDele OnSDKLoginError;

    /// <summary>
    /// 更换SDK类型
    /// </summary>
    /// <param name="sdkType"></param>
    public static void SetConnecter(GameOperatorType sdkType)
    {
        // The type is stored before the instance check, so a call made before Awake is not lost:
        // Awake re-applies it once sInstance exists.
        sSdkType = sdkType;
        if (sInstance == null)
        {
            return;
        }
        switch (sdkType)
        {
            case GameOperatorType.GP_NORRALIO_SDK:
                sConnecter = sInstance.EnsureComponent<NorralioSdkConnecter>();
                break;
            case GameOperatorType.GP_DEVELOPMENT_SDK:
                sConnecter = sInstance.EnsureComponent<DevSdkConnecter>();
                break;
            case GameOperatorType.GP_ONLY_SDK:
                sConnecter = sInstance.EnsureComponent<OnlySdkConnecter>();
                break;
            // Samsung and Huawei attach no adapter, so sConnecter keeps whatever it held before,
            // which may be null.
            case GameOperatorType.GP_SAMSUNG_SDK:
                break;
            case GameOperatorType.GP_HUAWEI_SDK:
                break;
            case GameOperatorType.GP_MSDK:
                sConnecter = sInstance.EnsureComponent<MSdkConnecter>();
                break;
            case GameOperatorType.GP_DALDEREX_SDK:
                sConnecter = sInstance.EnsureComponent<DalderexConnecter>();
                break;
        }
        //注册Escape按键回调 
        SteinInputManager.GetInstance().AddKeyCodeListener(KeyCode.Escape, HandleEscape);
    }

	// Use this for initialization
	public void Awake ()
	{
		sInstance = gameObject;
        // Only re-apply a type chosen earlier through SetConnecter; with GP_NONE no adapter is
        // attached yet.
        if (sSdkType != GameOperatorType.GP_NONE)
        {
            SetConnecter(sSdkType);
        }

    }
    /// <summary>
    /// 更新本地通知，用于退出游戏时的本地通知,此方法需先调用CallSDKInit。
    /// </summary>
    public static void UpdateLocalNotification()
    {
        // Safe to call before any adapter exists; it then does nothing. Otherwise it clears
        // pending local notifications and resets the icon badge to 0.
        if (sConnecter == null)
        {
            return;
        }

        sConnecter.CallSDKClearLocalNoti();
        sConnecter.CallSDKSetIconBadgeNum(0);
    }

    /// <summary>
    /// 处理Escape按键
    /// </summary>
    public static void HandleEscape()
    {
        if (sConnecter == null)
        {
            return;
        }
        sConnecter.CallSDKHandleEscape();
    }

    /// <summary>
    /// 获取SDK设备唯一标识
    /// </summary>
    public static string GetSDKDeviceID()
    {
        return sConnecter.GetSDKDeviceID();
    }

    /// <summary>
    /// 清除SDK推送
    /// </summary>
    public static void CallSDKClearPushNotify()
    {
        sConnecter.CallSDKClearPushNotify();
    }

    /// <summary>
    /// 调用SDK设置推送
    /// 推送发送方式必须以 "状态码key,推送内容content,时间time,游戏角色唯一标识uid" 规则传入
    /// </summary>
    public static void CallSDKPushNotify(string[] pParam)
    {
        sConnecter.CallSDKPushNotify(pParam);
    }

	/// <summary>
	/// 调用SDK初始化
	/// </summary>
	public static void CallSDKInit ()
	{
        sConnecter.CallSDKInit();
        // Each call adds the handlers again, and C# events keep duplicates. Two CallSDKInit calls
        // without CallSDKTerminate in between make every login result fire twice.
        sConnecter.OnSDKLoginSuccess += HandleOnSDKLoginSuccess;
        sConnecter.OnSDKLoginError += HandleOnSDKLoginError;
	}

	/// <summary>
	/// 调用SDK快速登录 该函数为根据参数来决定是否快速登入
	/// </summary>
	public static void CallSDKQuickLogin ()
	{
        SLog.Info("SDKConnecter", "Login SDK[" + sConnecter + "]");
        sConnecter.CallSDKQuickLogin ();
	}

    /// <summary>
    /// 调用SDK登录
    /// </summary>
    public static void CallSDKLogin()
    {
        SLog.Info("SDKConnecter", "Login SDK[" + sConnecter + "]");
        sConnecter.CallSDKLogin();
    }

	/// <summary>
	/// 调用SDK登录 该函数为手动登录类型
	/// </summary>
	/// <param name="dParam">D param.</param>
	public static void CallSDKLoginBtn (string dParam, bool bEmuIos = false)
	{
        sConnecter.CallSDKLoginBtn (dParam, bEmuIos);
	}

	/// <summary>
	/// 调用SDK登出
	/// </summary>
	public static void CallSDKLogOut ()
	{
        sConnecter.CallSDKLogout ();
	}

	/// <summary>
	/// 调用SDK注册
	/// </summary>
	public static void CallSDKRegist ()
	{
        sConnecter.CallSDKRegist ();
	}

	/// <summary>
	/// 调用SDK结束
	/// </summary>
	public static void CallSDKTerminate ()
	{
		//注销监听事件
        sConnecter.OnSDKLoginSuccess -= HandleOnSDKLoginSuccess;
        sConnecter.OnSDKLoginError -= HandleOnSDKLoginError;
        sConnecter.CallSDKTerminate ();
	}

    public static void CallSDKSetLanguage(string Language)
	{
        sConnecter.CallSDKSetLanguage(Language);
	}

	public static string CallSDKGetCountry ()
	{
		return sConnecter.CallSDKGetCountry ();
	}

    /// <summary>
    /// 调用SDK App评分
    /// </summary>
    public static void CallSDKOpenRequestReview()
    {
        sConnecter.CallSDKOpenRequestReview();
    }

	/// <summary>
	/// 调用游戏唯一问卷调查
	/// </summary>
	public static void CallSDKInvestigation ()
	{
        sConnecter.CallInvestigation();
    }

    /// <summary>
    /// 调用SDK检查权限
    /// </summary>
    public static bool CheckPermision(string permission,string param)
    {
        return sConnecter.CheckPermission(permission, param);
    }

    /// <summary>
    /// 调用SDK请求权限
    /// </summary>
    public static bool RequestPermission(string permission, string param, SteinBoolDele pAction)
    {
        return sConnecter.RequestPermission(permission, param, pAction);
    }

	/// <summary>
	/// 调用扫描
	/// </summary>
	public static void CallSDKScan (string param)
	{
        sConnecter.CallSDKScan (param);
	}

    /// <summary>
    /// SDK支付
    /// </summary>
    public static void CallSDKPay(string[] param)
    {
        // Emulator builds never reach the adapter's purchase call. The player sees a localized
        // notice for 3 seconds instead.
        if (sEmuForIOS)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001007, false), 3f);
            return;
        }       
        sConnecter.CallSDKBuyProduct(param);
    }

    /// <summary>
    /// SDK实名认证
    /// </summary>
    public static void CallSDKDate(string[] param)
    {
        sConnecter.CallSDKGameDate(param);
    }

    /// <summary>
    /// SDK平台中心
    /// </summary>
    public static void CallSDKUseCenter(string[] param)
    {
        sConnecter.CallSDKUseCenter(param);
    }

	public static void CallGMCenter ()
	{
		sConnecter.CallGMCenter();
	}

	/// <summary>
	/// 调用分享
	/// </summary>
	public static void CallSDKShare (string[] param)
	{
        sConnecter.CallSDKShare (param);
	}

	/// <summary>
	/// 打开游戏内嵌网页
	/// </summary>
	public static void CallSDKWebView (string url)
	{
        sConnecter.CallSDKWebView (url);
	}

    /// <summary>
    /// 展示社区中心(控制sdk中的展示社区中心按钮)
    /// </summary>
    public static bool CallSDKShowCenter ()
    {
       return sConnecter.CallSDKShowCenter ();
	}

    /// <summary>
    /// 展示下架中心(控制Sdk中的展示下架中心按钮)
    /// </summary>
    public static bool CallSDKShowAnchor()
    {
        return sConnecter.CallSDKShowAnchor();
    }

    /// <summary>
    /// 发送自定义的游戏事件
    /// </summary>
    /// <param name="param">S.</param>
    public static void CallSDKEvent(params string[] param)
	{
        // Callers may be on any thread. sConnecter is read when the queued action runs on the main
        // thread, not at the moment of this call.
        Executors.RunOnMainThread(() =>
        {
           sConnecter.CallSDKGameEvent(param);
        }, false);
    }

    /// <summary>
    /// 数据大方
    /// </summary>
    public static void CallTssReport(bool bSend, byte[] data = null, int length = 0)
    {
        sConnecter.CallTssReport(bSend, data, length);
    }

    /// <summary>
    /// 调用SDKGetUID
    /// </summary>
    public static void CallGetUID(string uID)
    {
        sConnecter.CallSDKOnGetUID(uID);
    }

    /// <summary>
    /// 调用SDK获取用户实名信息
    /// </summary>
    public static string CallGetUserName()
    {
        return sConnecter.CallGetUserName();
    }

    public static string GetChannelId()
    {
        return sConnecter.GetChannelId();
    }

    /// <summary>
    /// 获取用户类型
    /// </summary>
    public static string GetUserType()
    {
        return sConnecter.GetUserType();
    }

    /// <summary>
    /// 调用绑定实体账号逻辑(纯ios端apple渠道接入可调用)
    /// </summary>
    /// <param name="pStr">公钥,当前玩家的角色ID</param>
    public static void BindSDKUserAccout(string pStr)
    {
        sConnecter.BindAccount(pStr);
    }

    /// <summary>
    /// 调用开始游戏
    /// </summary>
    public static void CallSDKStartGame(string param)
    {
        sConnecter.CallSDKStartGame(param);
    }

    /// <summary>
    /// 获取SDK商品配表信息
    /// </summary>
    public static List<SDKShopGoodsInfo> GetSDKShopGoods()
    {
        return sConnecter.GetShopGoods();
    }

    public static string CallGetUserPic(int sizeType)
    {
        return sConnecter.CallGetUserPic(sizeType);
    }

    /// <summary>
    /// 调用SDK检查模拟器，固定返回0
    /// </summary>
    public static int CallGetEmulatorType()
    {
        return 0;
    }

    private static void HandleOnSDKLoginSuccess(string str)
    {
        // Guard for the case where no one has subscribed; raising an event with no handlers would
        // throw.
        if (OnSDKLoginSuccess != null)
        {
            OnSDKLoginSuccess(str);
        }
    }

    private static void HandleOnSDKLoginError(string str)
    {
        if (OnSDKLoginError != null)
        {
            OnSDKLoginError(str);
        }
    }

    /// <summary>
    /// 接受SDK的消息
    /// </summary>
    /// <param name="key"></param>
    public void ReceiveSDKMessage(string key)
    {
        // Instance entry point that takes a single string. It wraps the key as a one-element array
        // for the static path.
        Debug.LogWarning("SDK Connecter Root ReceiveMsg" + key);
        ReceiveSDKMessages(key);
    }

    /// <summary>
    /// 接受SDK的消息
    /// </summary>
    /// <param name="sdkMessages"></param>
    public static void ReceiveSDKMessages(params string[] sdkMessages)
    {
        sConnecter.ReceiveConnecterSDKMessage(sdkMessages);
    }

    /// <summary>
    /// 获取SDK初始化状态
    /// </summary>
    public static bool IsSDKInitSuccess()
    {
        // Returns false, instead of throwing, when no adapter is attached.
        if (sConnecter == null)
        {
            return false;
        }
        return sConnecter.SDKInited;
    }

    /// <summary>
    /// 在不销毁的物体上面开启协程
    /// </summary>
    /// <param name="coroutine"></param>
    public static Coroutine TryStartCoroutine(IEnumerator coroutine)
    {
        // The coroutine is hosted by the adapter component, so it lives only as long as that
        // component's GameObject. It throws if no adapter is attached.
        return sConnecter.StartCoroutine(coroutine);
    }

    /// <summary>
    /// SDK群聊入群事件
    /// </summary>
    public static SteinSimpleDele OnSDKGroupChange;

    public static void OnSDKGroupChangeInvoke()
    {
        if (OnSDKGroupChange != null)
        {
            OnSDKGroupChange();
        }
    }

    /// <summary>
    /// 群聊用接口
    /// </summary>
    public static int GetSDKGroupState(out string pName)
    {
        return sConnecter.GetSDKGroupState(out pName);
    }

    public static void QuerySDKGroup(string groupID)
    {
        // Plain assignment replaces any handler the adapter already held. It is set before the
        // query so group-change callbacks from the query reach OnSDKGroupChange.
        sConnecter.OnSDKGroupChange = OnSDKGroupChangeInvoke;
        sConnecter.QuerySDKGroup(groupID);
    }

    public static void CreateSDKGroup(string groupID, string groupName, string serverID)
    {
        sConnecter.CreateSDKGroup(groupID, groupName, serverID);
    }

    public static void UnBindSDKGroup(string groupID, string groupName, string serverID)
    {
        sConnecter.UnBindSDKGroup(groupID, groupName, serverID);
    }

    public static void JoinSDKGroup(string groupID)
    {
        sConnecter.JoinSDKGroup(groupID);
    }


    /// <summary>
    /// 拉起SDK群聊
    /// </summary>
    /// <param name="groupID"></param>
    public static void WakeUpSDKGroup(string groupID)
    {
        sConnecter.WakeUpSDKGroup(groupID);
    }
}
