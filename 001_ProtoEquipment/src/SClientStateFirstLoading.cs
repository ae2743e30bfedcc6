/*
 * First state at startup. It picks the UI language, opens the startup menu, starts the auth HTTP
 * module, then waits in a coroutine for the SDK to finish initialising. Next comes the resource
 * update check, which is retried every 3 seconds until it succeeds. Success starts the game
 * subsystems and client data loading. Loading then moves through a chain of events: language data,
 * all client data, basic resources, and finally opening the main-menu UI. Each event handler
 * removes itself except the language-ready one. When the main-menu UI comes to the foreground, the
 * state machine switches to MAIN_MENU.
 */
using UnityEngine;
using System.Collections;

public class SClientStateFirstLoading : AClientMainStateBase, IUIEventListener
{
    private SClientStateFirstLoading() { }

    private static SClientStateFirstLoading _instance = null;

    static public SClientStateFirstLoading GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SClientStateFirstLoading();
        }
        return _instance;
    }

    public override void Update(float deltaTime)
    {
    }

    public override void OnEnter(object param)
    {
        // The same configuration object is read here and written back below when the language has
        // to be corrected.
        Albenor.Commons.Configuration config = Albenor.Commons.Configuration.GetGlobalConfiguration();
		// The default passed to GetString depends on the region flags: sea builds get "vi" or "en"
		// by IsViVersion, TW gets "zh-hant". In other builds sCurLanguage keeps the value it
		// already had.
		if (SDKConnecterRoot.sIsSea) 
		{
			SDKConnecterRoot.sIsSeaViVersion = SteinResourceManager.GetInstance().IsViVersion;
			if(SDKConnecterRoot.sIsSeaViVersion)
			{
            	GameLangDataForm.sCurLanguage = config.GetString("GameLanguage", "vi");
			}
			else
			{
            	GameLangDataForm.sCurLanguage = config.GetString("GameLanguage", "en");
			}
        } 
		else if (SDKConnecterRoot.sIsTW) 
		{
			GameLangDataForm.sCurLanguage = config.GetString("GameLanguage", "zh-hant");
		}
        
        // List.IndexOf returns -1 when the language is not in sLanguagesIndex, which leads into
        // the fallback below.
        GameLangDataForm.sCurLanguageIndex = new System.Collections.Generic.List<string>(GameLangDataForm.sLanguagesIndex).IndexOf(GameLangDataForm.sCurLanguage);
        // For an unknown language the index is chosen by region flag. The language string is then
        // read back from sLanguagesIndex at that index and saved, so the next start finds a valid
        // value.
        if (GameLangDataForm.sCurLanguageIndex < 0)
        {
			if(SDKConnecterRoot.sIsSeaViVersion)
			{
				GameLangDataForm.sCurLanguageIndex = 4;
			}
			else if(SDKConnecterRoot.sIsSea)
			{
				GameLangDataForm.sCurLanguageIndex = 2;
			}
			else
			{
            	GameLangDataForm.sCurLanguageIndex = 1; // 中文简体为 1
			}
            GameLangDataForm.sCurLanguage = GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex];
            config.SetString("GameLanguage", GameLangDataForm.sCurLanguage);
            config.Save();
        }
        NGUITools.LanguageIndex = GameLangDataForm.sCurLanguageIndex;
        // Example: with sCurLanguage "en" this looks for a TextAsset named "Localization_en" in
        // Resources. If there is none, the plain "Localization" asset name is used.
        string currentLang = "Localization_" + GameLangDataForm.sCurLanguage;
        if (Resources.Load<TextAsset>(currentLang) == null)
        {
            currentLang = "Localization";
        }
        Localization.language = currentLang;
        
        // The startup menu is opened before DelayInit and DelayInit1, because both read
        // StartupMenu.GetUI().
        StartupMenu.OpenUI();
        AuthServerHelper.GetInstance().Startup();   // 先初始化 http 模块
        // Both are called right away from OnEnter. DelayInit also removes itself from the logo
        // tween's finish callbacks, in case it was registered there.
        DelayInit();
        DelayInit1();
    }

    int DelayInitTick = -1;

    public void DelayInit()
    {
        // A new EventDelegate wrapping this method is passed so that any matching callback on the
        // logo tween is removed.
        StartupMenu.GetUI().LogoTween.RemoveOnFinished(new EventDelegate(DelayInit));
        ResolutionHelper.SetResolutionQuality(2, false);
        DelayInitTick = 3;
    }

    public void DelayInit2()
    {
        StartupMenu.GetUI().LogoTween.transform.parent.gameObject.SetActive(false);
    }

    private void StartGameInit()
    {
        // StartGameInit clears the flag that OnMainMenuLoadingOpen sets, then starts client data
        // loading through StartResVersionManager.
        _canBeginInit = false;
        StartResVersionManager();
    }

    public void DelayInit1()
    {
        StartupMenu.GetUI().LogoTween.transform.parent.gameObject.SetActive(false);
        // SDK initialisation is requested first. The coroutine started next polls IsSDKInitSuccess
        // once per frame before the update check begins.
        SDKConnecterRoot.CallSDKInit();
        SLog.Log("SDK", "Try Start OnpenMainMenu Coroutine");
        SDKConnecterRoot.TryStartCoroutine(MainMenuLoadingOPen());
    }

    private void ExecuteGameLogic()
    {
        // The listener is added before the main menu opens, so its foreground event calls
        // OnMainMenuLoadingOpen.
        SteinModuleManager.GetInstance().AddUIEventListener(XBModuleDefine.DefineMainMenu.MODULE_ID, this);
        OpenMainMenuLoading();
    }

    private void HandleOnLanguageReady()
    {
    }

    public override void OnExit(object param)
    {
        SteinModuleManager.GetInstance().RemoveUIEventListener(XBModuleDefine.DefineMainMenu.MODULE_ID, this);
    }

    void StartBasicGameSystem()
    {
        // Startup runs in this fixed order. The module manager starts before the modules are
        // registered, and the feature managers start after that.
        Albenor.Commons.Execution.Executors.Create(true, true);
        PlayerPrefsHelper.StartUp();
        SteinInputManager.GetInstance().Startup();
        SteinModuleManager.GetInstance().Startup(null);
        XBModuleDefine.RegistModules();   // 注册各模块
        FXManager.GetInstance().Startup();
        SteinSceneManager.GetInstance().Startup();
        XBRolePlayerSkillManager.GetInstance().Startup();
        XBSkillManager.GetInstance().Startup();
        GameServerHelper.GetInstance().Startup();
        GameMainManager.GetInstance().Startup();
        GameMainEquipManager.GetInstance().Startup();
        GameMainMarriageManager.GetInstance().Startup();
        GameMainQuestManager.GetInstance().Startup();
        GameMainSocialManager.GetInstance().Startup();
        GameMainUnionManager.GetInstance().Startup();
        GameMainTeamManager.GetInstance().Startup();
        GameMainMarketAndOpertionManager.GetInstance().Startup();
        GameMainActivityManager.GetInstance().Startup();
        GameMain2Manager.GetInstance().Startup();
        GameMainInstanceManager.GetInstance().Startup();
        GameMainSceneManager.GetInstance().Startup();
        GameMainRoleEnterManager.GetInstance().Startup();
        GameLangManager.GetInstance().Startup();
        RenderTextureMngr.Instance().Startup();
        UIRenderTextureMngr.Instance().Startup();
        AlertManager.GetInstance().Startup();
        SLog.Log("GameStart", "StartFirstPassSubSystem");
    }

    void OpenMainMenuLoading()
    {
        SLog.Log("GameStart", "OnpenMainMenu");
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN,null);
    }

    void StartResVersionManager()
    {
        LoadBasicGameData();
    }

    void LoadLanguage()
    {
    }

    void LoadBasicGameData()
    {
        // Both XML_DATA and TEXT data are handled by XMLDataHolder.
        SteinClientDataManager.RegistHolder(ClientDataType.XML_DATA, typeof(XMLDataHolder));
        SteinClientDataManager.RegistHolder(ClientDataType.TEXT, typeof(XMLDataHolder));
        // All three handlers are subscribed before InitLang, so events raised during loading are
        // not missed.
        SteinClientDataManager.GetInstance().OnFirstPassDataReady += HandleOnFirstPassDataReady;
        SteinClientDataManager.GetInstance().OnClientDataInitComplete += HandleOnClientDataInitComplete;
		SteinClientDataManager.GetInstance().langDataReadyEvt += HandleLangDataReadyEvt;

        // Each file name is paired with the object that receives its parsed data.
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "sprite_proto_monster.xml", SpriteProtoDataForm.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "Name.xml", GameNameLangDataForm.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "PhantomStyle.xml", PhantomStyleManager.GetInstance());
		SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "RimFlashStyle.xml", RimFlashStyleManager.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "RedPoint.xml", RedPointSystem.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "guide.xml", PlayerGuideManager.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "RoleView.xml", RoleViewReplace.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "EffectView.xml", EffectView.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "PushTime.xml", PushTime.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "EffectChannelReplace.xml", EffectChannelReplace.GetInstance());
        SteinClientDataManager.GetInstance().RegistClientData((int)ClientDataType.XML_DATA, "CinemaText.xml", GameCinemaDialogDataForm.GetInstance());
        // Only language data is loaded here. Full data initialisation starts in
        // HandleLangDataReadyEvt.
        SteinClientDataManager.GetInstance().InitLang();
    }

    void HandleLangDataReadyEvt()
    {
        // This handler stays subscribed, so Init runs again if the language event is raised again.
        SteinClientDataManager.GetInstance().Init();
    }

    void UpdateMainMenuLoading()
    {
        SLog.Warnning("GameStart", "update main menu,display nesserary info");
    }

    void PrepareBasicRes()
    {
        SLog.Info("GameStart", "Begin load basic res");
        // Subscribed before BeginLoad so a completion raised during the call is still handled.
        SteinBasicResLoader.GetInstance().OnBasicResReady += HandleOnBasicResReady;
        SteinBasicResLoader.GetInstance().BeginLoad();
    }


    void BeginResUpdate()
    {
    }

    void GoToCharacterState()
    {

    }

    void GoToGameState()
    {
    }

    private bool _canBeginInit = false;
	private bool _needRestartMainMenu = false;

    void OnMainMenuLoadingOpen()
    {
        SLog.Warnning("GameStart", "OnMainMenuOpen,begin res init in next frame");
        // This follows the main menu's foreground event: the startup menu closes and the state
        // machine moves to MAIN_MENU with true. PreLoad is then called on the new state through an
        // as-cast.
        _canBeginInit = true;
        StartupMenu.CloseUI();
        SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.MAIN_MENU, true);
        (SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu).PreLoad();
    }

    void HandleOnFirstPassDataReady()
    {
        SLog.Info("GameStart", "first pass client data ready");
        // Unsubscribing makes this a one-time handler.
        SteinClientDataManager.GetInstance().OnFirstPassDataReady -= HandleOnFirstPassDataReady;
        UpdateMainMenuLoading();
    }

    void HandleOnClientDataInitComplete()
    {
        SLog.Info("GameStart", "all client data ready");
        SteinClientDataManager.GetInstance().OnClientDataInitComplete -= HandleOnClientDataInitComplete;
        // Basic resources are loaded only after all client data has been reported ready.
        PrepareBasicRes();
    }

    void HandleOnBasicResReady()
    {
        SteinBasicResLoader.GetInstance().OnBasicResReady -= HandleOnBasicResReady;
        // Once basic resources are ready, the music player and resource upload modules are called
        // and the upload UI is opened. Audio then starts with the saved music and sound settings
        // before the main menu opens.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMusicPlayer.MODULE_ID, XBModuleDefine.DefineMusicPlayer.OP_NORMAL_CALL, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineResUpload.MODULE_ID, XBModuleDefine.DefineResUpload.OP_NORMAL_CALL, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineResUpload.MODULE_ID, XBModuleDefine.DefineResUpload.UI_MAIN, null);
        AudioManager.GetInstance().Startup();
        SimpleBgmManager.GetInstance().PlayBgmFlag = SettingsData.GetInstance().MusicEnable;
        AudioManager.GetInstance().PlayAudioFlag = SettingsData.GetInstance().SoundEnable;
        ExecuteGameLogic();
    }

    private void HandleOnSDKLoginError(string str)
    {
        SLog.Error("GameStart", "HandleOnSDKLoginError[" + str + "]");
        AlertHelper.Text(str, 3f);
    }

    #region implement interface

    public void OnUIEnterForground(int moduleId, int uiIndex)
    {
        // Reacts only to the main menu's main UI. Other modules and UI indexes are ignored.
        if (moduleId == XBModuleDefine.DefineMainMenu.MODULE_ID && uiIndex == XBModuleDefine.DefineMainMenu.UI_MAIN)
        {
            OnMainMenuLoadingOpen();
        }
    }

    public System.Collections.IEnumerator MainMenuLoadingOPen()
    {
        // Yields one frame per check and keeps waiting for as long as the SDK reports it is not
        // initialised.
        while (!SDKConnecterRoot.IsSDKInitSuccess())
        {
            yield return null;
        }

        ContinueToUpgradeCheck();
    }

    /// <summary>
    /// Resource variants are the two fixed entries plus the language's bundle variant. For example,
    /// sCurLanguageIndex 2 adds sLanguagesBundleVar[2].
    /// </summary>
    private void ContinueToUpgradeCheck()
    {
        // 更新中改变当前使用的Variants
        var variants = new System.Collections.Generic.List<string>
        {
            "unity3d", "common", GameLangDataForm.sLanguagesBundleVar[GameLangDataForm.sCurLanguageIndex]
        };
        // The variants are set before Startup, and the same list goes to the updater, so both use
        // one language variant.
        SteinResourceManager.GetInstance().Variants = variants;
        SteinResourceManager.GetInstance().Startup();
        UpdaterManager.GetInstance().Variants = variants;

        // CheckAndUpdate returns a result whose callback decides between a retry and starting the
        // game.
        var result = UpdaterManager.GetInstance().CheckAndUpdate();
        result.OnCallback((r) =>
        {
            // On an error or a false result the check runs again 3 seconds later and the callback
            // returns early, so none of the game systems start yet.
            if (!string.IsNullOrEmpty(r.Error) || !r.Result)
            {
                Debug.Log("update failed!");
                SDKConnecterRoot.TryStartCoroutine(RetryUpgradeCheck());
                return;
            }
            // The basic systems must start before StartGameInit, which registers data holders and
            // forms with SteinClientDataManager.
            StartBasicGameSystem();
            StartGameInit();
            UpdaterManager.GetInstance().CheckAndBackgroundUpdate(true); // 启动后自动后台更新
        });
    }

    private System.Collections.IEnumerator RetryUpgradeCheck()
    {
        // There is no retry limit, so the check repeats every 3 seconds until it succeeds.
        yield return new WaitForSeconds(3f);
        ContinueToUpgradeCheck();
    }

    public void OnUIEnterbackground(int moduleId, int uiIndex)
    {

    }

    public override void RestartGame()
    {
    }
    #endregion
}
