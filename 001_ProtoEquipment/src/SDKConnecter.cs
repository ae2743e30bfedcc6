/*
 * Is the abstract MonoBehaviour base that the platform SDK connecters extend. Game code calls the
 * abstract Call methods, and subclasses report outcomes through the protected Invoke helpers. Each
 * helper raises its public event only when a handler is subscribed. Virtual members with empty
 * bodies or default returns let a subclass override only what its SDK supports. String constant
 * tables of event ids and types for SDK event reporting, and a data class for shop goods, sit
 * beside it.
 */
using System.Collections.Generic;
using UnityEngine;


public abstract class SDKConnecterBase : MonoBehaviour
{
    #region delegate

    /// <summary>
    /// The Invoke helpers below raise these events. Login success carries a result string made by
    /// the subclass, and an error can carry a null message.
    /// </summary>
    public event SteinStringDele OnSDKLoginSuccess;
    public event SteinStringDele OnSDKLoginError;
    public event SteinSimpleDele OnSDKBuyProductSuccess;
    public event SteinStringDele OnSDKBuyProductError;
    public event SteinStringDele OnSDKResetGame;
	/// <summary>
	/// Is a plain delegate field rather than an event, so outside code can assign or invoke it.
	/// Nothing in this class raises it.
	/// </summary>
	public SteinSimpleDele OnSDKGroupChange;
    #endregion

    #region interface
    /// <summary>
    /// Each subclass must implement these hooks, even with empty bodies.
    /// </summary>
    public abstract void CallSDKInit();
    public abstract void CallSDKTerminate();
    public abstract void CallShowSDKUI(bool show);
    public abstract void CallSetSDKMenuPos(int pos);
    public abstract void CallSDKQuickLogin();
    public abstract void CallSDKLogin();
    public abstract void CallSDKLoginBtn(string dParam, bool bEmuIos = false);
    public abstract void CallSDKLogout();
    public abstract void CallSDKRegist();
    public abstract void CallSDKBuyProduct(string[] payParam);
    public abstract void CallSDKGameDate(string[] dParam);
    public abstract void CallSDKGameEvent(string[] dParam);
    public abstract void CallSDKTrackLevelUpEvent(int newLevel);
    public abstract void CallSDKUpdateUserInfo();
	/// <summary>
	/// This protected string overload sits beside the public int overload of the same name.
	/// </summary>
	protected abstract void CallSDKTrackLevelUpEvent (string token);
	
	public abstract void CallSDKRegistLocalNoti(LocalNotificationData notiData);
	public abstract void CallSDKRemoveLocalNoti(string notiKey);
	public abstract void CallSDKClearLocalNoti();
	public abstract void CallSDKSetIconBadgeNum(int num);
	public abstract void CallSDKIncreaseIconBadgeNum();
	public abstract void CallSDKDecreaseIconBadgeNum();

	public abstract void CallSDKHandleEscape();
	public abstract void CallSDKUseCenter(string[] param);
	public abstract void CallSDKShare (string[] param);
	public abstract bool CallSDKShowCenter();
	public abstract bool CallSDKShowAnchor();
    #endregion

    #region GM

    public virtual void CallGMCenter()
    {

    }
    #endregion

    #region DeviceSDK

    /// <summary>
    /// Returns an empty device id by default.
    /// </summary>
    public virtual string GetSDKDeviceID()
    {
        return string.Empty;
    }

	public virtual void CallSDKClearPushNotify()
	{
		
	}

	public virtual void CallSDKPushNotify(string[] pParam)
	{
		
	}

	public virtual void CallSDKOnGetUID(string uid)
	{ 

	}

	public virtual void CallSDKSetLanguage(string language)
	{ 

	}

	public virtual string CallSDKGetCountry()
	{
		return string.Empty;
	}

	public virtual void CallSDKOpenRequestReview()
	{
		
	}

	public virtual void CallInvestigation()
	{

	}

	public virtual void CallSDKScan(string param)
	{ 
	}

	/// <summary>
	/// Permission checks return true by default, and pAction is not invoked here.
	/// </summary>
	public virtual bool CheckPermission(string permission, string param)
	{
		return true;
	}

	public virtual bool RequestPermission(string permission, string param,SteinBoolDele pAction)
	{
		return true;
	}
	public virtual void CallTssReport(bool bSend,byte[]data=null,int length=0)
	{
	}
	public virtual void CallSDKWebView(string url)
	{

	}
	#endregion

	#region 3rdSDK
	public virtual string CallGetUserName()
	{
		return string.Empty;
	}
	public virtual string GetChannelId()
	{
		return string.Empty;
	}
	public virtual void BindAccount(string pSt)
	{

	}
	public virtual string GetUserType()
	{
		return string.Empty;
	}

	public virtual void CallSDKStartGame(string param)
	{

	}
	#endregion

    #region pay

    /// <summary>
    /// Returns null, not an empty list, when there are no goods, so callers must check for null.
    /// </summary>
    public virtual List<SDKShopGoodsInfo> GetShopGoods()
    {
        return null;
    }
    #endregion

    public virtual string CallGetUserPic(int sizeType)
    {
        return string.Empty;
    }

	public virtual string CallGetEmulatorName()
	{
		return string.Empty;
	}

    #region call 
    protected void InvokeLoginSuccessEvent(string loginResult)
    {
        // Each Invoke helper checks for subscribers first, because raising an event with none
        // would throw.
        if (OnSDKLoginSuccess != null)
        {
            OnSDKLoginSuccess(loginResult);
        }
    }

    /// <summary>
    /// Raises OnSDKLoginError. The connecters use it for login failures, register failures and
    /// network errors.
    /// </summary>
    protected void InvokeOnSDKError(string errorMsg)
    {
        if (OnSDKLoginError != null)
        {
            OnSDKLoginError(errorMsg);
        }
    }

    protected void InvokeOnSDKBuyProductSuccess()
    {
        if (OnSDKBuyProductSuccess != null)
        {
            OnSDKBuyProductSuccess();
        }
    }
    
    protected void InvokeOnSDKBuyProductError(string errorMsg)
    {
        if (OnSDKBuyProductError != null)
        {
            OnSDKBuyProductError(errorMsg);
        }
    }
    
    protected void InvokeOnSDKRestartGame(string restartGameData)
    {
        if (OnSDKResetGame != null)
        {
            OnSDKResetGame(restartGameData);
        }
    }
    #endregion

    #region recieve
    /// <summary>
    /// The array overload does nothing by default. The connecters dispatch on the abstract
    /// single-key overload.
    /// </summary>
    public virtual void ReceiveConnecterSDKMessage(string[] messages)
    {
    }

    public abstract void ReceiveConnecterSDKMessage(string key);
    #endregion

    /// <summary>
    /// Is set only through InvokeSDKInitResult and stays false until a subclass reports init.
    /// </summary>
    bool m_SDKinited = false;
    public bool SDKInited
    {
        get { return m_SDKinited; }
    }

    protected void InvokeSDKInitResult(bool successed)
    {
        m_SDKinited = successed;
    }

	#region Group
	/// <summary>
	/// With no override, returns -1 and an empty name.
	/// </summary>
	public virtual int GetSDKGroupState(out string pName)
	{
		pName = string.Empty;
		return -1;
	}

	public virtual void QuerySDKGroup(string groupID)
	{
		
	}
	
	public virtual void CreateSDKGroup(string groupID, string groupName, string serverID)
	{
		
	}
	
	public virtual void UnBindSDKGroup(string groupID, string groupName, string serverID)
	{
		
	}
	
	public virtual void JoinSDKGroup(string groupID)
	{
		
	}
	
	public virtual void WakeUpSDKGroup(string groupID)
	{
		
	}
	#endregion
}

/// <summary>
/// Lists event id strings for SDK event reporting, numbered in stage order.
/// </summary>
public class SDK_EVENT_ID
{
    public const string Event_Start = "0";// app初始化
    public const string Event_Upgrade_Check = "1";//app检查升级开始.
    public const string Event_Upgrade_Program_Check = "2";//app检查升级完成，开始下载.
    public const string Event_Upgrade_Program = "3";// apk下载更新完成.
    public const string Event_Res_Init = "4";//资源初始化
    public const string Event_Upgrade_Source_Check = "5";//资源下载开始
    public const string Event_Upgrade_Source = "6";//资源下载完成
    public const string Event_Res_Preload = "7";// 游戏资源预加载开始（目前主要是注册公共组件）
    public const string Event_Login_UI = "8";// 显示登陆页面
    public const string Event_Login_Select = "9";//玩家选择登陆
    public const string Event_Login_Result = "10";// 玩家登陆返回
	public const string Event_Login_Game_Result = "11";// 玩家登陆结果
    public const string Event_Server_Enter = "12";// 进入服务器
    public const string Event_Server_Queue = "13";//服务器排队
    public const string Event_Role_Select = "14";// 创建角色检查
    public const string Event_Role_Create = "15";//创建角色
    public const string Event_Role_Create_Complete = "16";//角色创建返回
    public const string Event_Enter_Game = "17";// 进入游戏
}

/// <summary>
/// Its values are not in declaration order and skip 28, so look them up by name, not by position.
/// </summary>
public class PDSDK_EVENT_ID
{
	public const string Event_Start				= "1";//"游戏启动开始"	
	public const string Event_CG_Start		    = "20";//"动画开始"		
	public const string Event_CG_End			= "21";//"动画结束"		
	public const string Event_Upgrade_Check_Begin	= "31";//"APP开始升级检查"
	public const string Event_Upgrade_Check_Sucess	= "32";//"APP升级检查成功"	
	public const string Event_Upgrade_Check_Fail 	= "33";//"APP升级检查失败"	
	public const string Event_Upgrade_Apk_Begin 	= "34";//"APPAPK下载开始"
	public const string Event_Upgrade_Apk_Sucess 	= "35";//"APPAPK下载成功"	
	public const string Event_Upgrade_Apk_Fail 		= "36";//"APPAPK下载失败"	
	public const string Event_Upgrade_Res_Begin 	= "37";//"游戏资源更新开始"
	public const string Event_Upgrade_Res_Sucess 	= "38";//"游戏资源更新成功"	
	public const string Event_Upgrade_Res_Fail 		= "39";//"游戏资源更新失败"	
	public const string Event_Upgrade_End			= "40";//"APP更新完成"		
	public const string Event_Login_Sucess			= "22";//"游戏登录成功"
	public const string Event_Notice				= "23";//"游戏公告弹出数量"
	public const string Event_Select_Server 		= "24";//"玩家选择服务器登录"	
	public const string Event_Select_Server_OK 		= "25";//"服务器列表显示成功"	
	public const string Event_Enter_Server 			= "26";//"进入游戏成功"		
	public const string Event_Enter_Create_Role 	= "27";//"进入游戏角色创建界面"	
	public const string Event_Create_Role_Sucess 	= "29";//"主角创建成功"		
	public const string Event_Role_Enter_Game_Sucess= "30";//主角点“下一步去进入游戏”
	public const string Event_Guide					= "101";//"游戏引导添加"		
}

/// <summary>
/// Lists event type codes; 2 is not defined.
/// </summary>
public class SDK_EVENT_TYPE
{
    public const string SetEvent = "0";
    public const string ReportEvent = "1";
    public const string Pay = "3";
    public const string Instance = "4";
    public const string Loading = "5";
    public const string PauseResume = "6";
    public const string PauseResumeInInstance = "7";
    public const string UpdateFinish = "8";
    public const string Prajna = "9";
	public const string SetPDEvent = "10";
	public const string SetPDExData = "11";
}

/// <summary>
/// Describes one store item as GetShopGoods returns it. price is a number, while disPrice is text.
/// </summary>
public class SDKShopGoodsInfo
{
    public string id;
    public string regId;
    public string name;
    public double price;
    public int type;
    public string desc;
    public string disCurrency;
    public string disPrice;
}
