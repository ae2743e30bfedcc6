/*
 * Loads game scenes from asset bundles and keeps the persistent scene root that holds the
 * character, effect, weather, shadow and lighting nodes. TryLoadSceneRes allows one load at a time
 * and runs either an empty-scene path or the full coroutine. The full coroutine may download
 * missing resources, clears the old scene by loading an empty scene, loads up to three bundle
 * scenes, and then copies the new scene's camera, size, pathfinding and sound settings onto shared
 * managers. Listeners receive LoadBegin and LoadComplete events, and a single 0-to-1 progress
 * value blends elapsed time, bundle loading and scene loading. Dynamic blocks are queued and built
 * one at a time through chained asynchronous asset loads.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using Albenor;
using Albenor.Commons;
using Albenor.Commons.Execution;
using Albenor.Commons.Bundles;
using ProtoMap;

/// <summary>
/// 描述子场景
/// </summary>
public class SceneViewObject : MonoBehaviour, IProgressObject
{
    /// <summary>
    /// Time.time when the current load began; Progress measures its time-based share from this
    /// moment.
    /// </summary>
    protected float _startTime;
    /// <summary>
    /// Holds only the time-based share of Progress, which stays below 0.15.
    /// </summary>
    protected float _progress = 0;
    /// <summary>
    /// Fraction of the bundle phase (0 to 1), weighted 0.7 in Progress; sceneProgress below is the
    /// scene phase, weighted 0.15.
    /// </summary>
    private float bundleProgress;
    private float sceneProgress;
    /// <summary>
    /// Starts true so the first TryLoadSceneRes is accepted; it is false only while a load
    /// coroutine runs, and Progress reports exactly 1 whenever it is true.
    /// </summary>
    protected bool done = true;

    public event SceneLoadEventDele OnSceneLoadEvent;
    /// <summary>
    /// Raises the load event to each subscriber, passing the Progress value at the time of the
    /// call.
    /// </summary>
    protected virtual void InvokeSceneLoadEvent(SceneLoadEventType eventType)
    {
        if (null != OnSceneLoadEvent)
        {
            // Handlers are called one after another; a handler that throws ends the loop and the
            // exception reaches the caller, and both load coroutines catch and log it there.
            var dels = OnSceneLoadEvent.GetInvocationList();
            foreach (SceneLoadEventDele del in dels)
            {
                del(eventType, Progress);
            }
        }
    }
    public event ProgressChangeDele OnProgressChange;
    public float Progress
    {
        get
        {
            if (done)
            {
                return 1;
            }
            if (_progress < 1)
            {
                // Time share: 0.15 * atan(t) * 2/π rises toward 0.15 without reaching it. At t = 1
                // s, atan gives π/4, so the share is 0.075; at t = 10 s it is about 0.141. Because
                // the value stays below 1, the guard always passes and the share is recomputed on
                // every read.
                _progress = 0.15f * Mathf.Atan((Time.time - _startTime)) * 2 / Mathf.PI;
            }
            // The weights add up to 1. Example: t = 1 s, bundles half done and no scene progress
            // gives 0.075 + 0.5 * 0.7 = 0.425. When both phases reach 1 the value comes close to
            // 1, and done then forces exactly 1.
            return _progress + bundleProgress * 0.7f + sceneProgress * 0.15f;
        }
    }
    /// <summary>
    /// Both phase setters store a fraction and push the recomputed Progress to OnProgressChange
    /// subscribers.
    /// </summary>
    protected void UpdateBundleProgress(float progress)
    {
        bundleProgress = progress;
        InvokeProgressEvent();
    }
    protected void UpdateSceneProgress(float progress)
    {
        sceneProgress = progress;
        InvokeProgressEvent();
    }

    private Vector2 size = Vector2.zero;
    public Vector2 Size
    {
        get
        {
            return size;
        }
        set
        {
            size = value;
        }
    }
    public void ResetProgress()
    {
    }
    protected void InvokeProgressEvent()
    {
        if (null != OnProgressChange)
        {
            this.OnProgressChange(this.Progress);
        }
    }
    /// <summary>
    /// Stopping coroutines on disable halts any running load coroutine or delayed action started on
    /// this component.
    /// </summary>
    private void OnDisable()
    {
        StopAllCoroutines();
    }
    /// <summary>
    /// Requests are dropped, not queued, while a load is running; DoLoad instead restarts itself
    /// when CurSceneData.sceneRes changes. The scene that DoLoad loads is read from
    /// SteinSceneManager.
    /// </summary>
    public virtual void TryLoadSceneRes(string sceneResName)
    {
        if (!done)
        {
            return;
        }
        // Phases and clock are reset before LoadBegin is raised, so listeners that read Progress
        // in that event see a start value near 0.
        this.bundleProgress = 0;
        this.sceneProgress = 0;
        this._progress = 0;
        _startTime = Time.time;
        done = false;

        InvokeSceneLoadEvent(SceneLoadEventType.LoadBegin);

        // With HideScene set, only EmptyScene is loaded and no bundle scene is used.
        if (SettingsData.GetInstance().HideScene)
        {
            StartCoroutine(DoEmptyLoad());
            return;
        }
        StartCoroutine(DoLoad());
    }
    #region 场景管理
    static SceneViewObject _instance = null;

    /// <summary>
    /// Lazy singleton: it reuses a component already in the scene, or else attaches one to the
    /// SceneRoot object.
    /// </summary>
    public static SceneViewObject GetInstance()
    {
        if (_instance == null)
        {
            // OnSceneLoaded is subscribed only at the moment _instance is first assigned, so
            // repeated calls add no extra handlers.
            _instance = GameObject.FindObjectOfType<SceneViewObject>();
            if (_instance != null)
            {
                SceneManager.sceneLoaded += _instance.OnSceneLoaded;
            }
        }
        if (_instance == null)
        {
            // Finds SceneRoot by name and creates it when absent; EnsureComponent then supplies
            // the component on it.
            GameObject sceneViewGOGroup = GameObject.Find("SceneRoot");
            if (null == sceneViewGOGroup)
            {
                sceneViewGOGroup = new GameObject("SceneRoot");
            }
            _instance = SteinGeneralUtils.EnsureComponent<SceneViewObject>(sceneViewGOGroup);
            SceneManager.sceneLoaded += _instance.OnSceneLoaded;
        }
        return _instance;
    }
    protected GameObject _sceneGO;
    public GameObject SceneGO
    {
        get
        {
            return _sceneGO;
        }
    }
    /// <summary>
    /// This and the node accessors below share one pattern: look up a fixed child name under this
    /// object on first use and cache the result. A destroyed object compares equal to null in
    /// Unity, so it is looked up again. The WeatherNode child must exist, because .gameObject is
    /// read from the lookup result.
    /// </summary>
    protected WeatherManager mSceneWeatherManager;
    public WeatherManager WeatherManager
    {
        get
        {
            if (null == mSceneWeatherManager)
            {
                mSceneWeatherManager = SteinGeneralUtils.EnsureComponent<WeatherManager>(this.transform.Find("WeatherNode").gameObject);
            }
            return mSceneWeatherManager;
        }
    }

    protected Transform mSceneEffectRoot;
    public Transform effectNode
    {
        get
        {
            if (null == mSceneEffectRoot)
            {
                mSceneEffectRoot = this.transform.Find("EffectNode");
            }
            return mSceneEffectRoot;
        }
    }

    protected Transform mSceneCharacterRoot;
    public Transform CharacterNode
    {
        get
        {
            if (null == mSceneCharacterRoot)
            {
                mSceneCharacterRoot = this.transform.Find("CharacterNode");
            }
            return mSceneCharacterRoot;
        }
    }

    protected Transform mSceneCharacterNormalHudRoot;
    public Transform CharacterNormalHudNode
    {
        get
        {
            if (null == mSceneCharacterNormalHudRoot)
            {
                // The HUD roots sit under CharacterNode; forceDrawCallClear is set only once, when
                // the panel is first found and cached.
                mSceneCharacterNormalHudRoot = CharacterNode.Find("NormalHud");
                UIPanel panel = mSceneCharacterNormalHudRoot.GetComponent<UIPanel>();
                if (null != panel)
                {
                    panel.forceDrawCallClear = true;
                }
            }
            return mSceneCharacterNormalHudRoot;
        }
    }

    protected Transform mSceneCharacterRoleTargetRoot;
    public Transform CharacterRoleTargetHudNode
    {
        get
        {
            if (null == mSceneCharacterRoleTargetRoot)
            {
                // Works like CharacterNormalHudNode, for the RoleTargetHud child.
                mSceneCharacterRoleTargetRoot = CharacterNode.Find("RoleTargetHud");
                UIPanel panel = mSceneCharacterRoleTargetRoot.GetComponent<UIPanel>();
                if (null != panel)
                {
                    panel.forceDrawCallClear = true;
                }
            }
            return mSceneCharacterRoleTargetRoot;
        }
    }

    protected Transform mSceneStoryCharacterRoot;
    public Transform StoryCharacterNode
    {
        get
        {
            if (null == mSceneStoryCharacterRoot)
            {
                mSceneStoryCharacterRoot = this.transform.Find("StoryCharacterNode");
            }
            return mSceneStoryCharacterRoot;
        }
    }

    // 阴影
    protected Transform mSceneShadowProjectorRoot;
    public Transform ShadowProjectorNode
	{
		get
		{
            if (null == mSceneShadowProjectorRoot)
            {
                mSceneShadowProjectorRoot = this.transform.Find("ShadowProjector");
            }
            return mSceneShadowProjectorRoot;
		}
	}

    protected GameObject mFakeTarget;
    public GameObject FakeTarget
    {
        get
        {
            if (null == mFakeTarget)
            {
                // The fakeTarget child must exist, because .gameObject is read from the lookup
                // result.
                mFakeTarget = this.transform.Find("fakeTarget").gameObject;
            }
            return mFakeTarget;
        }
    }

    protected Light mSceneUIModelPreviewLight;
    public Light ModelPreviewLight
    {
        get
        {
            if (null == mSceneUIModelPreviewLight)
            {
                // Both light accessors need their named child, and it must carry a Light
                // component.
                mSceneUIModelPreviewLight = this.transform.Find("Directional light_ModelPreview").GetComponent<Light>();
            }
            return mSceneUIModelPreviewLight;
        }
    }

    protected Light mSceneUIModel3DLight;
    public Light Model3DLight
    {
        get
        {
            if (null == mSceneUIModel3DLight)
            {
                mSceneUIModel3DLight = this.transform.Find("Directional light_UI3D").GetComponent<Light>();
            }
            return mSceneUIModel3DLight;
        }
    }

    protected AudioListener mSceneAudioListener;
    public AudioListener SceneAudioListener
    {
        get
        {
            if (null == mSceneAudioListener)
            {
                // The listener is taken from the SimpleBgmManager singleton's object, not from
                // this hierarchy.
                mSceneAudioListener = SimpleBgmManager.GetInstance().transform.GetComponent<AudioListener>();
            }
            return mSceneAudioListener;
        }
    }

    /// <summary>
    /// Receives every scene load once GetInstance has subscribed it, but acts only in the editor
    /// for additive loads.
    /// </summary>
    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (Application.isEditor && mode == LoadSceneMode.Additive)
        {
            GameObject doodad = null;
            // The last character of the scene name picks the object. The sub-scenes that DoLoad
            // loads as sceneId+"1" and sceneId+"2" therefore map to Doodad1 and Doodad2; any other
            // ending does nothing.
            switch (scene.name.Substring(scene.name.Length - 1))
            {
                case "1":
                    doodad = GameObject.Find("Doodad1");
                    break;
                case "2":
                    doodad = GameObject.Find("Doodad2");
                    break;
            }
            if (null != doodad)
            {
                Renderer[] renderers = doodad.GetComponentsInChildren<Renderer>(true);
                foreach (Renderer renderer in renderers)
                {
                    Material[] materials = renderer.sharedMaterials;
                    foreach (Material m in materials)
                    {
                        if (null != m && null != m.shader)
                        {
                            // Each material's shader is reassigned to the shader found under its
                            // own name, so the material binds to the shader currently available.
                            m.shader = Shader.Find(m.shader.name);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 强制水的shader
    /// </summary>
    void ReplaceShader()
    {
        // Runs when ReplaceWaterShader is set or on iPhone. It touches only mesh renderers under
        // the first SteinSceneData that sit on layer 4, Unity's built-in Water layer.
        if (SettingsData.GetInstance().ReplaceWaterShader || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            SteinSceneData sceneData = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
            foreach (Renderer r in sceneData.GetComponentsInChildren<MeshRenderer>())
            {
                if (r.gameObject.layer != 4)
                {
                    continue;
                }
                Material[] materials = r.sharedMaterials;
                foreach (Material m in materials)
                {
                    if (null != m && null != m.shader)
                    {
                        // With the setting on, river water gets the No GrabPass variant. With it
                        // off, this point is reached only on iPhone, and river water gets the
                        // CustomGrab variant. Ice maps to its CustomGrab variant in both branches.
                        if (SettingsData.GetInstance().ReplaceWaterShader)
                        {
                            if (m.shader.name.Equals("NatureManufacture Shaders/Water River"))
                            {
                                m.shader = Shader.Find("NatureManufacture Shaders/Water River No GrabPass");
                                UnityEngine.Debug.LogWarning("replace water!!");
                            }
                            else if (m.shader.name.Equals("NatureManufacture Shaders/Ice Shader Specular Lake Translucency"))
                            {
                                m.shader = Shader.Find("NatureManufacture Shaders/Ice Shader Specular Lake Translucency CustomGrab");
                                UnityEngine.Debug.LogWarning("replace ice!!");
                            }
                        }
                        else
                        {
                            if (m.shader.name.Equals("NatureManufacture Shaders/Water River"))
                            {
                                m.shader = Shader.Find("NatureManufacture Shaders/Water River CustomGrab");
                                UnityEngine.Debug.LogWarning("replace water!!");
                            }
                            else if (m.shader.name.Equals("NatureManufacture Shaders/Ice Shader Specular Lake Translucency"))
                            {
                                m.shader = Shader.Find("NatureManufacture Shaders/Ice Shader Specular Lake Translucency CustomGrab");
                                UnityEngine.Debug.LogWarning("replace ice!!");
                            }
                        }
                    }
                }
            }
        }
        if (Application.isEditor)
        {
            //在编辑器下重新查找shader，以防找不到使用粉红色的
            SteinSceneData[] scenes = FindObjectsOfType<SteinSceneData>();
            // The editor pass covers every SteinSceneData and includes inactive renderers.
            foreach (SteinSceneData scene in scenes)
            {
                Renderer[] renderers = scene.gameObject.GetComponentsInChildren<Renderer>(true);
                foreach (Renderer renderer in renderers)
                {
                    Material[] materials = renderer.sharedMaterials;
                    foreach (Material m in materials)
                    {
                        if (null != m && null != m.shader)
                        {
                            m.shader = Shader.Find(m.shader.name);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Unity passes the loaded level index; the body runs only when that index is -1.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        if (level != -1)
        {
            return;
        }
        Stopwatch sw = new Stopwatch();
        sw.Start();

        GameObject doodad = GameObject.Find("Doodad");
        IEnumerable<Renderer> enumeable;
        // In the editor every renderer under SteinSceneData is processed; in a player only
        // renderers under the object named Doodad are processed.
        if (Application.isEditor)
        {
            SteinSceneData sceneData = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
            enumeable = sceneData.gameObject.GetComponentsInChildren<Renderer>(true);
        }
        else
        {
            enumeable = doodad.GetComponentsInChildren<Renderer>(true);
        }
        foreach (Renderer r in enumeable)
        {
            Material[] materials = r.sharedMaterials;
            foreach (Material m in materials)
            {
                if (null != m && null != m.shader && Application.isEditor)
                {
                    // The render queue is saved and written back, so the shader swap keeps the
                    // material's queue value.
                    int queue = m.renderQueue;
                    m.shader = Shader.Find(m.shader.name);
                    m.renderQueue = queue;
                }
            }
            // Only the SceneRec10 and SceneRec30 layers receive shadows; shadow casting is turned
            // off for every renderer in the set.
            if (r.gameObject.layer == (int)GameLayer.SceneRec10 ||
                r.gameObject.layer == (int)GameLayer.SceneRec30)
            {
                r.receiveShadows = true;
            }
			else
			{
				r.receiveShadows = false;
			}
            r.shadowCastingMode = ShadowCastingMode.Off;
		}// End foreach 
        // The skybox material is rebound to its shader by name, like the renderers above.
        if (null != RenderSettings.skybox && null != RenderSettings.skybox.shader)
        {
            RenderSettings.skybox.shader = Shader.Find(RenderSettings.skybox.shader.name);
        }
        sw.Stop();
        UnityEngine.Debug.Log("设置shader 耗时" + sw.ElapsedMilliseconds);
    }
    /// <summary>
    /// Needs a MeshCollider with a shared mesh on meshGo; without one it returns after the first
    /// log. When present, meshGo is moved to the Obstacle layer.
    /// </summary>
    protected void InitPathfinding(GameObject meshGo,GameObject meshGo2)
    {
        UnityEngine.Debug.LogFormat("0 InitPathfinding 0");
        MeshCollider mc = meshGo.GetComponent<MeshCollider>();
        Mesh mesh = null != mc ? mc.sharedMesh : null;
        if (null == mc || null == mesh)
            return;

        UnityEngine.Debug.LogFormat("0 InitPathfinding 1");
        meshGo.layer = (int)GameLayer.Obstacle;
    }

    /// <summary>
    /// Copies the scene-authored camera onto the persistent cameras owned by SteinSceneCamManager,
    /// then deactivates the scene camera so only the persistent cameras render. Both load
    /// coroutines call this after the new scene's SteinSceneData is found.
    /// </summary>
    public void InitMainCamera(Camera camera, bool farCamera)
    {
        Camera targetCamera = SteinSceneCamManager.GetInstance().MainCamera._camera;
        Camera targetStoryCamera = SteinSceneCamManager.GetInstance().MainCamera.storyCamera;
        Camera targetSkillCamera = SteinSceneCamManager.GetInstance().MainCamera._SkillRoleCamera;
        Camera farClipCamera = SteinSceneCamManager.GetInstance().MainCamera.farClipCamera;

        // The main and story cameras get the DepthTexture layer mask if they carry
        // CameraDepthTexture.
        CameraDepthTexture cdt = targetCamera.GetComponent<CameraDepthTexture>();
        if (null != cdt)
        {
            cdt.depthTextureMask = LayerMask.GetMask("DepthTexture");
        }
        cdt = targetStoryCamera.GetComponent<CameraDepthTexture>();
        if (null != cdt)
        {
            cdt.depthTextureMask = LayerMask.GetMask("DepthTexture");
        }


        // Chained assignments copy one value onto both the main and the story camera.
        targetCamera.aspect = targetStoryCamera.aspect = camera.aspect;
        targetCamera.backgroundColor = targetStoryCamera.backgroundColor = camera.backgroundColor;
        targetCamera.cameraType = targetStoryCamera.cameraType = camera.cameraType;

        // The skill camera receives only the far plane and the field of view; the far-clip camera
        // receives only the field of view.
        targetSkillCamera.farClipPlane = camera.farClipPlane;
        targetCamera.clearStencilAfterLightingPass = targetStoryCamera.clearStencilAfterLightingPass = camera.clearStencilAfterLightingPass;
        // The main camera starts from the scene camera's mask and then drops the UI, DepthTexture
        // and Guide layers; the story camera's mask is not changed.
        targetCamera.cullingMask = camera.cullingMask;
        targetCamera.cullingMask &= ~LayerMask.GetMask("UI");
        targetCamera.cullingMask &= ~LayerMask.GetMask("DepthTexture");
        targetCamera.cullingMask &= ~LayerMask.GetMask("Guide");




        
        targetCamera.depth = targetStoryCamera.depth = camera.depth;
        targetCamera.depthTextureMode = targetStoryCamera.depthTextureMode = camera.depthTextureMode;

        targetCamera.eventMask = targetStoryCamera.eventMask = camera.eventMask;
        targetCamera.farClipPlane =  targetStoryCamera.farClipPlane = camera.farClipPlane;


        targetCamera.fieldOfView = camera.fieldOfView;
        targetStoryCamera.fieldOfView = camera.fieldOfView;
        targetSkillCamera.fieldOfView = camera.fieldOfView;
        farClipCamera.fieldOfView = camera.fieldOfView;

        targetCamera.hdr = camera.hdr;

        targetStoryCamera.nearClipPlane = targetCamera.nearClipPlane = camera.nearClipPlane ;


        // The story camera's near plane is clamped to at least 0.25. Example: a scene value of 0.1
        // becomes 0.25 there, while the main camera keeps 0.1.
        if (targetStoryCamera.nearClipPlane < 0.25f)
        {
            targetStoryCamera.nearClipPlane = 0.25f;
        }
        targetCamera.orthographic = camera.orthographic;
        targetCamera.orthographicSize = camera.orthographicSize;



        // Destroy only takes effect at the end of the frame, so each child is also unparented;
        // without that, childCount would not drop and this loop would never end. Deactivating
        // first hides the child for the rest of the frame.
        while (targetCamera.transform.childCount > 0) /// remove all sub childs
        {
            Transform t = targetCamera.transform.GetChild(0);
            t.gameObject.SetActive(false);
            t.parent = null;
            GameObject.Destroy(t.gameObject);
        }



        // By default the depth texture is forbidden and scene FxPro is marked unused; the FxPro
        // branch below reverses these only when it applies.
        SteinSceneCamManager.GetInstance().MainCamera.forbiddenDepthTexture = true; // default have to destory depth texture
        SteinSceneCamManager.GetInstance().MainCamera.sceneConfigUseFxPro = false;

        FxPro fxpro = camera.GetComponent<FxPro>();
        FxPro targetFxPro = targetCamera.GetComponent<FxPro>();
        this.mFxProEnable = false;
        if (targetFxPro != null)
        {
            targetFxPro.enabled = false;
        }
        
        // When the global Dazzle setting is off, the scene's FxPro is ignored and the target
        // effect stays disabled.
        if (!SettingsData.GetInstance().Dazzle)
        {
            fxpro = null;
        }

        // Settings are copied only when both cameras carry FxPro and the scene's effect is
        // enabled.
        if (fxpro != null && targetFxPro != null && fxpro.enabled == true)
        {
            this.mFxProEnable = true;
            SteinSceneCamManager.GetInstance().MainCamera.sceneConfigUseFxPro = fxpro.enabled;

            targetFxPro.Quality = fxpro.Quality;
            targetFxPro.HalfResolution = fxpro.HalfResolution;

            targetFxPro.BloomEnabled = fxpro.BloomEnabled;
            targetFxPro.VisualizeBloom = fxpro.VisualizeBloom;
            targetFxPro.BloomParams = fxpro.BloomParams;

            targetFxPro.DOFEnabled = fxpro.DOFEnabled;
            targetFxPro.DOFParams = fxpro.DOFParams;

            // Depth of field needs the depth texture, so the texture is allowed again when DOF is
            // on.
            if (targetFxPro.DOFEnabled)
            {
                SteinSceneCamManager.GetInstance().MainCamera.forbiddenDepthTexture = false;
            }

            targetFxPro.LensCurvatureEnabled = fxpro.LensCurvatureEnabled;
            targetFxPro.LensCurvaturePower = fxpro.LensCurvaturePower;
            targetFxPro.LensCurvaturePrecise = fxpro.LensCurvaturePrecise;

            targetFxPro.LensDirtIntensity = fxpro.LensDirtIntensity;
            targetFxPro.LensDirtTexture = fxpro.LensDirtTexture;

            targetFxPro.ColorEffectsEnabled = fxpro.ColorEffectsEnabled;
            targetFxPro.CloseTint = fxpro.CloseTint;
            targetFxPro.CloseTintStrength = fxpro.CloseTintStrength;
            targetFxPro.FarTint = fxpro.FarTint;
            targetFxPro.FarTintStrength = fxpro.FarTintStrength;

            targetFxPro.FilmGrainIntensity = fxpro.FilmGrainIntensity;
            targetFxPro.FilmGrainTiling = fxpro.FilmGrainTiling;
            targetFxPro.FogStrength = fxpro.FogStrength;
            targetFxPro.FogTint = fxpro.FogTint;
            targetFxPro.BlurCOCTexture = fxpro.BlurCOCTexture;
            targetFxPro.SCurveIntensity = fxpro.SCurveIntensity;
            targetFxPro.VignettingIntensity = fxpro.VignettingIntensity;

            targetFxPro.DesaturateDarksStrength = fxpro.DesaturateDarksStrength;
            targetFxPro.DesaturateFarObjsStrength = fxpro.DesaturateFarObjsStrength;

            // Both visualization modes are forced off whatever the scene's values are.
            targetFxPro.VisualizeBloom = false;
            targetFxPro.VisualizeCOC = false;

            // The target effect stays disabled for now and is enabled 0.1 s later from the
            // player's own settingsData.Dazzle, which is a separate object from the global
            // SettingsData read above.
            Executors.RunOnCoroutineNoReturn(DelayExecute(() => {
                SettingsData data = RoleCharacter.GetInstance().RolePlayer.settingsData;
                targetFxPro.enabled = data.Dazzle;
            }, 0.1f));
        }
        // The scene camera is turned off once its settings have been copied.
        camera.gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits delay seconds of scaled time, then runs action once; Executors hosts the coroutine.
    /// </summary>
    public IEnumerator DelayExecute(Action action, float delay)
    {
        yield return new WaitForSeconds(delay);
        action();
    }

    /// <summary>
    /// Waits delay seconds of scaled time, then quits the application.
    /// </summary>
    public IEnumerator DelayQuit(float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.Quit();
    }

    /// <summary>
    /// Path used when HideScene is on: it loads EmptyScene, unloads asset bundles, and then takes
    /// the camera, size, pathfinding and sounds from the SteinSceneData found afterward, which must
    /// exist at that point.
    /// </summary>
    protected virtual IEnumerator DoEmptyLoad()
    {
        AsyncOperation ao = SceneManager.LoadSceneAsync("EmptyScene");
        while (!ao.isDone)
        {
            yield return null;
        }

        yield return BundleResources.GetResources().UnloadAssetBundle();

        SteinSceneData sceneData = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
        _sceneGO = sceneData.gameObject;
        InitMainCamera(sceneData.mainCamera, sceneData.cameraForFarFov);
        Size = sceneData.sceneSize;

        InitPathfinding(sceneData.pathfindingMesh, sceneData.pathfindingMesh2);

        GameObject sceneSounds = sceneData.sceneSounds;
		SceneAudioManager.GetInstance().SceneSounds = sceneSounds;

        // A throwing LoadComplete handler is only logged, so progress still reaches 1 and done is
        // set, letting the next TryLoadSceneRes through.
        try
        {
            InvokeSceneLoadEvent(SceneLoadEventType.LoadComplete);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
        }
        UpdateSceneProgress(1f);
        done = true;
    }
    /// <summary>
    /// 异步加载场景
    /// </summary>
    protected virtual IEnumerator DoLoad()
    {
        // Declared outside the loop so a restart can dispose the previous set, and the finally
        // block disposes whatever remains.
        Bundle[] bundles = null;
        try
        {
            string sceneId = string.Empty;
            // The loop repeats whenever CurSceneData.sceneRes changes during loading. In a
            // do-while loop, each continue jumps to the condition, which is true at that point, so
            // loading restarts with the new scene id.
            do
            {
                // The id is sampled at the start of each pass; the later comparisons with
                // CurSceneData.sceneRes detect a change made while this coroutine was waiting.
                sceneId = SteinSceneManager.GetInstance().CurSceneData.sceneRes;
                float loadBeginTime = Time.realtimeSinceStartup;
                // SDK event for the start of loading; the matching event after setup sends the
                // real time elapsed since loadBeginTime.
                string[] eventParams = { "5", "EventName", "Loading", "k1", sceneId, "k2", "begin", "k3", "0" };
                SDKConnecterRoot.CallSDKEvent(eventParams);

                // A restart can leave bundles from the previous pass; they are disposed before
                // loading again.
                if (null != bundles)
                {
                    foreach (Bundle bundle in bundles)
                    {
                        bundle.Dispose();
                    }
                    bundles = null;
                }

                // Manifest key for the main scene bundle; sub-scene bundles use the same key with
                // "1" or "2" appended.
                BundleDescription description = BundleResources.GetResources().BundleManifest.Get("scenes/" + sceneId);
                //判断是否需要更新.
                if (null != description && !BundleFileUtil.ExistsInReadOnlyDirectory(description))
                {
                    // The update starts only when the manifest lists the scene bundle and it is
                    // absent from the read-only directory; the progress dialog appears only if the
                    // update is not already done.
                    DownloadAsyncResult<bool> updateResult = UpdaterManager.GetInstance().CheckAndBackgroundUpdate(false);
                    if (!updateResult.IsDone)
                    {
                        ProgressDialog dialog = ProgressDialog.Open(R.Str("launch.background.download.progressbar.title"));
                        IProgressBar progressBar = dialog.ProgressBar;
                        string format = R.Str("launch.download.progressbar.tip");
                        while (!updateResult.IsDone)
                        {
                            // Sizes under 1 MB are shown in KB with two decimals, larger ones in
                            // MB; the speed is passed in KB.
                            string dlStr = updateResult.GetDownloadedLength(UNIT.MB) < 1 ? updateResult.GetDownloadedLength(UNIT.KB).ToString("f2") + "KB" : updateResult.GetDownloadedLength(UNIT.MB).ToString("f2") + "MB";
                            string totalStr = updateResult.GetTotalLength(UNIT.MB) < 1 ? updateResult.GetTotalLength(UNIT.KB).ToString("f2") + "KB" : updateResult.GetTotalLength(UNIT.MB).ToString("f2") + "MB";
                            // The tip text is set only once the total length is known; the bar
                            // itself is updated every frame.
                            if (updateResult.GetTotalLength() > 0)
                            {
                                progressBar.Tip = string.Format(format, dlStr, totalStr, updateResult.GetSpeed(UNIT.KB));
                            }
                            progressBar.UpdateProgress(updateResult.Progress); yield return null;
                        }
                        dialog.Close();
                        // A failed update ends loading: the coroutine waits on the updater's
                        // delayed quit and stops, and the finally block still sets done.
                        if (!updateResult.Result)
                        {
                            UnityEngine.Debug.LogWarning("更新资源失败.");
                            yield return UpdaterManager.GetInstance().DelayQuit(0.1f);
                            yield break;
                        }
                    }
                }

                // This check follows each wait, so a newer request is picked up before more work
                // is done; the later checks of the same form serve the same purpose.
                if (sceneId != SteinSceneManager.GetInstance().CurSceneData.sceneRes)
                {
                    continue;
                }

                //先切换空场景，清除ugui文字信息，Object.Destroy清除显存.
                Camera mainCamera = SteinSceneCamManager.GetInstance().MainCamera._camera;
                // FxPro on the persistent camera is turned off before the old scene goes away;
                // InitMainCamera decides later whether to turn it back on.
                if (null != mainCamera)
                {
                    FxPro fxPro = mainCamera.GetComponent<FxPro>();
                    if (null != fxPro)
                    {
                        fxPro.enabled = false;
                    }
                }

                // The empty scene fully replaces the old one before any bundle is unloaded.
                AsyncOperation ao = SceneManager.LoadSceneAsync("EmptyScene");
                while (!ao.isDone)
                {
                    yield return null;
                }
                // Bundles are unloaded only after EmptyScene has finished loading.
                yield return BundleResources.GetResources().UnloadAssetBundle();

                if (sceneId != SteinSceneManager.GetInstance().CurSceneData.sceneRes)
                {
                    continue;
                }

                float startTime = Time.realtimeSinceStartup;
                int frame = Time.frameCount;

                //加载场景AssetBundle.
                List<string> descriptions = new List<string>();
                descriptions.Add(description.Name);
                // A MultyScene value above 1 adds bundle scenes/<id>1, and above 2 also
                // scenes/<id>2; each is added only if the manifest lists it. With MultyScene 3 and
                // both listed, three bundles load.
                BundleDescription desc1 = SettingsData.GetInstance().MultyScene > 1 ? BundleResources.GetResources().BundleManifest.Get("scenes/" + sceneId + "1") : null;
                if (null != desc1)
                {
                    descriptions.Add(desc1.Name);
                }
                BundleDescription desc2 = SettingsData.GetInstance().MultyScene > 2 ? BundleResources.GetResources().BundleManifest.Get("scenes/" + sceneId + "2") : null;
                if (null != desc2)
                {
                    descriptions.Add(desc2.Name);
                }

                // All bundles load as one request, and its progress feeds the 0.7 bundle share of
                // Progress.
                IAsyncResult<Bundle[]> result = BundleResources.GetResources().LoadAssetBundle(descriptions.ToArray());
                while (!result.IsDone)
                {
                    //场景初始加载.
                    UpdateBundleProgress(result.Progress);
                    yield return null;
                }

                float totalTime = Time.realtimeSinceStartup - startTime;
                int totalFrame = Time.frameCount - frame;
                UnityEngine.Debug.LogFormat("Load AssetBundle Completed: totalTime:{0} totalFrame:{1} FPS:{2} ", totalTime, totalFrame, totalFrame / totalTime);

                // On error an alert is shown whose confirm button quits after 0.5 s; the coroutine
                // ends here, and the finally block sets done and disposes nothing, because bundles
                // was not assigned on this pass.
                if (!string.IsNullOrEmpty(result.Error))
                {
                    AlertDialog.Open(R.Str("scene.load.failed.title"), R.Str("scene.load.failed.dialog.prompt"), R.Str("scene.load.failed.dialog.yes"), delegate(object data)
                    {
                        Executors.RunOnCoroutineNoReturn(DelayQuit(0.5f));
                    });
                    UnityEngine.Debug.LogWarningFormat("加载场景 [{0}] 失败.Error：{1}", sceneId, result.Error);
                    yield break;
                }

                // Stored so the bundles are disposed on a restart or when the coroutine ends.
                bundles = result.Result;

                UpdateBundleProgress(1);

                if (sceneId != SteinSceneManager.GetInstance().CurSceneData.sceneRes)
                {
                    continue;
                }

                startTime = Time.realtimeSinceStartup;
                frame = Time.frameCount;

                //加载场景.
                int sceneCount = descriptions.Count; float sceneProgress = 0f;
                // The main scene loads in Single mode, replacing EmptyScene; the sub-scenes then
                // load Additive on top of it. Each of the sceneCount scenes gets an equal share of
                // scene progress. Example with three scenes: the second scene at 50% reports 1/3 +
                // 0.5/3 = 0.5.
                ao = SceneManager.LoadSceneAsync(sceneId, LoadSceneMode.Single);
                ao.priority = (int)ThreadPriority.Low;
                while (!ao.isDone)
                {
                    UpdateSceneProgress(sceneProgress + ao.progress / (float)sceneCount); yield return null;
                }
                sceneProgress += 1f / sceneCount;
                if (null != desc1)
                {
                    ao = SceneManager.LoadSceneAsync(sceneId + "1", LoadSceneMode.Additive);
                    ao.priority = (int)ThreadPriority.Low;
                    while (!ao.isDone)
                    {
                        UpdateSceneProgress(sceneProgress + ao.progress / (float)sceneCount); yield return null;
                    }
                    sceneProgress += 1f / sceneCount;
                }
                if (null != desc2)
                {
                    ao = SceneManager.LoadSceneAsync(sceneId + "2", LoadSceneMode.Additive);
                    ao.priority = (int)ThreadPriority.Low;
                    while (!ao.isDone)
                    {
                        UpdateSceneProgress(sceneProgress + ao.progress / (float)sceneCount); yield return null;
                    }
                    sceneProgress += 1f / sceneCount;
                }
                totalTime = Time.realtimeSinceStartup - startTime;
                totalFrame = Time.frameCount - frame;
                UnityEngine.Debug.LogFormat("Load Scene Completed: totalTime:{0} totalFrame:{1} FPS:{2} ", totalTime, totalFrame, totalFrame / totalTime);
                if (sceneId != SteinSceneManager.GetInstance().CurSceneData.sceneRes)
                {
                    continue;
                }

                // The loaded scenes must contain a SteinSceneData; its values set _sceneGO, the
                // cameras, Size, the pathfinding mesh and the scene sounds.
                SteinSceneData sceneData = SteinGeneralUtils.FindGameObjectComp<SteinSceneData>();
                _sceneGO = sceneData.gameObject;
                InitMainCamera(sceneData.mainCamera, sceneData.cameraForFarFov);
                Size = sceneData.sceneSize;

                InitPathfinding(sceneData.pathfindingMesh, sceneData.pathfindingMesh2);

                GameObject sceneSounds = sceneData.sceneSounds;
                SceneAudioManager.GetInstance().SceneSounds = sceneSounds;

                string[] eventParams1 = { "5", "EventName", "Loading", "k1", sceneId, "k2", "end", "k3", (Time.realtimeSinceStartup - loadBeginTime).ToString() };
                SDKConnecterRoot.CallSDKEvent(eventParams1);

                // Shader replacement runs after setup, and one frame is yielded before the final
                // id check.
                ReplaceShader();
                yield return null;

                if (sceneId != SteinSceneManager.GetInstance().CurSceneData.sceneRes)
                {
                    continue;
                }
                // break leaves the loop only after LoadComplete has been raised without an
                // exception.
                try
                {
                    InvokeSceneLoadEvent(SceneLoadEventType.LoadComplete);
                    UpdateSceneProgress(1f);
                    break;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(e.ToString());
                }
                // Reached only when a LoadComplete handler threw. Progress is completed, and the
                // loop condition, which is true only if the id changed, decides whether to load
                // again.
                UpdateSceneProgress(1f);
            } while (sceneId != SteinSceneManager.GetInstance().CurSceneData.sceneRes);
        }
        finally
        {
            // Runs on normal exit, after either yield break, and when the body throws, so done is
            // reset and any held bundles are disposed in those cases.
            done = true;
            if (null != bundles)
            {
                foreach (Bundle bundle in bundles)
                {
                    bundle.Dispose();
                }
                bundles = null;
            }
        }
    }
    #endregion

    /// <summary>
    /// Tears down the current scene: LOD data, every dynamic block, and the scene object unless
    /// that object is named Scenes.
    /// </summary>
    public void Release()
    {
        LODManager.Release();
        ReleaseDynamicBlock();
        if (null != _sceneGO && !_sceneGO.name.Equals("Scenes"))
        {
            Destroy(_sceneGO);
        }
    }


    private bool initShader = false;

    #region 动态挡块
    /// <summary>
    /// Built blocks keyed by areaId, which is how RemoveDynamicBlock finds them.
    /// </summary>
    private Dictionary<int, GameObject> dynamicBlockDic = new Dictionary<int, GameObject>(new IntEqualityComparer());
    /// <summary>
    /// Items waiting to be built; LoadDynamicBlockRes takes them one at a time.
    /// </summary>
    private Queue<DynamicBlockItem> dynamicBlockQueue = new Queue<DynamicBlockItem>();
    protected int mComponentCount;
    /// <summary>
    /// 是否开启了后处理
    /// </summary>
    public bool mFxProEnable = false;


    /// <summary>
    /// Replaces all current blocks. Existing ones are destroyed first, even when the new list is
    /// null or empty. Each areaId must be unique across built blocks, because Dictionary.Add throws
    /// on a repeated key.
    /// </summary>
    public void AddDynamicBlock(List<DynamicBlockItem> blockList)
    {
        if (dynamicBlockDic.Count > 0)
        {
            ReleaseDynamicBlock();
        }
        if (null == blockList || blockList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < blockList.Count; i++)
        {
            dynamicBlockQueue.Enqueue(blockList[i]);
        }
        LoadDynamicBlockRes();
    }
    /// <summary>
    /// Destroys and forgets the block for areaId; an unknown id does nothing.
    /// </summary>
    public void RemoveDynamicBlock(int areaId)
    {
        if (dynamicBlockDic.ContainsKey(areaId))
        {
            GameObject.Destroy(dynamicBlockDic[areaId]);
            dynamicBlockDic.Remove(areaId);
        }
    }
    /// <summary>
    /// curCollider and curData describe the single item being built and are shared by the load
    /// callbacks, so items are built strictly one after another.
    /// </summary>
    private GameObject curCollider;
    private DynamicBlockItem curData;
    private int dynamicBlockCount = 0;
    /// <summary>
    /// Takes the next queued item. A positive doodadId instantiates that doodad asset; otherwise an
    /// empty object is used. A BoxCollider is ensured in both cases before placement and effect
    /// loading.
    /// </summary>
    private void LoadDynamicBlockRes()
    {
        if (dynamicBlockQueue.Count > 0)
        {
            curData = dynamicBlockQueue.Dequeue();
            if (curData.doodadId > 0)
            {
                IAsyncResult<GameObject> asyncResult = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Doodad + "/" + curData.doodadId);
                asyncResult.OnCallback(delegate(IAsyncResult<GameObject> r)
                {
                    curCollider = GameObject.Instantiate(r.Result);
                    curCollider.name = "DynamicBlock" + dynamicBlockCount++;
                    SteinGeneralUtils.EnsureComponent<BoxCollider>(curCollider);
                    // The block is registered before placement, so RemoveDynamicBlock can find it
                    // as soon as the asset is in.
                    dynamicBlockDic.Add(curData.areaId, curCollider);
                    ApplyData();
                    LoadEffect();
                });
            }
            else
            {
                curCollider = new GameObject();
                curCollider.name = "DynamicBlock" + dynamicBlockCount++;
                dynamicBlockDic.Add(curData.areaId, curCollider);
                SteinGeneralUtils.EnsureComponent<BoxCollider>(curCollider);
                ApplyData();
                LoadEffect();
            }
        }
    }
    /// <summary>
    /// Places the current block under SceneGO on the DynamicBlock layer, so a load must have set
    /// _sceneGO first. The scale fields size the BoxCollider while the transform scale is reset to
    /// one: scaleX 4, scaleY 2, scaleZ 1 gives a 4×2×1 collider.
    /// </summary>
    private void ApplyData()
    {
        if (null != curCollider)
        {
            LayerMask mask = LayerMask.GetMask("RuntimeTerrain");
            curCollider.layer = (int)GameLayer.DynamicBlock;
            curCollider.transform.parent = SceneGO.transform;
            curCollider.transform.position = new Vector3(curData.posX, curData.posY, curData.posZ);
            curCollider.transform.rotation = Quaternion.Euler(new Vector3(curData.rotateX, curData.rotateY, curData.rotateZ));
            curCollider.transform.localScale = Vector3.one;
            BoxCollider boxCollider = curCollider.GetComponent<BoxCollider>();
            boxCollider.size = new Vector3(curData.scaleX, curData.scaleY, curData.scaleZ);
        }
    }
    /// <summary>
    /// A positive effectId loads the effect, attaches it under the current block with a reset local
    /// transform, and plays it. The next queued item starts inside that callback, or at once when
    /// the item has no effect.
    /// </summary>
    private void LoadEffect()
    {
        if (curData.effectId > 0)
        {
            IAsyncResult<GameObject> asyncResult = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect + "/" + curData.effectId);
            asyncResult.OnCallback(delegate(IAsyncResult<GameObject> r)
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    UnityEngine.Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", curData.effectId, r.Error);
                    return;
                }
                GameObject obj = GameObject.Instantiate(r.Result);
                if (null != curCollider)
                {
                    obj.transform.parent = curCollider.transform;
                }
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;

                PlayBlockEffect(obj);
                LoadDynamicBlockRes();
            });
        }
        else
        {
            LoadDynamicBlockRes();
        }
    }
    /// <summary>
    /// Only the first ParticleSystem found in the effect's hierarchy is played.
    /// </summary>
    private void PlayBlockEffect(GameObject obj)
    {
        ParticleSystem ps = obj.GetComponentInChildren<ParticleSystem>();
        if (null != ps)
        {
            ps.Play();
        }
    }
    /// <summary>
    /// The values are copied into a list before the objects are destroyed; the dictionary is then
    /// cleared.
    /// </summary>
    private void ReleaseDynamicBlock()
    {
        List<GameObject> list = new List<GameObject>();
        list.AddRange(dynamicBlockDic.Values);
        for (int i = 0; i < list.Count; i++)
        {
            Destroy(list[i]);
        }
        dynamicBlockDic.Clear();
    }
    #endregion

}
