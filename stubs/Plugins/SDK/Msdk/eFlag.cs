// Stands in for the MSDK platform SDK: the eFlag enum.
namespace Msdk
{
    /// <summary>
    /// This stub's WGPlatform answers only with Succ, Error, Local_Invalid, WX_LoginFail and both
    /// NotInstall flags.
    /// </summary>
    public enum eFlag
    {
        eFlag_Succ = 0, eFlag_QQ_NoAcessToken = 1000, eFlag_QQ_UserCancel = 1001, eFlag_QQ_LoginFail = 1002, eFlag_QQ_NetworkErr = 1003,
        eFlag_QQ_NotInstall = 1004, eFlag_QQ_NotSupportApi = 1005, eFlag_QQ_AccessTokenExpired = 1006, eFlag_QQ_PayTokenExpired = 1007,
        eFlag_WX_NotInstall = 2000, eFlag_WX_NotSupportApi = 2001, eFlag_WX_UserCancel = 2002, eFlag_WX_UserDeny = 2003, eFlag_WX_LoginFail = 2004,
        eFlag_WX_RefreshTokenSucc = 2005, eFlag_WX_RefreshTokenFail = 2006, eFlag_WX_AccessTokenExpired = 2007, eFlag_WX_RefreshTokenExpired = 2008,
        eFlag_Error = -1, eFlag_Local_Invalid = -2, eFlag_LbsNeedOpenLocationService = -4, eFlag_LbsLocateFail = -5,
        eFlag_NeedLogin = 3001, eFlag_UrlLogin = 3002, eFlag_NeedSelectAccount = 3003, eFlag_AccountRefresh = 3004, eFlag_Checking_Token = 5001,
        eFlag_InvalidOnGuest = -7, eFlag_Guest_AccessTokenInvalid = 4001, eFlag_Guest_LoginFailed = 4002, eFlag_Guest_RegisterFailed = 4003
    }
}
