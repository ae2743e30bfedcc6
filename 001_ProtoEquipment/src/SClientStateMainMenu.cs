/*
 * Drives the main-menu client state. OnEnter hooks SDK login and announcement events, and a
 * successful SDK login leads to an HTTP login whose result either enables the play button or
 * records a failure for CheckForbidLoginTime. Preloading switches to the login scene and, once it
 * loads, collects its cameras and anchor nodes, then spawns the role models and loads their
 * effects and sounds asynchronously. The shared counter m_pRoleModeLoadTick tracks pending loads.
 * When it runs out, the models are finalized and either the menu module or the coroutine behind
 * ResPreLoadUpdate is told loading finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using UnityEngine;
using System.IO;
using Albenor.Commons;
using Ionic.Zip;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// 游戏主菜单界面
/// </summary>
public class SClientStateMainMenu : AClientMainStateBase
{
    /// <summary>
    /// Created lazily on the first GetInstance call; the private constructor keeps this class from
    /// making any other instance.
    /// </summary>
    private static SClientStateMainMenu _instance = null;

    #region Private Member
    /// <summary>
    /// When true, PreLoad reports preload finished at once and leaves loading to ResPreLoadUpdate,
    /// and OnActorModelLoadReady then sets mResLoadComplete instead of calling the module;
    /// DoResPreLoadUpdate sets it back to false when done.
    /// </summary>
    public bool mLoadAfterLogin = false;
    /// <summary>
    /// Polled every frame by DoResPreLoadUpdate; only OnActorModelLoadReady sets it true.
    /// </summary>
    private bool mResLoadComplete = false;
    /// <summary>
    /// Progress numerator out of 20: scene events set it to ceil(progress*5), then each finished
    /// model, effect or sound adds one. Example: scene progress 0.5 gives 3, shown as 3/20 = 0.15.
    /// </summary>
    private int mResLoadCompleteTick = 0;
    /// <summary>
    /// Taken from the bool passed to OnEnter.
    /// </summary>
    public bool mStartFromSDKLogin = true;
    /// <summary>
    /// Keyed by each camera's parent name, while the overlay and depth maps below use the camera's
    /// own name; all four maps are rebuilt when the login scene finishes loading.
    /// </summary>
    public Dictionary<string, Camera> m_pSceneCameraList = new Dictionary<string, Camera>();
    public Dictionary<string, ScreenOverlay> m_pSceneCameraScreenOverlayList = new Dictionary<string, ScreenOverlay>();
    public Dictionary<string, DepthOfFieldDeprecated> m_pSceneCameraDepthList = new Dictionary<string, DepthOfFieldDeprecated>();
    /// <summary>
    /// Anchor nodes found under "Pos", keyed by child name; Load4ActorModel looks up
    /// m_pRoleModePoss entries here.
    /// </summary>
    public Dictionary<string, Transform> m_pSceneActorPosList = new Dictionary<string, Transform>();
    /// <summary>
    /// Role models in the same index order as the bip and body arrays.
    /// </summary>
    public List<Model> m_pRoleModes = new List<Model>();
    /// <summary>
    /// Effect prefabs and audio clips loaded for the role models, keyed by resource path; emptied
    /// by ReleaseActorModel.
    /// </summary>
    private Dictionary<string, UnityEngine.Object> mResList = new Dictionary<string, UnityEngine.Object>();
    private List<FXBase> mFxBase = new List<FXBase>();
    /// <summary>
    /// Sound IDs that Load4ActorModel loads under the Music resource path.
    /// </summary>
    private string[] m_pRoleSound = {
        "991",
        "992",
        "993",
        "994",
        "995",
        "995"
    };
    /// <summary>
    /// Index i pairs with index i of m_pRoleModeBodyInfos to build model i, so the two arrays must
    /// keep the same length and order.
    /// </summary>
    private string[] m_pRoleModeBipInfos = {
        "31139",
        "31539",
        "31339",
        "31739",
        "31948",
        "41208",
    };
    /// <summary>
    /// Loaded alongside the models; with RoleLowEffect on, each ID is swapped for its replacement,
    /// and "0" or "-1" skips it.
    /// </summary>
    private string[] m_pRoleModeEffects = {
        "21856", 
        "20376",
        "20147",
        "20561",
        "26301",
        "26532",
    };
    private string[] m_pRoleModeWeaponEffects = {
        "21869", 
        "20374",
        "20135",
        "20517",
        "26302",
        "26302",
    };
    // zhanshi(30139),fashi(30572),cike(30372),gongshou(30772),卖家(30948),giver(40208)
    private string[] m_pRoleModeBodyInfos = {
        "Body,30139;R_Weapon,1372;R_Effect,18267",
        "Body,30572;R_Weapon,1381;R_Effect,17389",
        "Body,30372;R_Weapon,1375;R_Effect,17186",
        "Body,30772;R_Weapon,1378;R_Effect,17583",
        "Body,30948;R_Weapon,1369;R_Effect,14734",
        "Body,40208;R_Weapon,1409"
    };
    /// <summary>
    /// Model i is parented to the anchor node whose name is entry i.
    /// </summary>
    public string[] m_pRoleModePoss = {
        "Zhanshi",
        "Fashi",
        "Cike",
        "Gongshou",
        "lolita",
        "Icer",
        "Position"
    };
    /// <summary>
    /// Number of loads still pending; Load4ActorModel sets it before loading, and
    /// OnActorModelLoadReady finishes setup when it drops to zero or below.
    /// </summary>
    private int m_pRoleModeLoadTick = 6;
    #endregion

    private SClientStateMainMenu() : base()
    {
    }

    public static SClientStateMainMenu GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SClientStateMainMenu();
        }
        return _instance;
    }

    #region Public
    override public void Update(float deltaTime)
    {
    }

    /// <summary>
    /// Param must be a boxed bool, since the cast throws on null or any other type. Handlers added
    /// here are removed in OnExit, so each OnEnter needs a matching OnExit or events fire twice.
    /// Clearing the scene maps drops references left from a previous visit.
    /// </summary>
    override public void OnEnter(object param)
    {
        SDKConnecterRoot.OnSDKLoginSuccess += this.HandleOnSDKLoginSuccess;
        SDKConnecterRoot.OnSDKLoginError += this.HandleOnSDKLoginError;
        AuthServerHelper.GetInstance().InvokeAnnouncementResultEvent += HandleAnnounceMentResult;
        mStartFromSDKLogin = (bool)param;

        m_pSceneCameraList.Clear();
        m_pSceneCameraScreenOverlayList.Clear();
        m_pSceneCameraDepthList.Clear();
        m_pSceneActorPosList.Clear();
    }

    /// <summary>
    /// Unloading both modules, detaching the three handlers and freeing memory undoes OnEnter; the
    /// HTTP login and scene-load handlers are detached by their own callbacks instead.
    /// </summary>
    override public void OnExit(object param)
    {
        SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineMainMenu.MODULE_ID);
        SteinModuleManager.GetInstance().UnloadModule(SteinModuleCommon.BUILDIN_MODULE_DIALOG);
        SDKConnecterRoot.OnSDKLoginSuccess -= this.HandleOnSDKLoginSuccess;
        SDKConnecterRoot.OnSDKLoginError -= this.HandleOnSDKLoginError;
        AuthServerHelper.GetInstance().InvokeAnnouncementResultEvent -= HandleAnnounceMentResult;

        SteinGeneralUtils.SteinFreeMem();
    }


    /// <summary>
    /// 发起SDK登陆并监听反馈
    /// </summary>
    public void BeginSDKLogin()
    {
        // Results arrive through HandleOnSDKLoginSuccess or HandleOnSDKLoginError, hooked in
        // OnEnter.
        SLog.Info("GameStart", "SDKAutoLogin");
        SDKConnecterRoot.CallSDKQuickLogin();
    }

    /// <summary>
    /// SDK登陆成功
    /// </summary>
    private void HandleOnSDKLoginSuccess(string str)
    {
        if (str != null)
        {
            // The first comma-separated field becomes the user name, so "name1,xyz" stores
            // "name1".
            string[] vArray = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            ClientUserData.CurUser.userName = vArray[0];
            ClientUserData.SaveUserData();
        }
        // For this operator the TDR data for the user's openID must load before login; if it stays
        // null the menu is told SDK init failed and an alert is shown instead.
        if (SDKConnecterRoot.SDKType == GameOperatorType.OPERATOR_DOLPHIN)
        {
            DolphineManager.InitTDR(ClientUserData.CurUser.openID, delegate() {
                if (DolphineManager.TDRTreeInfo != null)
                {
                    BeginUserLogin();
                    Debug.LogWarning("Dolphine HandleOnSDKLoginSuccess BeginUserLogin");
                }
                else 
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_SDK_INIT_FINISH, false);
                    AlertHelper.Text(ManualLangCommon.GetString(1001042), 3.0f);
                }
            });
        }
        else
            BeginUserLogin();
    }

    /// <summary>
    /// SDK登陆失败
    /// </summary>
    private void HandleOnSDKLoginError(string str)
    {
        // Reporting false keeps the start button hidden; the alert appears only when the SDK
        // supplied a message.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_SDK_INIT_FINISH, false);
        if (!string.IsNullOrEmpty(str))
        {
            AlertHelper.Text(str, 3.0f);
        }
    }


    /// <summary>
    /// 发起用户登陆
    /// </summary>
    private void BeginUserLogin()
    {
        SLog.Info("GameStart", "UserLogin");
        // Subscribing before Login lets a result that arrives immediately still reach the handler;
        // the handler unsubscribes itself, so each call adds one subscription.
        AuthServerHelper.GetInstance().OnHttpLoginResult += HandleOnHttpLoginResult;
        AuthServerHelper.GetInstance().Login();
    }

    /// <summary>
    /// 用户登陆结果
    /// </summary>
    private void HandleOnHttpLoginResult(bool success, ClientUserData userData, string message)
    {
        // Success clears the failure count; failure increments it and stamps the time, which
        // CheckForbidLoginTime reads to impose a wait.
        if (success)
        {
            string[] vArray = { "10", "22", string.Empty };
            SDKConnecterRoot.CallSDKEvent(vArray);

            ShowMainMenuUIPlayBtn();
            ClearForbidTime();
        }
        else
        {
            string[] vArray = { "0", "11", "0", message, "0", "0" };
            SDKConnecterRoot.CallSDKEvent(vArray);

            //登陆失败 请从新登陆
            SetForbidTime();
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_SDK_INIT_FINISH, false);
            Debug.LogWarning("HandleOnHttpLoginResult Failed! [" + message + "]");

            AlertHelper.Text(message, 3.0f);
        }

        // Runs on both paths so a later BeginUserLogin does not stack a second handler.
        AuthServerHelper.GetInstance().OnHttpLoginResult -= HandleOnHttpLoginResult;
    }

    /// <summary>
    /// 显示开始按钮
    /// </summary>
    private void ShowMainMenuUIPlayBtn()
    {
        SLog.Warnning("GameStart", "Show Start button");
        // OP_SDK_INIT_FINISH with true shows the start button; the failure paths send false.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_SDK_INIT_FINISH, true);
    }

    /// <summary>
    /// 公告响应消息处理
    /// </summary>
    /// <param name="pMsg"></param>
    public void HandleAnnounceMentResult(object pMsg)
    {
        // Announcements that arrive while the main UI is closed are dropped, not queued.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_ANNOUCEMENT, pMsg);
        }
    }

    /// <summary>
    /// 预加载 登陆场景
    /// </summary>
    public void PreLoad()
    {
        string[] vArray = { "0", "7", "1", "success", "0", "0" };
        SDKConnecterRoot.CallSDKEvent(vArray);

        // With mLoadAfterLogin set, the module is told preload finished immediately; otherwise
        // OnActorModelLoadReady reports it once the scene and models are loaded.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_PRELOAD, null);
        if (mLoadAfterLogin)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_PRELOAD_FINISH, null);
        }
        else
        {
            LoadLoginRes();
        }
    }

    public virtual IAsyncResult<bool> ResPreLoadUpdate(IProgressBar progressBar)
    {
        // Returns at once; the caller waits on the result's callback, which DoResPreLoadUpdate
        // raises after loading.
        AsyncResult<bool> result = new AsyncResult<bool>();
        Executors.RunOnCoroutineNoReturn(DoResPreLoadUpdate(progressBar, result));
        return result;
    }

    protected virtual IEnumerator DoResPreLoadUpdate(IProgressBar progressBar, AsyncResult<bool> result)
    {
        progressBar.Tip = ManualLangCommon.GetString(1001043);
        // The progress bar is shown only when SDKConnecterRoot.sChecking is false; the tip is set
        // either way.
        if (SDKConnecterRoot.sChecking == false)
        {
            progressBar.ShowProgress = true;
        }
        mResLoadComplete = false;
        mResLoadCompleteTick = 0;
        LoadLoginRes();

        // This loop ends only when OnActorModelLoadReady sets mResLoadComplete, which it does only
        // while mLoadAfterLogin is true, so that flag must be set before this coroutine starts.
        while (mResLoadComplete == false)
        {
            progressBar.UpdateProgress(mResLoadCompleteTick / (float)(20.0f));
            yield return null;
        }
        // Clearing the flag makes a later PreLoad take the full load path.
        mLoadAfterLogin = false;
        result.Result = true;
        result.IsDone = true;
        progressBar.ShowProgress = false;
        result.RaiseOnCallback();
    }

    public void RemoveRoleModel()
    {
        ReleaseActorModel();
    }

    public void HideOrShowRoleModel(bool bHide = true)
    {
        // bHide true deactivates every model; null entries are skipped.
        for (int i = 0; i < m_pRoleModes.Count; ++i )
        {
            if (m_pRoleModes[i] != null)
            {
                m_pRoleModes[i].transform.gameObject.SetActive(!bHide);
            }
        }
    }

    public void LoadLoginRes()
    {
        // Subscribed before ChangeScene so that early progress events are caught; OnSceneLoadEvent
        // removes itself on LoadComplete.
        SteinSceneManager.GetInstance().OnSceneLoadEvent += OnSceneLoadEvent;

        ClientSceneData sceneData = new ClientSceneData();
        sceneData.sceneRes = "8800";
        sceneData.sceneBgm = 50;
        SteinSceneManager.GetInstance().ChangeScene(sceneData, true);
    }

    private void OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        // Scene progress fills the first 5 of the 20 steps, so progress 1.0 gives 5, shown as
        // 0.25.
        mResLoadCompleteTick = Mathf.CeilToInt(progress * 5);
        if( eventType == SceneLoadEventType.LoadComplete )
        {
            SceneViewObject.GetInstance().WeatherManager.SetWeather(WeatherManager.WeatherType.Sun, true);

            SteinSceneManager.GetInstance().OnSceneLoadEvent -= OnSceneLoadEvent;
            // The maps are rebuilt from scratch on each load, since Dictionary.Add would throw on
            // keys left from a previous load.
            m_pSceneCameraList.Clear();
            m_pSceneCameraScreenOverlayList.Clear();
            m_pSceneCameraDepthList.Clear();
            m_pSceneActorPosList.Clear();

            // Looked up first under Unity's instantiated "(Clone)" name, then under the plain
            // name.
            GameObject cameraPosList = GameObject.Find("8800_chuangjian_info(Clone)");
            if (cameraPosList == null)
                cameraPosList = GameObject.Find("8888_chuangjian_info");
            Transform cameraPosListTrans = cameraPosList.transform;
            Transform skyModel = cameraPosList.transform.parent.Find("chuangjue_sky");
            if (skyModel != null)
            {
                Material skyMat = skyModel.GetComponent<MeshRenderer>().sharedMaterial;
                // This writes the shared material, so every renderer using it is affected; 2810
                // sits between Unity's geometry (2000) and transparent (3000) queues.
                skyMat.renderQueue = 2810;
            }
            if (cameraPosListTrans != null)
            {
                // Includes inactive cameras, and each one is switched off here. Camera names and
                // parent names must be unique because Dictionary.Add throws on duplicates, and a
                // camera without an effect component stores null.
                Camera[] gameCamList = cameraPosListTrans.GetComponentsInChildren<Camera>(true);
                for (int i = 0; i < gameCamList.Length; ++i)
                {
                    gameCamList[i].gameObject.SetActive(false);
                    m_pSceneCameraList.Add(gameCamList[i].transform.parent.name, gameCamList[i]);
                    m_pSceneCameraScreenOverlayList.Add(gameCamList[i].name, gameCamList[i].gameObject.GetComponent<ScreenOverlay>());
                    m_pSceneCameraDepthList.Add(gameCamList[i].name, gameCamList[i].gameObject.GetComponent<DepthOfFieldDeprecated>());
                }

                // find Postion Node List
                Transform posNode = cameraPosListTrans.Find("Pos");
                for (int i = 0; i < posNode.childCount; ++i)
                {
                    // Anchor nodes are activated so that models parented to them render.
                    posNode.GetChild(i).gameObject.SetActive(true);
                    m_pSceneActorPosList.Add(posNode.GetChild(i).name, posNode.GetChild(i));
                }
            }

            // Runs only after the anchor map is filled, because Load4ActorModel reads it.
            Load4ActorModel();
        }
    }

    private void Load4ActorModel()
    {
        // Releases models and cached resources from an earlier load before creating new ones.
        RemoveRoleModel();

        // Each model, effect and sound adds one pending load. Example: 6 models, 6 effects and 6
        // sounds give 18, less one for each skipped effect.
        m_pRoleModeLoadTick = m_pRoleModeBipInfos.Length;
        for( int i = 0; i < m_pRoleModeBipInfos.Length; ++i )
        {
            SpriteProtoData pSprite = SpriteProtoData.Create(m_pRoleModeBipInfos[i], m_pRoleModeBodyInfos[i]);
            Model pModel = new Model();
            m_pRoleModes.Add(pModel);
            pModel.OnLoadReadyInvoke = OnActorModelLoadReady;
            pModel.ChangeView(pSprite.bipResName, pSprite.bodypartDic);
            if (pModel.transform != null)
            {
                // Throws KeyNotFoundException if the scene has no anchor of that name.
                Transform posTrans = m_pSceneActorPosList[m_pRoleModePoss[i]];
                pModel.transform.parent = posTrans;
                pModel.transform.localPosition = Vector3.zero;
                pModel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                pModel.transform.localScale = Vector3.one;
            }

            if (pModel.root != null)
            {
                pModel.root.SetActive(false);
            }
        }

        m_pRoleModeLoadTick += m_pRoleModeEffects.Length;
        for (int i = 0; i < m_pRoleModeEffects.Length; ++i)
        {
            string fxID = m_pRoleModeEffects[i];
            if (SettingsData.GetInstance().RoleLowEffect)
            {
                fxID = EffectView.GetInstance().GetReplaceEffectViewID(m_pRoleModeEffects[i]);
            }
            // A skipped effect never gets a callback, so its count is removed here.
            if (fxID.Equals("0") || fxID.Equals("-1"))
            {
                --m_pRoleModeLoadTick;
                continue;
            }
            // 角色特效的相对位置永远是0,0,0
            string fxRes = "Effects/" + fxID;
            IAsyncResult<UnityEngine.GameObject> request = BundleResources.GetResources().LoadAssetAsync<UnityEngine.GameObject>(fxRes);
            request.OnCallback((IAsyncResult<UnityEngine.GameObject> r) => {
                // A failed load still counts as finished, so one bad asset does not stall
                // preloading.
                if (!string.IsNullOrEmpty(r.Error))
                {
                    OnActorModelLoadReady();
                    return;
                }
                mResList[fxRes] = r.Result;
                OnActorModelLoadReady();
                return;
            });
        }

        m_pRoleModeLoadTick += m_pRoleSound.Length;
        for (int i = 0; i < m_pRoleSound.Length; ++i)
        {
            // Clips are keyed by a path made of the Music enum name and the sound ID.
            string soundRes = SteinResType.Music.ToString() + "/" + m_pRoleSound[i];
            if (m_pRoleSound[i].Equals("0") || m_pRoleSound[i].Equals("-1"))
                return;
            IAsyncResult<UnityEngine.AudioClip> request = BundleResources.GetResources().LoadAssetAsync<UnityEngine.AudioClip>(soundRes);
            request.OnCallback((IAsyncResult<UnityEngine.AudioClip> r) => {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    OnActorModelLoadReady();
                    return;
                }
                mResList[soundRes] = r.Result;
                OnActorModelLoadReady();
                return;
            });
        }
    }

    private void OnActorModelLoadReady()
    {
        // Each finished model, effect or sound lowers the pending count and moves the progress bar
        // on by one twentieth.
        --m_pRoleModeLoadTick;
        mResLoadCompleteTick++;
        if (m_pRoleModeLoadTick <= 0)
        {
            for (int i = 0; i < m_pRoleModes.Count; ++i)
            {
                m_pRoleModes[i].transform.localPosition = Vector3.zero;
                m_pRoleModes[i].transform.localRotation = Quaternion.Euler(Vector3.zero);
                m_pRoleModes[i].transform.localScale = Vector3.one;
                // Also resets the first child's scale, so each model needs at least one child.
                m_pRoleModes[i].transform.GetChild(0).transform.localScale = Vector3.one;
                // Puts each model on layer 14 and sets its skinned materials to queue 3000, the
                // start of Unity's transparent range; renderer.materials returns per-renderer
                // instances, so shared assets stay unchanged.
                m_pRoleModes[i].SetLayer(14);
                SkinnedMeshRenderer[] renderList = m_pRoleModes[i].transform.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                for (int j = 0; j < renderList.Length; j++)
                {
                    Material[] mats = renderList[j].materials;
                    foreach (Material mat in mats)
                    {
                        if (mat != null)
                        {
                            mat.renderQueue = 3000;
                        }
                    }
                }
            }
            string[] vArray = { "0", "8", "1", "success", "0", "0" };
            SDKConnecterRoot.CallSDKEvent(vArray);

            //根据更新流程，我们加载完了相关资源之后要进入到loading界面判断资源的加载
            if (mLoadAfterLogin)
            {
                mResLoadComplete = true;
            }
            else
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_PRELOAD_FINISH, null);
            }
        }
    }

    public void ReleaseActorModel()
    {
        for (int i = 0; i < m_pRoleModes.Count; ++i)
        {
            if (m_pRoleModes[i] != null)
            {
                // Each model is released before the list and the resource cache are cleared.
                m_pRoleModes[i].Release();
                m_pRoleModes[i] = null;
            }
        }
        m_pRoleModes.Clear();
        mResList.Clear();
    }


    /// <summary>
    /// 登陆时间限制
    /// </summary>
    public bool CheckForbidLoginTime()
    {
        // The lockout applies only to this operator; any other operator never waits.
        if (SDKConnecterRoot.SDKType != GameOperatorType.OPERATOR_DOLPHIN)
        {
            return false;
        }

        Configuration configCache = Configuration.GetGlobalConfiguration();

        // Times are whole seconds derived from DateTime.Now ticks, matching SetForbidTime.
        long curTime = System.DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
        int failTick = configCache.GetInt("FailLoginTick", 0);
        long lastTime = configCache.GetLong("FailLoginLastTime", curTime);
        // A stored time in the future, such as after the clock moved back, is reset to now and
        // saved, so the wait restarts instead of stretching.
        if (lastTime > curTime)
        {
            lastTime = curTime;
            configCache.SetLong("FailLoginLastTime", curTime);
            configCache.Save();
        }
        long forbiddenTime = 0;
        // Six or more failures impose 5 minutes from the last failure, and three to five impose 10
        // seconds. Example: 4 failures with the last one 3 s ago gives 7 s; 7 failures with the
        // last one 100 s ago gives 200 s.
        if (failTick >= 6)
        {
            long unTime = curTime - lastTime;
            if (unTime > 60 * 5)
            {
                forbiddenTime = 0;
            }
            else
            {
                forbiddenTime = 60*5 - unTime;
            }
        }
        else if (failTick >= 3)
        {
            long unTime = curTime - lastTime;
            if (unTime > 10)
            {
                forbiddenTime = 0;
            }
            else
            {
                forbiddenTime = 10 - unTime;
            }
        }
        // A positive wait shows an alert with the remaining time and returns true so the caller
        // holds back login.
        if (forbiddenTime > 0)
        {
            AlertHelper.openAlert(ManualLangCommon.GetString(1001012),
                string.Format(ManualLangCommon.GetString(1001044), CommonTools.ConvertToHMS6(Mathf.RoundToInt(forbiddenTime))),
                ManualLangCommon.GetString(1001003));
            return true;
        }

        return false;
    }

    public void SetForbidTime()
    {
        Configuration configCache = Configuration.GetGlobalConfiguration();
        int failTick = configCache.GetInt("FailLoginTick", 0);
        configCache.SetInt("FailLoginTick", failTick+1);
        // Counts one more failure and stamps its time in seconds for CheckForbidLoginTime.
        configCache.SetLong("FailLoginLastTime", System.DateTime.Now.Ticks / TimeSpan.TicksPerSecond);
        configCache.Save();
    }

    public void ClearForbidTime()
    {
        Configuration configCache = Configuration.GetGlobalConfiguration();
        // Only the count is reset; the last failure time stays, but it is ignored while the count
        // is below 3.
        configCache.SetInt("FailLoginTick", 0);
        configCache.Save();
    }
    #endregion
}
