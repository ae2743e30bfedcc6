/// <summary>
/// The SDK a build signs in and pays through; SDKConnecterRoot.SetConnecter attaches its connecter.
/// </summary>
public enum GameOperatorType
{
    GP_NONE = 0,
    GP_DEVELOPMENT_SDK,
    GP_NORRALIO_SDK,
    GP_ONLY_SDK,
    GP_SAMSUNG_SDK,
    GP_HUAWEI_SDK,
    GP_MSDK,
    // The MSDK connecter signs in through QQ and WeChat (SDKConnecterRoot.sPlatformType holds which).
    GameOperatorTypePlatform = GP_MSDK,
    TXWX = GP_MSDK,
    GP_DALDEREX_SDK,
    Google,
    Tencent,
    OPERATOR_DOLPHIN,
    PlatModuleUsing,
    // A web build that logs out through its SDK (LanguaSwitchItem), and the build whose login
    // screen offers scanning (LoginUI).
    QHWWEB,
    Net,
    OperatorType_91,
    GameOperatorType_Stein_window,
    Vellavan,
    QQGLOBAL,
    WU_KUAI,
    garsario,
    CyroZa,
    PDSDK,
    AnySDK,
}
