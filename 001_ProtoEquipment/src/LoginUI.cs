/*
 * Runs the login screen. As the UI framework assembles each widget, the code keeps a reference to
 * it by GameObject name and wires click handlers. Later calls switch between the login, register
 * and SDK login panels, show the current server's state and, for a whitelisted server area, load
 * friend avatars. Every SDK login button first passes the main menu state's login-time check and
 * then the consent check, which is whether PrivateCheck is active. While the screen is open it
 * counts connection failures in the global Configuration, and CheckForbidLoginTime1 reads that
 * count to block entry for a cooldown. OnStart and ShowLoginOrRegister use the fields that
 * OnPostWidgetAssemble fills, so widget assembly has to happen first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Albenor;
using Albenor.Commons;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using UnityEngine;
using Object = System.Object;
using Random = UnityEngine.Random;
using Telvorio.Protocols.Outgoing;



/// <summary>
/// Screen class driven by the ASteinUIBase lifecycle overrides below. Its state is the widget
/// references, the consent checkbox and a tap counter, plus the static ShowNotice flag.
/// </summary>
public class LoginUI : ASteinUIBase
{
    /// <summary>
    /// Static, so it is shared by every LoginUI instance. CheckToSendNotice clears it the first
    /// time it passes, so later openings of the screen skip the automatic announcement.
    /// OnNoticeClick still sends one on demand.
    /// </summary>
    public static bool ShowNotice = true;

    /// <summary>
    /// Widget references, assigned only in OnPostWidgetAssemble when a widget with the matching
    /// name is assembled. Any name that never appears leaves its field null.
    /// </summary>
    GameObject mRegsterRoot;
    GameObject mLoginRoot;
    GameObject mSDKLoginRoot;
    GameObject mServerRoot;
    UISprite mServerState;
    UILabel mServerName;
    BoxCollider mServerCollider;
    InputWidget mUserName;
    InputWidget mPassword;
    GameObject mHelpTip;
    GameObject mMask;

    /// <summary>
    /// SDK login buttons and the guest confirm popup. Their visibility depends on
    /// SDKConnecterRoot.SDKType, the runtime platform and the emulator type at assembly time.
    /// </summary>
    GameObject mSDKLoginButton;
    GameObject mMsdkLoginObj;
    GameObject mWXBtn;
    GameObject mQQBtn;
    GameObject mWXEmuBtn;
    GameObject mQQEmuBtn;
    GameObject mGuestBtn;
    GameObject mConfirmObj;
    GameObject mConfirmGuestBtn;
    GameObject mConfirmQQBtn;
    GameObject mConfirmWXBtn;
    GameObject mConfirmMask;
    GameObject mUpdateObj;
    /// <summary>
    /// Found with GetComponentInChildren under the "Update" widget. OnEnterClick passes it to
    /// ResPreLoadUpdate and toggles ShowProgress around the preload.
    /// </summary>
    public IProgressBar mUpdateProgressBar;

    GameObject mFriendsObj;
    UIGrid mFriendsGrid;

    GameObject mPrivateBtn;
    /// <summary>
    /// Whether this object is active is the consent flag. The login buttons refuse to proceed while
    /// it is inactive. PrivateConfirmButton sets it active, while PrivateCancleButton and sChecking
    /// mode set it inactive.
    /// </summary>
    GameObject mPrivateCheck;
    GameObject mPrivateObj;
    GameObject mPrivate1;
    GameObject mPrivate2;
    GameObject mPrivateConfirm;
    GameObject mPrivateCancle;

    /// <summary>
    /// OnStop clears the texture of each entry and then empties the list.
    /// </summary>
    List<AvatarComponent> avatars = new List<AvatarComponent>();

    /// <summary>
    /// InvokeOpenDoorToCreateCharacter uses role4AnimTime and totleTime: it waits 6.44 s, tweens
    /// the FOV over 8.0 - 6.44 = 1.56 s, then waits 8.9 - 6.44 = 2.46 s, for 8.9 s in all.
    /// </summary>
    float role4AnimTime = 6.44f;  //单人动画播放演示
    float role3AnimTime = 6.28f;  //三第动画播放时间
    float role1AnimTime = 9.54f;  //一大师动画播放时间
    float role2AnimTime = 10.58f; //双刀流动画播放时间
    float totleTime = 8.9f;      //相机复位动画播放时间

    /// <summary>
    /// Called once per assembled widget. It dispatches on the widget type and then on the
    /// GameObject name, and ignores names it does not match. Handlers are assigned with onClick =,
    /// which replaces any earlier UIEventListener handler on that object instead of adding to it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Button:
                switch (widget.widgetGo.name)
                {
                    case "PlayButton":
                        ParticleEffectProxy effectOBB = new ParticleEffectProxy(widget.widgetGo);
                        effectOBB.SetAttachToPanel(bAttachToPanel: true);
                        effectOBB.SetScale(1.0f);
                        effectOBB.Play((23368).ToString(), false);
                        break;
                    case "SDKLoginBtn":
                        mSDKLoginButton = widget.widgetGo;
                        // Hidden only for GP_MSDK, which uses the msdk_Login panel instead. For
                        // that type, msdk_Login is the panel made active below.
                        mSDKLoginButton.SetActive(SDKConnecterRoot.SDKType != GameOperatorType.GP_MSDK);
                        mSDKLoginButton.GetComponent<UISprite>().spriteName = "login_button2";
                        mSDKLoginButton.GetComponent<UISprite>().MakePixelPerfect();
                        break;
                    case "Scan":
                        // Shown only when all four conditions hold: SDK type Net, not the Windows
                        // player, emulator type 0, and not in sChecking mode.
                        widget.widgetGo.SetActive(SDKConnecterRoot.SDKType == GameOperatorType.Net && Application.platform != RuntimePlatform.WindowsPlayer && SDKConnecterRoot.CallGetEmulatorType() == 0 && !SDKConnecterRoot.sChecking);
                        widget.widgetGo.GetComponent<NGUIRootAnchorHelper>().offsetY = 393;
                        break;
                    case "cur_server_bg":
                        mServerCollider = widget.widgetGo.GetComponent<BoxCollider>();
                        break;
                    case "Notice":
                        widget.widgetGo.SetActive(!SDKConnecterRoot.sChecking);
                        break;
                    case "Video":
                        int ver = AndroidVersionUtil.GetAndroidLevel();
                        widget.widgetGo.SetActive(ver >= 21);//Android 5.0
                        break;
                    case "GM":
                        // In sChecking mode the GM button is hidden. Otherwise it keeps the active
                        // state it was assembled with.
                        if (SDKConnecterRoot.sChecking)
                        {
                            widget.widgetGo.SetActive(false);
                        }
                        break;    
                }
                break;
            case SteinUIWidgetType.Panel:
                switch (widget.widgetGo.name)
                {
                    case "Register":
                        mRegsterRoot = widget.widgetGo;
                        break;
                    case "Login":
                        mLoginRoot = widget.widgetGo;
                        break;
                    case "SDK_Login":
                        mSDKLoginRoot = widget.widgetGo;
                        break;
                    case "CurServer":
                        mServerRoot = widget.widgetGo;
                        break;
                    case "cur_server_text":
                        mServerName = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "cur_server_state":
                        mServerState = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "bottom_widget":
                        mHelpTip = widget.widgetGo;
                        break;
                    case "Mask":
                        mMask = widget.widgetGo;
                        break;
                    case "msdk_Login":
                        mMsdkLoginObj = widget.widgetGo;
                        mMsdkLoginObj.SetActive(SDKConnecterRoot.SDKType == GameOperatorType.GP_MSDK);
                        break;
                    case "wxBtn":
                        mWXBtn = widget.widgetGo;
                        // Hidden for every SDK type except GP_MSDK. Under GP_MSDK on iPhone it is
                        // also hidden when WGIsPlatformInstalled reports the Weixin platform
                        // missing. On other platforms it keeps its assembled state.
                        if (SDKConnecterRoot.SDKType != GameOperatorType.GP_MSDK)
                        {
                            mWXBtn.SetActive(false);
                        }
                        else
                        {
                            if (Application.platform == RuntimePlatform.IPhonePlayer &&
                                !Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
                            {
                                mWXBtn.SetActive(false);
                            }
                        }
                        // The login-time check runs before the consent check, so a throttled user
                        // sees the cooldown alert even without consent. The panels are hidden
                        // through OP_LOGIN_AND_REGISTER_HIDE before the SDK login call with "wx".
                        // The handler reads mPrivateCheck when clicked, so it does not matter
                        // which widget was assembled first.
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
                            if (mSClientStateMainMenu.CheckForbidLoginTime())
                            {
                                return;
                            }
                            if (!mPrivateCheck.activeSelf)
                            {
                                AlertHelper.Text(ManualLangCommon.GetString(1001077), 3.0f);
                                return;
                            }
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("wx");
                        };
                        break;
                    case "qqBtn":
                        mQQBtn = widget.widgetGo;
                        // Same gate and order as wxBtn, but calls the SDK login with "qq".
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
                            if (mSClientStateMainMenu.CheckForbidLoginTime())
                            {
                                return;
                            }
                            if (!mPrivateCheck.activeSelf)
                            {
                                AlertHelper.Text(ManualLangCommon.GetString(1001077), 3.0f);
                                return;
                            }
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("qq");
                        };
                        break;
                    case "guestBtn":
                        mGuestBtn = widget.widgetGo;
                        mGuestBtn.SetActive(false);
                        // The guest button stays hidden except for MSDK on iPhone.
                        if (SDKConnecterRoot.SDKType == GameOperatorType.GP_MSDK && Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            mGuestBtn.SetActive(true);
                        }
                        // After the same gate, this does not log in directly. It pops up
                        // mConfirmObj, scaling it from 0.01 to full size over 0.15 s with iTween.
                        // The actual login comes from the confirm buttons.
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
                            if (mSClientStateMainMenu.CheckForbidLoginTime())
                            {
                                return;
                            }
                            if (!mPrivateCheck.activeSelf)
                            {
                                AlertHelper.Text(ManualLangCommon.GetString(1001077), 3.0f);
                                return;
                            }
                            mConfirmObj.SetActive(true);
                            mConfirmObj.transform.localScale = Vector3.one * 0.01f;
                            iTween.ScaleTo(mConfirmObj, Vector3.one, 0.15f);
                        };
                        break;
                    case "wxEmuBtn":
                        mWXEmuBtn = widget.widgetGo;
                        // Emulator variants are shown only when CallGetEmulatorType returns
                        // exactly 1. Their handlers pass true as the second argument of
                        // CallSDKLoginBtn, while the confirm buttons pass false.
                        int netType = SDKConnecterRoot.CallGetEmulatorType();
                        mWXEmuBtn.SetActive(netType == 1);
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
                            if (mSClientStateMainMenu.CheckForbidLoginTime())
                            {
                                return;
                            }
                            if (!mPrivateCheck.activeSelf)
                            {
                                AlertHelper.Text(ManualLangCommon.GetString(1001077), 3.0f);
                                return;
                            }

                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("wx", true);
                        };
                        break;
                    case "qqEmuBtn":
                        mQQEmuBtn = widget.widgetGo;
                        int netType2 = SDKConnecterRoot.CallGetEmulatorType();
                        mQQEmuBtn.SetActive(netType2 == 1);
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
                            if (mSClientStateMainMenu.CheckForbidLoginTime())
                            {
                                return;
                            }
                            if (!mPrivateCheck.activeSelf)
                            {
                                AlertHelper.Text(ManualLangCommon.GetString(1001077), 3.0f);
                                return;
                            }
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("qq", true);
                        };
                        break;
                    case "guestConfirm":
                        mConfirmObj = widget.widgetGo;
                        // Starts hidden. Only the guest button's handler shows it.
                        mConfirmObj.SetActive(false);
                        break;
                    case "confirmGuestBtn":
                        mConfirmGuestBtn = widget.widgetGo;
                        // The confirm buttons skip the time and consent checks because the guest
                        // click that opened this popup already ran them. Each one closes the popup
                        // before hiding the panels and starting the login with its own channel
                        // string.
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            mConfirmObj.SetActive(false);
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("guest", false);
                        };
                        break;
                    case "confirmQQBtn":
                        mConfirmQQBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            mConfirmObj.SetActive(false);
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("qq", false);
                        };
                        break;
                    case "confirmWXBtn":
                        mConfirmWXBtn = widget.widgetGo;
                        // Same visibility rule as wxBtn: hidden unless GP_MSDK, and on iPhone also
                        // hidden if the Weixin platform is not installed.
                        if (SDKConnecterRoot.SDKType != GameOperatorType.GP_MSDK)
                        {
                            mConfirmWXBtn.SetActive(false);
                        }
                        else
                        {
                            if (Application.platform == RuntimePlatform.IPhonePlayer &&
                                !Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
                            {
                                mConfirmWXBtn.SetActive(false);
                            }
                        }
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            mConfirmObj.SetActive(false);
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_LOGIN_AND_REGISTER_HIDE);
                            SDKConnecterRoot.CallSDKLoginBtn("wx", false);
                        };
                        break;
                    case "BgMask":
                        mConfirmMask = widget.widgetGo;
                        // Tapping the background only closes the popup and starts no login.
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            mConfirmObj.SetActive(false);
                        };
                        break;
                    case "msdkGrid":
                        UIGrid msdkGrid = widget.widgetGo.GetComponent<UIGrid>();
                        // Enables the grid and sets repositionNow so NGUI lays out its children
                        // again on the grid's next update.
                        msdkGrid.enabled = true;
                        msdkGrid.repositionNow = true;
                        break;
                    case "Update":
                        mUpdateObj = widget.widgetGo;
                        mUpdateProgressBar = widget.widgetGo.GetComponentInChildren<IProgressBar>();
                        break;

                    case "friends":
                        mFriendsObj = widget.widgetGo;
                        break;
                    case "friendsGrid":
                        mFriendsGrid = widget.widgetGo.GetComponent<UIGrid>();
                        break;
                    case "friends_server_bg":
                        // Opens the same select-server UI as OnServerListOpenClick, but passes
                        // -999 instead of -1.
                        UIEventListener.Get(widget.widgetGo).onClick = OnFriendServerListOpenClick;
                        break;
                    case "Private":
                        mPrivateBtn = widget.widgetGo;
                        // The checkbox is a child found by the name "PrivateCheck". In sChecking
                        // mode it starts inactive, so every gated login button needs explicit
                        // consent first.
                        mPrivateCheck = widget.widgetGo.transform.Find("PrivateCheck").gameObject;
                        if (SDKConnecterRoot.sChecking)
                        {
                            mPrivateCheck.SetActive(false);
                        }
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            mPrivateObj.SetActive(true);
                        };
                        break;
                    case "MSDK_PRIVATE":
                        mPrivateObj = widget.widgetGo;
                        break;
                    case "PRIVATE_1":
                        mPrivate1 = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            // Opens a fixed page in the SDK web view. PRIVATE_2 below does the
                            // same with a second page.
                            SDKConnecterRoot.CallSDKWebView("http://game.qq.com/contract.shtml");
                        };
                        break;
                    case "PRIVATE_2":
                        mPrivate2 = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            SDKConnecterRoot.CallSDKWebView("https://game.qq.com/privacy_guide.shtml");
                        };
                        break;
                    case "PrivateConfirmButton":
                        mPrivateConfirm = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            // Confirming sets the consent flag and cancelling clears it. Both
                            // close the MSDK_PRIVATE panel.
                            mPrivateCheck.SetActive(true);
                            mPrivateObj.SetActive(false);
                        };
                        break;
                    case "PrivateCancleButton":
                        mPrivateCancle = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = go =>
                        {
                            mPrivateCheck.SetActive(false);
                            mPrivateObj.SetActive(false);
                        };
                        break; 
                }
                break;
            case SteinUIWidgetType.Input:
                switch (widget.widgetGo.name)
                {
                    case "username":
                        // The as cast leaves the field null if the widget is not an InputWidget.
                        mUserName = widget as InputWidget;
                        break;
                    case "password":
                        mPassword = widget as InputWidget;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Hides every panel, including the update bar, so that nothing shows until ShowLoginOrRegister
    /// picks one. It fills the input fields from ClientUserData.CurUser and hides the main menu
    /// role model.
    /// </summary>
    public override void OnStart(Object param = null)
    {
        mRegsterRoot.SetActive(false);
        mLoginRoot.SetActive(false);
        mSDKLoginRoot.SetActive(false);
        mHelpTip.SetActive(false);
        mUpdateObj.SetActive(false);
        mUserName.Text = ClientUserData.CurUser.userName;
        mPassword.Text = ClientUserData.CurUser.password;

        SClientStateMainMenu mMainMenuState = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
        mMainMenuState.HideOrShowRoleModel(false);
    }

    public override void OnOpenBegin()
    {
        InitCamera();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Removing before adding keeps exactly one subscription even if OnOpenComplete runs more
        // than once. Removing a handler that is not subscribed does nothing for a C# event.
        IConnector connector = GameServerHelper.GetInstance().Connector;
        connector.StateChanged -= OnStateChanged;
        connector.StateChanged += OnStateChanged;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        IConnector connector = GameServerHelper.GetInstance().Connector;
        // Unsubscribes so a closed screen no longer records connection results.
        connector.StateChanged -= OnStateChanged;
    }

    /// <summary>
    /// The Configuration writes are posted through Executors.RunOnMainThread, so they run on the
    /// main thread whichever thread raises the event. Connection states other than the two handled
    /// here are ignored.
    /// </summary>
    private void OnStateChanged(IConnector connector, Albenor.Commons.Network.State state)
    {
        if (state == State.ConnectionFailed)
        {
            Executors.RunOnMainThread(delegate()
            {
                Configuration gConfig = Configuration.GetGlobalConfiguration();
                // Each failure adds 1 to FailLoginTick1 and stores the current time in whole
                // seconds (Ticks / TicksPerSecond) as FailLoginLastTime1. For example, a third
                // failure leaves the count at 3 and starts the 10 s tier of CheckForbidLoginTime1.
                int tick = gConfig.GetInt("FailLoginTick1", 0);
                gConfig.SetInt("FailLoginTick1", tick + 1);
                long nowTime = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
                gConfig.SetLong("FailLoginLastTime1", nowTime);
                gConfig.Save();
            });
        }
        else if (state == State.Established)
        {
            Executors.RunOnMainThread(delegate()
            {
                Configuration gConfig = Configuration.GetGlobalConfiguration();
                // A successful connection resets the count to 0 but leaves FailLoginLastTime1
                // unchanged, which has no effect once the count is below 3.
                gConfig.SetInt("FailLoginTick1", 0);
                gConfig.Save();
            });
        }
    }

    /// <summary>
    /// Returns true, after showing an alert with the remaining wait, when entry must be blocked. It
    /// is used by OnEnterClick. Counts of 6 or more give a 300 s window after the last failure,
    /// counts of 3 to 5 give 10 s, and lower counts give none.
    /// </summary>
    public bool CheckForbidLoginTime1()
    {
        // Only MSDK builds are throttled here; every other SDK type passes at once.
        if (SDKConnecterRoot.SDKType != GameOperatorType.GP_MSDK)
        {
            return false;
        }
        Configuration gConfig = Configuration.GetGlobalConfiguration();
        long nowTime = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
        int failTick = gConfig.GetInt("FailLoginTick1", 0);
        // With no stored time the default is now, so the delta is 0. If the count is already 3 or
        // more, that means the full 10 s or 300 s wait.
        long lastFailTime = gConfig.GetLong("FailLoginLastTime1", nowTime);

        // 如果当前时间比记录的时间小，表示用户改过时间或是时区，需要立马更新时间防止作弊
        if (lastFailTime > nowTime)
        {
            lastFailTime = nowTime;
            gConfig.SetLong("FailLoginLastTime1", nowTime);
            gConfig.Save();
        }

        // Worked example: count 4 with the last failure 4 s ago gives 10 - 4 = 6 s, so the alert
        // shows 6 s and the method returns true. With a delta of exactly 10 the result is 10 - 10
        // = 0 and entry is allowed. With a count of 7 and a delta of 120 the wait is 180 s.
        long forbidSceond = 0;
        if (failTick >= 6)
        {
            long delta = nowTime - lastFailTime;
            if (delta > 300)
            {
                forbidSceond = 0;
            }
            else
            {
                forbidSceond = 300 - delta;
            }
        }
        else if (failTick >= 3)
        {
            long delta = nowTime - lastFailTime;
            if (delta > 10)
            {
                forbidSceond = 0;
            }
            else
            {
                forbidSceond = 10 - delta;
            }
        }
        if (forbidSceond > 0)
        {
            // forbidSceond is at most 300 here, so it converts to float and rounds without loss
            // before being formatted by ConvertToHMS6.
            AlertHelper.openAlert(
                 ManualLangCommon.GetString(1001012),
                 String.Format(ManualLangCommon.GetString(1001078), CommonTools.ConvertToHMS6(Mathf.RoundToInt(forbidSceond))),
                 ManualLangCommon.GetString(1001003),
                 null);
            return true;
        }
        return false;
    }

    public void InitCamera()
    {
    }

    public override void OnStop(Object param = null)
    {
        // Releases each avatar's texture before dropping the list, so that no AvatarComponent
        // keeps holding one after the screen stops.
        foreach (AvatarComponent ac in avatars)
        {
            ac.SetTexture(null);
        }
        avatars.Clear();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    /// <summary>
    /// Sends the announcement at most once while ShowNotice stays false, and never in sChecking
    /// mode. The flag is cleared before the alert opens, so a second call while the alert is still
    /// showing cannot queue a second announcement.
    /// </summary>
    private void CheckToSendNotice()
    {
        if (ShowNotice && !SDKConnecterRoot.sChecking)
        {
            ShowNotice = false;
            int ret = SDKConnecterRoot.CallGetEmulatorType();
            // Emulator type 2 or more on MSDK shows an alert first and sends the announcement
            // only after it is confirmed.
            if (ret >= 2 && SDKConnecterRoot.SDKType == GameOperatorType.GP_MSDK)
            {
                AlertHelper.openAlert(
                    ManualLangCommon.GetString(1001012),
                    ManualLangCommon.GetString(1001080),
                    ManualLangCommon.GetString(12004),
                    new AlertDelegate(delegate (object o)
                    {
                        AuthServerHelper.GetInstance().SendAnnouncement();
                    }));
            }
            else
            {
                AuthServerHelper.GetInstance().SendAnnouncement();
            }
        }
    }

    //  登录界面设置
    //  bShowLogin=true，显示登录界面，false则显示注册界面
    public void ShowLoginOrRegister(bool bShowLogin)
    {
        // On the login view this first marks FirstStart_ plus the openID as false in the global
        // Configuration. It saves only when the value was still true. It then shows the real-name
        // alert before the announcement if showTrueName is set.
        if (bShowLogin)
        {
            Configuration gConfig = Configuration.GetGlobalConfiguration();
            if (gConfig.GetBool("FirstStart_" + ClientUserData.CurUser.openID, true))
            {
                gConfig.SetBool("FirstStart_" + ClientUserData.CurUser.openID, false);
                gConfig.Save();
            }
            if (ClientUserData.CurUser.showTrueName)
            {
                AlertHelper.openAlert(
                    ManualLangCommon.GetString(11019),
                    ManualLangCommon.GetString(11020),
                    ManualLangCommon.GetString(12004),
                    new AlertDelegate(delegate (object o)
                    {
                        CheckToSendNotice();
                    }));
            }
            else
            {
                CheckToSendNotice();
            }
        }

        // Development SDK builds show the local register panel; other SDK types show the SDK login panel.
        mRegsterRoot.SetActive( (!bShowLogin && (SDKConnecterRoot.SDKType == GameOperatorType.GP_DEVELOPMENT_SDK)) );
        mSDKLoginRoot.SetActive( (!bShowLogin && (SDKConnecterRoot.SDKType != GameOperatorType.GP_DEVELOPMENT_SDK)) );
        mLoginRoot.SetActive(bShowLogin);
        // The help tip is shown for both the login and the register view. HideLoginAndRegister
        // does not hide it again.
        mHelpTip.SetActive(true);

        // With a current server the label and state are refreshed. A positive
        // testSelectServerCount also enters immediately through OnEnterClick, with the same checks
        // as a tap.
        if (ServerInfoHelper.GetInstance().CurServer != null)
        {
            UpdateCurServerInfo();
            if (MainMenuModule.testSelectServerCount > 0)
            {
                OnEnterClick();
            }
        }
        else
        {
            // With no server, the collider is disabled so the label cannot be tapped. The label
            // shows string 60005 with the maintenance sprite until UpdateCurServerInfo enables it
            // again.
            mServerCollider.enabled = false;
            mServerName.text = ManualLangCommon.GetString(60005);
            mServerState.spriteName = "serverstatus_maintains";
        }

        if (bShowLogin)
        {
            // The friends strip is hidden first and shown again only when the area dictionary
            // contains the whitelist area key. The register view does not touch it.
            mFriendsObj.SetActive(false);
            if (!SDKConnecterRoot.sChecking)
            {
                //如果在优白服的话，先请求头像
                if (ServerInfoHelper.GetInstance().AreaDic.ContainsKey(ManualLangCommon.GetString(1001081))) //白名单
                {
                    mFriendsObj.SetActive(true);
                    MGServerArea mGServerArea2 = ServerInfoHelper.GetInstance().AreaDic[ManualLangCommon.GetString(1001081)];
                    int j = 0;
                    // Child j of the grid shows server j of the area. Every child is hidden first,
                    // children beyond the server count stay hidden, and servers beyond the child
                    // count are ignored.
                    IEnumerator _enumerator = mFriendsGrid.transform.GetEnumerator();
                    while (_enumerator.MoveNext())
                    {
                        Transform pT = (Transform)_enumerator.Current;
                        pT.gameObject.SetActive(false);
                        if (j < mGServerArea2.servers.Count)
                        {
                            MGServerItem mGServerItem = mGServerArea2.servers[j];
                            // ServerDesc needs at least five comma-separated fields. For
                            // "a,b,c,d,e" the role key is "e" and the picture URL is built from
                            // "d". Entries with fewer fields still advance j, so their slot stays
                            // hidden.
                            string[] portString = mGServerItem.ServerDesc.Split(',');
                            if (portString.Length > 4)
                            {
                                AvatarComponent roleIcon = null;
                                // The circular head container is loaded from Resources and added
                                // only the first time. Later calls reuse it, and
                                // GetComponentInChildren(true) also finds it when a failed load
                                // left it inactive.
                                if (pT.childCount == 0)
                                {
                                    GameObject prefab1 = (Resources.Load("UI/Mask/HeadContainer_circle") as GameObject);
                                    roleIcon = NGUITools.AddChild(pT.gameObject, prefab1).GetComponent<AvatarComponent>();
                                }
                                else
                                {
                                    roleIcon = pT.GetComponentInChildren<AvatarComponent>(true);
                                }
                                AvatarService.SetRoleToUrlDic(portString[4], CommonTools.GetSDKPicURL(portString[3], true));
                                roleIcon.DateSet(portString[4], (isSuccess) =>
                                {
                                    // The load finishes asynchronously. A destroyed
                                    // AvatarComponent compares equal to null in Unity, so a screen
                                    // torn down in the meantime is skipped.
                                    if (roleIcon == null)
                                        return;
                                    if (isSuccess)
                                    {
                                        // On success the slot is shown, its own sprite is
                                        // disabled, and the 42x42 avatar is drawn one depth above
                                        // that sprite. On failure the slot stays hidden.
                                        pT.gameObject.SetActive(true);
                                        roleIcon.gameObject.SetActive(true);
                                        pT.GetComponent<UISprite>().enabled = false;
                                        roleIcon.SetSize(42, 42).SetDepth(pT.GetComponent<UISprite>().depth + 1);
                                    }
                                    else
                                    {
                                        roleIcon.gameObject.SetActive(false);
                                    }
                                });
                            }
                            j++;
                        }
                    }
                    // Runs right after the loop, before the asynchronous loads report, so the grid
                    // is laid out while every slot is still hidden.
                    mFriendsGrid.Reposition();
                }
            }
        }
    }

    /// <summary>
    /// Hides the panels and the update bar but leaves the help tip and the friends strip as they
    /// are.
    /// </summary>
    public void HideLoginAndRegister()
    {
        mRegsterRoot.SetActive(false);
        mLoginRoot.SetActive(false);
        mSDKLoginRoot.SetActive(false);
        mUpdateObj.SetActive(false);
    }

    /// <summary>
    /// Commit handlers write input into ClientUserData.CurUser as soon as it is committed.
    /// OnLoginClick and OnRegisterClick read the fields again anyway.
    /// </summary>
    public void OnUserCommit(string value)
    {
        ClientUserData.CurUser.userName = value;
    }

    public void OnPasswordCommit(string value)
    {
        ClientUserData.CurUser.password = value;
    }

    /// <summary>
    /// The name comparison must come before the assignment below. A different name resets roleId to
    /// 0 so a role chosen under the previous account is not reused. Empty name, empty password and
    /// the login-time check are each tested in turn, and the first to fail stops the login.
    /// </summary>
    public void OnLoginClick()
    {
        if (ClientUserData.CurUser.userName != mUserName.Text)
        {
            ClientUserData.CurUser.roleId = 0;
        }
        ClientUserData.CurUser.userName = mUserName.Text;
        ClientUserData.CurUser.password = mPassword.Text;
        if (string.IsNullOrEmpty(ClientUserData.CurUser.userName))
        {
            AlertHelper.Text(ManualLangCommon.GetString(1015), 3.0f);
            return;
        }
        if (string.IsNullOrEmpty(ClientUserData.CurUser.password))
        {
            AlertHelper.Text(ManualLangCommon.GetString(1016), 3.0f);
            return;
        }
        SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
        if (mSClientStateMainMenu.CheckForbidLoginTime())
        {
            return;
        }
        SDKConnecterRoot.CallSDKLogin();
    }

    /// <summary>
    /// Calls the SDK login with no field validation, time check or consent check.
    /// </summary>
    public void OnSDKLoginClick()
    {
        SDKConnecterRoot.CallSDKLogin();
    }

    /// <summary>
    /// Same empty-field checks as OnLoginClick, but with no roleId reset and no login-time check
    /// before CallSDKRegist.
    /// </summary>
    public void OnRegisterClick()
    {
		ClientUserData.CurUser.userName = mUserName.Text;
		ClientUserData.CurUser.password = mPassword.Text;
		if (string.IsNullOrEmpty(ClientUserData.CurUser.userName))
		{
			AlertHelper.Text(ManualLangCommon.GetString(1015), 3.0f);
			return;
		}
		if (string.IsNullOrEmpty(ClientUserData.CurUser.password))
		{
			AlertHelper.Text(ManualLangCommon.GetString(1016), 3.0f);
			return;
		}
        SDKConnecterRoot.CallSDKRegist();
	}

    /// <summary>
    /// Only when the login panel is visible, this switches back to the register panel (development
    /// SDK) or the SDK login panel (any other type) and clears m_bShowLoginOrRegister on the
    /// module. The SDK logout runs in every case.
    /// </summary>
    public void OnSwitchAcountClick()
    {
        if (mLoginRoot.activeInHierarchy)
        {
            mRegsterRoot.SetActive((SDKConnecterRoot.SDKType == GameOperatorType.GP_DEVELOPMENT_SDK));
            mSDKLoginRoot.SetActive( (SDKConnecterRoot.SDKType != GameOperatorType.GP_DEVELOPMENT_SDK) );
            mLoginRoot.SetActive(false);
            (Module as MainMenuModule).m_bShowLoginOrRegister = false;
        }
        SDKConnecterRoot.CallSDKLogOut();
    }

    /// <summary>
    /// Unity calls this with false on resume. If the login panel is not active, the register or SDK
    /// login panel is shown again according to the SDK type.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            if (!mLoginRoot.activeSelf)
            {
                mRegsterRoot.SetActive((SDKConnecterRoot.SDKType == GameOperatorType.GP_DEVELOPMENT_SDK));
                mSDKLoginRoot.SetActive((SDKConnecterRoot.SDKType != GameOperatorType.GP_DEVELOPMENT_SDK));
            }
        }
    }

    /// <summary>
    /// Counts taps on the inner switch. On the 11th tap (count above 10) the count resets to 0 and
    /// GameOutLog.SendLog runs, so each further 11 taps send once more.
    /// </summary>
    private int logClickTick = 0;

    public void OnSwitchInnerClick()
    {
        logClickTick++;
        if (logClickTick > 10)
        {
            logClickTick = 0;
            GameOutLog.SendLog();
        }
    }

    public void OnVideoClick()
    {
        // Plays the video under StreamingAssets and releases the VideoManager in the completion
        // callback.
        VideoManager.instance.PlayVideo(Application.streamingAssetsPath + "/Video/cg.mp4", delegate()
        {
            VideoManager.instance.Release();
        });
    }

    public void OnGMClick()
    {
        SDKConnecterRoot.CallGMCenter();
    }

    public void OnScanClick()
    {
        // Without camera permission, the scan starts only if the request is granted and this
        // component still exists and is active and enabled when the answer arrives. `this != null`
        // relies on Unity's null check for destroyed objects.
        if (SDKConnecterRoot.CheckPermision("camera"))
        {
            SDKConnecterRoot.CallSDKScan();
        }
        else
        {
            SDKConnecterRoot.RequestPermission("camera", "", delegate (bool b)
            {
                if (b && this != null && gameObject != null && gameObject.activeSelf && enabled)
                {
                    SDKConnecterRoot.CallSDKScan();
                }
            });
        }
    }

    public void OnNoticeClick()
    {
        AuthServerHelper.GetInstance().SendAnnouncement();
    }

    /// <summary>
    /// Shows pServer when one is given, otherwise ServerInfoHelper.CurServer. Openflag -1, 0 or
    /// -127 map to maintenance, -2 or 3 to full, 2 to busy and 1 to smooth. Any other value leaves
    /// the previous sprite in place.
    /// </summary>
    public void UpdateCurServerInfo(MGServerItem pServer = null)
    {
        MGServerItem curServer = ServerInfoHelper.GetInstance().CurServer;
        if (pServer != null)
        {
            curServer = pServer;
        }
        // Re-enables the tap area that ShowLoginOrRegister disables when there is no server.
        mServerCollider.enabled = true;
        mServerName.text = curServer.ServerName;
        if (curServer.Openflag == -1 || curServer.Openflag == 0 || curServer.Openflag == -127)
        {
            mServerState.spriteName = "serverstatus_maintains";
        }
        else if (curServer.Openflag == -2)
        {
            mServerState.spriteName = "serverstatus_full";
        }
        else if (curServer.Openflag == 3)
        {
            mServerState.spriteName = "serverstatus_full";
        }
        else if (curServer.Openflag == 2)
        {
            mServerState.spriteName = "serverstatus_busy";
        }
        else if (curServer.Openflag == 1)
        {
            mServerState.spriteName = "serverstatus_smooth";
        }
    }

    public void OnServerListOpenClick()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_SELECT_SERVER, -1);
        // After opening the select-server UI with argument -1, an SDK event is reported with fixed
        // codes.
        SDKConnecterRoot.CallSDKEvent("10", "24", "");
    }

    public void OnFriendServerListOpenClick(GameObject pObj)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_SELECT_SERVER, -999);
    }

    /// <summary>
    /// Reads ServerInfoHelper.CurrentServer. Checks run in order: login cooldown, null server, a
    /// server tip for Openflag 0 or below, then -127, then -2. A tip takes priority, so a -127
    /// server with a tip shows the tip. Flags that match none of these, such as -1 without a tip,
    /// continue to entry.
    /// </summary>
    public void OnEnterClick()
    {
        if (CheckForbidLoginTime1())
        {
            return;
        }
        MGServerItem server = ServerInfoHelper.GetInstance().CurrentServer;
        if (server == null)
        {
            AlertHelper.LoadingClose();
            AlertHelper.Text(ManualLangCommon.GetString(1000620), 3.0f);
            return;
        }
        if (server.Openflag <= 0 && !string.IsNullOrEmpty(server.mTips))
        {
            AlertHelper.LoadingClose();
            AlertHelper.Text(server.mTips, 3.0f);
            return;
        }
        if (server.Openflag == -127)
        {
            AlertHelper.LoadingClose();
            AlertHelper.Text(ManualLangCommon.GetString(1119), 3.0f);
            return;
        }
        
        if (server.Openflag == -2)
        {
            AlertHelper.LoadingClose();
            AlertHelper.Text(ManualLangCommon.GetString(1001082), 3.0f);
            return;
        }
        SClientStateMainMenu mSClientStateMainMenu = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;
        
        // When the state wants loading after login, the login panel is hidden while
        // ResPreLoadUpdate runs and is shown again in the callback whatever the result. Entry goes
        // ahead only if there is no error and the result is true. The progress bar stays hidden in
        // sChecking mode.
        if (mSClientStateMainMenu.mLoadAfterLogin)
        {
            if (!SDKConnecterRoot.sChecking)
            {
                // 显示进度
                mUpdateProgressBar.ShowProgress = true;
            }
            mLoginRoot.SetActive(false);
            var result = mSClientStateMainMenu.ResPreLoadUpdate(mUpdateProgressBar);
            result.OnCallback(delegate (Albenor.Commons.Bundles.IAsyncResult<bool> formany)
            {
                // 还原原来的显示
                mUpdateProgressBar.ShowProgress = false;
                mLoginRoot.SetActive(true);

                if (!String.IsNullOrEmpty(formany.Error) || !formany.Result)
                {
                    return;
                }
                SDKConnecterRoot.CallSDKEvent("0", "12", "1", "success", "0", "0");
                GameMainRoleEnterManager.GetInstance().Play();
            });
        }
        else
        {
            // Without a preload, the same SDK event and role-entry animation run at once.
            SDKConnecterRoot.CallSDKEvent("0", "12", "1", "success", "0", "0");
            GameMainRoleEnterManager.GetInstance().Play();
        }

    }

    public void OpenDoorToSelectCharacter()
    {
    }

    public void OpenDoorToCreateCharacter()
    {
    }

    /**
     * 延迟一定时间后，开启创建角色界面
     */
    private IEnumerator InvokeOpenDoorToCreateCharacter()
    {
        // Coroutine: after 6.44 s it starts a FOV tween to 54 over the remaining 1.56 s of the 8 s
        // mark. It waits until 8.9 s in total, then stops the camera animator, turns on occlusion
        // culling, restores the main UI children and the login panel, and opens the create-role
        // UI.
        SClientStateMainMenu m_pMainMenuState = SteinGameCore.GetInstance().GameMainStateMachine.currentState as SClientStateMainMenu;

        yield return new WaitForSeconds(role4AnimTime);

        //相机视角调整
        TweenFOV.Begin(SteinSceneCamManager.GetInstance().MainCamera._camera.gameObject, (8.0f - role4AnimTime), 54.0f);

        yield return new WaitForSeconds(totleTime - role4AnimTime);
        
        Animator mCameraAnimator = SteinGeneralUtils.EnsureComponent<Animator>(SteinSceneCamManager.GetInstance().MainCamera.gameObject);
        mCameraAnimator.enabled = false;
        SteinSceneCamManager.GetInstance().MainCamera._camera.useOcclusionCulling = true;
        
        // Opened UI 0 has all its direct children reactivated. Opened UI 1 has its UIPanel enabled
        // again.
        ASteinUIBase pMainUI = Module.GetOpennedUi(0);
        ASteinUIBase pLongin = Module.GetOpennedUi(1);

        foreach (Transform mT in pMainUI.transform)
        {
            mT.gameObject.SetActive(true);
        }

        pLongin.GetComponent<UIPanel>().enabled = true;

        // If Pos6 is present it is deactivated and reactivated, and then its child Animator, if
        // any, receives the resetBack trigger.
        if (m_pMainMenuState.m_pSceneActorPosList["Pos6"] != null)
        {
            m_pMainMenuState.m_pSceneActorPosList["Pos6"].gameObject.SetActive(false);
            m_pMainMenuState.m_pSceneActorPosList["Pos6"].gameObject.SetActive(true);

            Animator mAnimatior = m_pMainMenuState.m_pSceneActorPosList["Pos6"].GetComponentInChildren<Animator>();
            if (mAnimatior != null)
            {
                mAnimatior.SetTrigger("resetBack");
            }
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE);
    }
}
