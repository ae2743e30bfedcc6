/*
 * Implements the SDK connector without any external SDK, so init and login finish locally. Init
 * reports success at once. Quick login opens the main-menu login UI and then raises the login
 * success event, passing the current user name as the result string. The explicit login path
 * copies the password into sdkToken before raising the same event. Terminate closes the login UI
 * again, and most other calls either do nothing or only write their arguments to the log.
 */
using System;
using System.Text;
using UnityEngine;

public class DevSdkConnecter : SDKConnecterBase
{
    public DevSdkConnecter()
    {
    }

    public override void CallSDKInit()
    {
        InvokeSDKInitResult(true);
    }

    public override void CallSDKTerminate()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN, null);
    }

    public override void CallShowSDKUI(bool show)
    {
    }

    public override void CallSetSDKMenuPos(int pos)
    {
    }

    public override void CallSDKQuickLogin()
    {
        // The login UI is opened first, so it is already shown when the success event fires below.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN, null);
        if (ClientUserData.HaveLastUser)
        {
            TryLoginWithLastUserData();
        }
        else
        {
            TryLoginWithDefaultUserData();
        }
    }

    public override void CallSDKLogin()
    {
        // The account form's user name and password: the password is the token the gateway checks.
        ClientUserData.CurUser.sdkToken = ClientUserData.CurUser.password;
        InvokeLoginSuccessEvent(GenerateLoginResult());
    }

    public override void CallSDKLoginBtn(string dParam, bool bEmuIos = false)
    {
        Debug.Log(String.Format("[{0}]", dParam));
    }

    public override void CallSDKLogout()
    {
    }

    public override void CallSDKRegist()
    {
    }

    public override void CallSDKBuyProduct(string[] payParam)
    {
        // Reads indexes 0 to 4, so a payParam with fewer than five entries throws
        // IndexOutOfRangeException.
        Debug.Log(String.Format("[{0}][{1}][{2}][{3}][{4}]", payParam[0], payParam[1], payParam[2], payParam[3], payParam[4]));
    }

    public override void CallSDKUseCenter(string[] param)
    {

    }

    public override void CallSDKShare(string[] param)
    {
    }

    public override bool CallSDKShowCenter()
    {
        return false;
    }

    public override bool CallSDKShowAnchor()
    {

        // Unlike CallSDKShowCenter, which reports false, this reports true.
        return true;
    }

    public override void CallSDKGameDate(string[] dParam)
    {
    }

    public override void CallSDKGameEvent(string[] dParam)
    {
        // string.Concat joins the entries with no separator, so ["a","b"] logs as "ab".
        Debug.Log("CallSDKGameEvent" + string.Concat(dParam));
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

    public override void ReceiveConnecterSDKMessage(string key)
    {

    }

    ////以下均为U3d测试代码
    /// <summary>
    /// 使用上次登录的帐号
    /// </summary>
    protected void TryLoginWithLastUserData()
    {
        Debug.Log("TryLoginWithLastUserData");
        // Whatever userName CurUser already holds is sent unchanged.
        InvokeLoginSuccessEvent(GenerateLoginResult());
    }

    /// <summary>
    /// 使用本地创建的默认用户
    /// </summary>
    protected void TryLoginWithDefaultUserData()
    {
        Debug.Log("TryLoginWithDefaultUserData");
        // Overwrites the current user name, so the result string below is "DefaultUser".
        ClientUserData.CurUser.userName = "DefaultUser";

        InvokeLoginSuccessEvent(GenerateLoginResult());
    }

    protected  String GenerateLoginResult()
    {
        // The result is just the current userName; for userName "abc" it returns "abc".
        StringBuilder statusString = new StringBuilder();
        statusString.Append(ClientUserData.CurUser.userName);

        return statusString.ToString();
    }
    
}
