/*
 * Tears down the in-game session and returns to the MAIN_MENU state, using either the main menu or
 * the story UI. OnEnter reads a bool parameter: true picks the main-menu path, false picks the
 * story path. It registers this object as a UI listener for the chosen module and opens that UI.
 * When OnUIEnterForground reports the UI in front, it closes other UI, unloads the feature
 * modules, clears team data, closes the scene, switches state and calls PreLoad on the new state.
 * OnExit removes the listener from the module that m_bBackToLogin selected, so that flag must not
 * change between enter and exit.
 */
using UnityEngine;

//角色已经进入游戏
public class SClientStateBackToMainMenu : AClientMainStateBase, IUIEventListener
{
    private static SClientStateBackToMainMenu _instance = null;
    /// <summary>
    /// Set whenever OnUIEnterForground runs. OnEnter clears it before opening the UI and checks it
    /// afterwards, so the teardown is not started a second time by hand if OpenUI already raised
    /// the event.
    /// </summary>
    private bool m_bExcuteUIEnter;

	/// <summary>
	/// Chosen by the OnEnter parameter. It selects which UI and branch drive the teardown, and
	/// which module OnExit unregisters from.
	/// </summary>
	private bool m_bBackToLogin = true;

    private SClientStateBackToMainMenu() { }

    public static SClientStateBackToMainMenu GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SClientStateBackToMainMenu();
        }
        return _instance;
    }
    
    public void OnUIEnterForground(int moduleId, int uiIndex)
    {
        m_bExcuteUIEnter = true;
		// The role-head UI is closed whenever this main-menu event arrives. The unloading and
		// state change below run only on the back-to-login path.
		if (moduleId == XBModuleDefine.DefineMainMenu.MODULE_ID && uiIndex == 0)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, null);
            if (m_bBackToLogin)
            {
				SteinGUIManager.GetInstance().CloseUIWhenBackToMainMenu(XBModuleDefine.DefineMainMenu.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSidebar.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineActivity.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineVip.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineMailSystem.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineTreasure.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineActionTreasure.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineGarden.MODULE_ID);
                TeamlistManager.GetInstance().mInTeam = false;
                TeamlistManager.GetInstance().teamList.Clear();
                if (TeamlistManager.GetInstance().MyTeam.teamMember != null)
                {
                    TeamlistManager.GetInstance().MyTeam.teamMember.Clear();
                }
				SteinSceneManager.GetInstance().CloseScene();
                // Passes true to the new state. The as-cast gives null if the current state is not
                // an SClientStateMainMenu, and PreLoad would then throw.
                SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.MAIN_MENU, true);
                (SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).PreLoad();
            }
        }
        else if (moduleId == XBModuleDefine.DefineStory.MODULE_ID && uiIndex == XBModuleDefine.DefineStory.UI_MAIN && !m_bBackToLogin)
        {
			SteinGUIManager.GetInstance().CloseUIWhenBackToMainMenu(XBModuleDefine.DefineStory.MODULE_ID);
            SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSidebar.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineActivity.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineVip.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineMailSystem.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineTreasure.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineActionTreasure.MODULE_ID);
                SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineGarden.MODULE_ID);
            TeamlistManager.GetInstance().mInTeam = false;
            TeamlistManager.GetInstance().teamList.Clear();
            if (TeamlistManager.GetInstance().MyTeam.teamMember != null)
            {
                TeamlistManager.GetInstance().MyTeam.teamMember.Clear();
            }
			SteinSceneManager.GetInstance().CloseScene();
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.MAIN_MENU, false);
			(SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).PreLoad();
        }
    }

    public void OnUIEnterbackground(int moduleId, int uiIndex)
    {
    }
    
    public override void Update(float deltaTime)
    {
        
    }

    public override void OnEnter(object param)
    {
		// Unboxing requires a boxed bool. A null or any other type throws here, before any cleanup
		// is done.
		m_bBackToLogin = (bool)param;
        m_bExcuteUIEnter = false;

		// Auto-fight, the camera effects, sprite reset and memory freeing are skipped when the
		// previous state was IN_COMBAT.
		if(SteinGameCore.GetInstance().GameMainStateMachine.previousState.stateId != SteinGameCore.CORE_STATE.IN_COMBAT)
		{
	        AutoFightManager.GetInst().SetAutoFightState(false, true);
	        SteinSceneCamManager.GetInstance().SetCameraGray(false);
	        SteinSceneCamManager.GetInstance().ShowBloodWarning(false);
	        SteinSceneCamManager.GetInstance().DisableMaineCamera();
            XBCharacterManager.GetInstance().SceneResetSprite(true);
            //内存泄漏处理
            SteinGeneralUtils.SteinFreeMem();
		}
        if (m_bBackToLogin)
        {
			// Registering before OpenUI makes sure a foreground event raised during the call
			// reaches this object.
			SteinModuleManager.GetInstance().AddUIEventListener(XBModuleDefine.DefineMainMenu.MODULE_ID, this);
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN, null);
			SimpleBgmManager.GetInstance().CrossFade(50);   //改变背景音乐
            // Fallback for when OpenUI raised no foreground event but the main menu is already
            // open. The teardown is triggered directly so it is not left waiting for an event.
            if (!m_bExcuteUIEnter && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN))
            {
                OnUIEnterForground(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN);
            }
        }
        else
        {
			// The story path has no such fallback, so it relies on the story UI raising its
			// foreground event.
			SteinModuleManager.GetInstance().AddUIEventListener(XBModuleDefine.DefineStory.MODULE_ID, this);
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineStory.MODULE_ID, XBModuleDefine.DefineStory.UI_MAIN, null);
			SimpleBgmManager.GetInstance().CrossFade(50);   //改变背景音乐
        }
    }

    public override void OnExit(object param)
    {
        // Unregisters from the same module that OnEnter registered with.
        if (m_bBackToLogin)
        {
			SteinModuleManager.GetInstance().RemoveUIEventListener(XBModuleDefine.DefineMainMenu.MODULE_ID, this);
        }
        else
        {
			SteinModuleManager.GetInstance().RemoveUIEventListener(XBModuleDefine.DefineStory.MODULE_ID, this);
        }
    }
}
