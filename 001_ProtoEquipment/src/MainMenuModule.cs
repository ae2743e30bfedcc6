/*
 * Runs the main-menu module: it registers the menu's screens and turns operation codes from SDK
 * callbacks, preloading and its own UIs into screen changes. Three flags (SDK init done, preload
 * done, exit tween done) are set as events arrive in any order, and each event re-checks them. The
 * login or register panel shows only after SDK init and preload have both finished and the main
 * UI's exit tween has run: TryMainMenuAnimEnd starts that tween, and MainMenuUI sends
 * OP_MAINMENU_TWEEN_END back when it ends. Once preload is done while the scene-loading screen is
 * open, it opens role selection or role creation based on the account's role count.
 */
using System;
using Albenor;
using Ionic.Zlib;
using ProtoLogin;
using Albenor.Commons.Network;
using static XBModuleDefine;
using Telvorio.Protocols.Outgoing;
public class MainMenuModule : ASteinModuleBase
{
    /// <summary>
    /// Whether the login panel should show login or register. It is set from the bool param of
    /// OP_SDK_INIT_FINISH and passed to LoginUI.ShowLoginOrRegister.
    /// </summary>
    public bool m_bShowLoginOrRegister = false;
    private bool m_bSDKInit = false;
    private bool m_bSDKPreLoad = false;

    private bool m_bTweenAnimEnd = false;

    /// <summary>
    /// Number of pending automatic returns from role selection. Each time SelectCharacterUI opens
    /// with this above zero, it calls its close handler and decrements the count.
    /// </summary>
    public static int testSelectServerCount = 0;
    public MainMenuModule()
    {

    }

    /// <summary>
    /// Dispatches module commands by operation code; unknown codes are ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case DefineMainMenu.OP_SDK_INIT_FINISH:
                m_bSDKInit = true;
                // A param that is not a boxed bool throws InvalidCastException here, after
                // m_bSDKInit has already been set.
                m_bShowLoginOrRegister = (bool)param;
                TryMainMenuAnimEnd();
                break;
            case DefineMainMenu.OP_PRELOAD_FINISH:
                m_bSDKPreLoad = true;
                SClientStateMainMenu stateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
                // The current state must be the main-menu state; the SDK login starts only when
                // that state asked to begin from the SDK.
                if (stateMainMenu.mStartFromSDKLogin)
                {
                    stateMainMenu.BeginSDKLogin();
                }
                TryMainMenuAnimEnd();
                break;
            case DefineMainMenu.OP_PRELOAD:
                // Clears the preload flag so that a later OP_PRELOAD_FINISH has to arrive again
                // before the gate in TryMainMenuAnimEnd opens.
                m_bSDKPreLoad = false;
                break;
            case DefineMainMenu.OP_MAINMENU_TWEEN_END:
                m_bTweenAnimEnd = true;
                TryShowLoginOrRegister();
                break;
            case DefineMainMenu.OP_UPDATE_CUR_SERVER:
                // The 'as' cast yields null for a param of another type, and that null is
                // forwarded to the login UI.
                UpdateCurServer(param as MGServerItem);
                break;
            case DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE:
                HideLoginAndRegister();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Binds each screen ID of this module to its key and UI class, so that GetUI and
    /// SteinModuleManager.OpenUI can resolve them.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_MAIN,
                                DefineMainMenu.UI_MAIN_KEY,
                                typeof(MainMenuUI)));
        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_LOGIN,
                                DefineMainMenu.UI_LOGIN_KEY,
                                typeof(LoginUI)));
        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_SELECT_SERVER,
                                DefineMainMenu.UI_SELECT_SERVER_KEY,
                                typeof(SelectServerUI)));

        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_SCENE_LOADING,
                                DefineMainMenu.UI_LOADING_KEY,
                                typeof(FirstSceneLoadingUI)));

        RegistUI(
            new UIRegisttryData(DefineMainMenu.SELECT_ROLE,
                                DefineMainMenu.UI_CHARACTER_SELECTION_KEY,
                                typeof(SelectCharacterUI)));

        RegistUI(
            new UIRegisttryData(DefineMainMenu.CREATE_ROLE,
                                DefineMainMenu.UI_CREATE_CHARACTER_KEY,
                                typeof(CreateCharacterUI)));

        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_ANNOUCEMENT,
                                DefineMainMenu.UI_ANNOUNCEMENT_KEY,
                                typeof(AnnoucementUI)));
        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_LOGIN_QUEQUE,
                                DefineMainMenu.UI_LOGIN_QUEQUE_KEY,
                                typeof(LoginQuequeUI)));
        RegistUI(
            new UIRegisttryData(DefineMainMenu.UI_UPDATE,
                                DefineMainMenu.UI_CONFIRM_UPDATE_KEY,
                                typeof(ConfirmUpdateUI)));
    }
    public override int ModuleID
    {
        get { return DefineMainMenu.MODULE_ID; }
    }
    public override string ModuleName
    {
        get
        {
            return DefineMainMenu.MODULE_NAME;
        }
    }
    /// <summary>
    /// Called after SDK init and after preload finish. The first block acts only when both are
    /// done: if the exit tween already finished it shows login at once, otherwise it starts
    /// MainMenuUI.ExitAnim, whose completion sends OP_MAINMENU_TWEEN_END and leads to
    /// TryShowLoginOrRegister.
    /// </summary>
    private void TryMainMenuAnimEnd()
    {
        if (m_bSDKInit && m_bSDKPreLoad)
        {
            if (m_bTweenAnimEnd)
            {
                TryShowLoginOrRegister();
            }
            else
            {
                ASteinUIBase pUI = GetUI(DefineMainMenu.UI_MAIN);
                if (pUI == null)
                {
                    UnityEngine.Debug.LogError("Get DefineMainMenu.UI_LOGIN Failed!!");
                    return;
                }
                (pUI as MainMenuUI).ExitAnim();
            }
        }

        // Needs only preload, not SDK init. If the scene-loading screen is open, it goes straight
        // to role selection when the account has at least one role, and to role creation
        // otherwise.
        if (m_bSDKPreLoad && SteinModuleManager.GetInstance().IsOpen(DefineSceneLoading.MODULE_ID, DefineSceneLoading.UI_MAIN))
        {
            if (GameMainRoleEnterManager.GetInstance().userRoleList.Count > 0)
            {
                SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.SELECT_ROLE, null);
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.CREATE_ROLE, null);
            }
        }
    }
    /// <summary>
    /// Both this method and HideLoginAndRegister use GetUI, and they log a warning and do nothing
    /// when the login UI cannot be obtained.
    /// </summary>
    private void TryShowLoginOrRegister()
    {
        ASteinUIBase pUI = GetUI(DefineMainMenu.UI_LOGIN);
        if (pUI == null)
        {
            UnityEngine.Debug.LogWarning("Get DefineMainMenu.UI_LOGIN Failed!!");
            return;
        }
        (pUI as LoginUI).ShowLoginOrRegister(m_bShowLoginOrRegister);
    }

    private void CheckMemory()
    {
        UnityEngine.Debug.logger.Log(">>>>>>>>>>>>>>>>>>>>>Check Memory<<<<<<<<<<<<<<<<<<<");
        MemoryInfo curFreeMemory = AndroidCommon.GetSystemMemory();
        if (curFreeMemory != null)
        {
            // Shifting by 10 converts bytes to KB, and dividing by 1024 gives MB. For example,
            // 524288000 bytes gives 512000 KB, then 500 MB, which is not under the 400 MB
            // threshold.
            float curMemory = (curFreeMemory.availMem >> 10) / 1024.0f;
            // Either the system's low-memory flag or less than 400 MB available opens the update
            // dialog with the param "1, ".
            if (curFreeMemory.lowMemory || curMemory < 400)
            {
                SteinModuleManager.GetInstance().OpenUI(DefineMainMenu.MODULE_ID, DefineMainMenu.UI_UPDATE, "1, ");
            }
        }
    }
    private void HideLoginAndRegister()
    {
        ASteinUIBase pUI = GetUI(DefineMainMenu.UI_LOGIN);
        if (pUI == null)
        {
            UnityEngine.Debug.LogWarning("Get DefineMainMenu.UI_LOGIN Failed!!");
            return;
        }
        (pUI as LoginUI).HideLoginAndRegister();
    }

    private void UpdateCurServer(MGServerItem server)
    {
        // GetOpennedUi is used so that the server info updates only while the login UI is open;
        // otherwise the update is dropped.
        ASteinUIBase pUI = GetOpennedUi(DefineMainMenu.UI_LOGIN);
        if (pUI != null)
        {
            (pUI as LoginUI).UpdateCurServerInfo(server);
        }
    }

    public override void Terminate(object param = null)
    {
        // Runs the base shutdown first, then clears the DragonBones Unity factory.
        base.Terminate(param);
        DragonBones.UnityFactory.factory.Clear();
    }
}
