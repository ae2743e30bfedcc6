/*
 * Unity component that boots the client and relays engine callbacks to the game core. Awake
 * applies the app settings, picks a platform-specific starter and calls its Setup, and Start then
 * calls the starter's Start. Update, FixedUpdate and the quit, focus and pause callbacks forward
 * to the SteinGameCore singleton.
 */
using System.Timers;
using UnityEngine;

public class SteinGameEntry : MonoBehaviour
{
    SGameStarterBase _gameStarter;
    IBugModel bugModel;
    SteinGameCore gameCore;
    /// <summary>
    /// Target frame rate used on devices below the high-end threshold in AppSetup.
    /// </summary>
    public int frameRate = 30;
    static AlertDelegate aai;
    public SteinGameEntry()
    {
    }

    protected void Awake()
    {
        AppSetup();

        _gameStarter = GetStarter();

        if (_gameStarter != null)
        {
            _gameStarter.Setup();
        }
        else
        {
            SLog.Error("SteinGameEntry", "Get Game starter FAILED!");
        }
        gameCore = SteinGameCore.GetInstance();

    }

    void Start()
    {
        _gameStarter.Start();

    }


    /// <summary>
    /// The editor and web player checks run before the platform switch. Any platform not listed
    /// returns null, and Awake logs that case.
    /// </summary>
    SGameStarterBase GetStarter()
    {
        if (Application.isEditor)
            return new SEditorGameStarter();
        if (Application.isWebPlayer)
            return new SWebStarter();

        switch (Application.platform)
        {
            case RuntimePlatform.WindowsPlayer:
                return new SWinStandAloneStarter();
            case RuntimePlatform.Android:
                return new SAndroidGameStarter();
            case RuntimePlatform.IPhonePlayer:
                return new SIOSGameStarter();
            default:
                return null;

        }
    }

    void AppSetup()
    {
        // Devices with at least 8 cores and 3000 MB of memory get a fixed target of 27 fps. All
        // others use frameRate.
        if (SystemInfo.processorCount >= 8 && SystemInfo.systemMemorySize >= 3000)
        {
            Application.targetFrameRate = 27;
        }
        else
        {
            Application.targetFrameRate = frameRate;
        }
        Application.runInBackground = true;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        NGUITools.NotchHeight = AndroidCommon.GetNotchHeight();

        
        SDKConnecterRoot.SetConnecter(SteinGameConfiger.GetInstance().operaterType);

        InitLanguage();
    }

    void InitLanguage()
    {
        SteinResourceManager.GetInstance();


    }

    // Update is called once per frame
    void Update()
    {
        if (gameCore != null)
        {
            gameCore.FrameUpdate(Time.deltaTime);
        }

        NGUITools.SetDeviceOrient(Input.deviceOrientation);
    }

    /// <summary>
    /// Closes UIs from the top of the layer down, over an array copy, so changes to pLayer.UIList
    /// while closing do not affect the loop. Example: with [A active, no BackBgUI; B active with
    /// BackBgUI], B is closed and the loop goes on, then A is closed and the loop stops. Returns
    /// true if at least one UI was closed.
    /// </summary>
    bool CloseUI(UI2DLayer pLayer, bool fullScreen = false, int moduleID = -1, int uiIndex = -1)
    {
        bool isModuleClosed = false;

        ASteinUIBase[] UIList = pLayer.UIList.ToArray();

        for (int i = UIList.Length - 1; i >= 0; i--)
        {
            ASteinModuleBase module = UIList[i].Module;

            // In fullScreen mode, a UI that is neither full screen nor has a backdrop UI is left
            // open.
            if (fullScreen && !UIList[i].FullScreen && UIList[i].BackBgUI == null)
                continue;

            // Leaves open the one UI matching both moduleID and uiIndex.
            if (moduleID != -1 && module.ModuleID == moduleID && UIList[i].UIIndex == uiIndex)
                continue;

            bool isActive = UIList[i].gameObject.activeInHierarchy;
            module.CloseUI(UIList[i]);
            isModuleClosed = true;

            if (isActive)
            {
                if (UIList[i].BackBgUI == null)
                    break;
            }
            continue;
        }

        return isModuleClosed;
    }

    void QuitGameAlert()
    {
        // Confirm-style alert. The first button quits the application, and the second button has
        // no callback.
        AlertHelper.openAlert(ManualLangCommon.GetString(1136), ManualLangCommon.GetString(1140), ManualLangCommon.GetString(12501), (o) => { Application.Quit(); }, ManualLangCommon.GetString(12502), null);
    }

    void FixedUpdate()
    {
        // Called from FixedUpdate, where Unity's Time.deltaTime gives the fixed timestep.
        if (gameCore != null)
        {
            gameCore.FixFrameUpdate(Time.deltaTime);
        }
    }

    void OnApplicationQuit()
    {
        SteinGameCore.GetInstance().Terminate();
    }

    void OnApplicationFocus(bool focusStatus)
    {
        SteinGameCore.GetInstance().OnApplicationFocus(focusStatus);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        SteinGameCore.GetInstance().OnApplicationPause(pauseStatus);
    }
}
