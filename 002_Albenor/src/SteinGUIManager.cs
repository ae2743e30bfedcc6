/*
 * Manages NGUI display roots as a scene singleton: on Awake it initializes each UIDisplayer in
 * displayerList, indexes them by name, and picks a UIRoot reference height from the screen size.
 * ShowUI and HideUI drive an ASteinUIBase through its open and close callbacks, moving it between
 * its displayer's current layer and its close layer, while ReleaseUI detaches it from both. The
 * remaining methods close, hide or show whole layers by fixed displayer and layer names such as
 * "Main" and "main". Those displayers and layers must exist, or the lookups return null and the
 * calls throw.
 */
using UnityEngine;
using System.Collections.Generic;

using System;

public class SteinGUIManager : MonoBehaviour
{
    private static SteinGUIManager _instance;
    private SteinGUIManager()
    {
    }

    /// <summary>
    /// Returns the instance that Awake stored. If there is none, it creates a GameObject with this
    /// component, and that component's Awake runs during construction and assigns _instance.
    /// </summary>
    public static SteinGUIManager GetInstance()
    {
        if (_instance == null)
        {
            GameObject t_go = new GameObject("SteinGUIManager", typeof(SteinGUIManager));
            _instance = t_go.GetComponent<SteinGUIManager>();
        }
        return _instance;
    }

    [SerializeField]
    Camera uiCamera;

    public Camera UICamera
    {
        get { return uiCamera; }
    }
    
    private void Awake()
    {
        // Assigning here lets a manager placed in the scene become the instance, so a later
        // GetInstance call does not create a second one.
        _instance = this;

        Startup();
        SetUICameraView();
    }

    public System.Collections.Generic.Dictionary<string, UIDisplayer> displayerDic = new System.Collections.Generic.Dictionary<string, UIDisplayer>();

    public System.Collections.Generic.List<UIDisplayer> displayerList = new System.Collections.Generic.List<UIDisplayer>();

    /// <summary>
    /// Each displayer is initialized, which builds its layers, before it is indexed by its name
    /// field. Dictionary.Add throws on a repeated name, so names must be unique and Startup must
    /// not run twice over the same list.
    /// </summary>
    public void Startup(object param = null)
    {
        foreach (UIDisplayer displayer in displayerList)
        {
            displayer.Init();

            displayerDic.Add(displayer.name, displayer);
        }
    }

    public void Terminate(object param = null)
    {
    }

    public UIDisplayer GetDisplayer(string name)
    {
        if (displayerDic.ContainsKey(name))
        {
            return displayerDic[name];
        }
        return null;
    }

    public UIDisplayer GetDisplayer(ASteinUIBase ui)
    {
        return GetDisplayer(ui.Displayer);
    }

    /// <summary>
    /// Returns false only when PreOpenCheck refuses, and the shown PreOpenCheck never refuses.
    /// Exceptions from OnOpenBegin and OnOpenComplete are logged and swallowed so the sequence
    /// continues. OnOpenInvoke is not guarded, so its exceptions propagate after the UI is already
    /// placed in its layer.
    /// </summary>
    public bool ShowUI(ASteinUIBase toShow)
    {
        if (UIPreOpenCheckResult.CanOpen != PreOpenCheck(toShow))
        {
            return false;
        }

        UIDisplayer _displayer = GetDisplayer(toShow);

        // Moves the UI out of the displayer's close layer into its curLayer, which reparents and
        // activates it. If the UI's displayer is not registered, the lookup gives null and this
        // call throws.
        _displayer.AddUI(toShow);

        try
        {
            toShow.OnOpenBegin();
        }
        catch (Exception exception)
        {
            Debug.LogError("ui OpenBegin fail module " + toShow.Module.ModuleID + " id " + toShow.UIIndex + exception.ToString());
        }

        toShow.OnOpenInvoke();

        // Without an open animation, completion is immediate and the background UI's tweens are
        // linked first. With an animation, OnOpenComplete runs only when the animator raises
        // OnAnimComplete.
        if (UIAnimatorType.None == toShow.OpenAnim)
        {
            CheckBackUIAnim(toShow);
            try
            {
                toShow.OnOpenComplete();
            }
            catch (Exception exception)
            {
                Debug.LogError("ui OpenComplete fail module " + toShow.Module.ModuleID + " id " + toShow.UIIndex + exception.ToString());
            }
        }
        else
        {
            UIAnimatorBase tAnimator = UIAnimatorFactory.CreateAnimator(toShow.OpenAnim);
            tAnimator.OnAnimComplete += toShow.OnOpenComplete;
            try
            {
                tAnimator.Play(toShow);
            }
            catch (Exception exception)
            {
                Debug.LogError("ui OpenComplete fail module " + toShow.Module.ModuleID + " id " + toShow.UIIndex + exception.ToString());
            }
        }

        return true;
    }

    //查找backbgUI并设置anotherTarget为当前UI，用作两个UI联动
    private void CheckBackUIAnim(ASteinUIBase pUI)
    {
        // Acts only when BackBgUI has exactly two entries, which together locate the open
        // background UI. That UI must use a Custom open animation whose first config has a target
        // before any tween is touched.
        if (null != pUI.BackBgUI && pUI.BackBgUI.Length == 2)
        {
            ASteinUIBase backUI = SteinModuleManager.GetInstance().GetOpennedUi(pUI.BackBgUI[0], pUI.BackBgUI[1]);
            if (null != backUI && backUI.OpenAnim == UIAnimatorType.Custom)
            {
                CustomUIAnimatorConfig tConfig = backUI.GetComponent<CustomUIAnimatorConfig>();
                if (null != tConfig && tConfig.configs.Length > 0 &&
                    tConfig.configs[0].target != null)
                {
                    iTween[] tweenArray = tConfig.configs[0].target.GetComponents<iTween>();

                    foreach (iTween tween in tweenArray)
                    {
                        tween.anotherTarget = pUI.gameObject;
                    }
                }
            }
        }
    }

    public void HideUI(ASteinUIBase toHide)
    {
        // Each HideUI call adds one subscription, and the handler removes it when the UI reports
        // entering the background.
        toHide.OnUIDidEnterBackground += HandleOnUIDidEnterBackground;
        try
        {
            toHide.OnCloseBegin();
        }
        catch (Exception exception)
        {
            Debug.LogError(exception.ToString());
        }

        //hide
        try
        {
            // Only the no-animation case reaches OnCloseComplete here. With any other CloseAnim,
            // this method does nothing further after OnCloseBegin.
            if (UIAnimatorType.None == toHide.CloseAnim)
            {
                toHide.OnCloseComplete();
            }
        }
        catch (Exception exception)
        {
            Debug.LogError(exception.ToString());
        }
    }

    public void ReleaseUI(ASteinUIBase toDestroy)
    {
        // Logs instead of throwing when the UI's displayer is not registered.
        UIDisplayer _displayer = GetDisplayer(toDestroy);

        if (_displayer != null)
        {
            _displayer.ReleaseUI(toDestroy);
        }
        else
        {
            Debug.LogError("displayer is null " + toDestroy.name);
        }
    }

    protected UIPreOpenCheckResult PreOpenCheck(ASteinUIBase toOpen)
    {
        // Accepts every UI; ShowUI treats any other result as a refusal.
        return UIPreOpenCheckResult.CanOpen;
    }

    private void HandleOnUIDidEnterBackground(ASteinUIBase ui)
    {
        ui.OnUIDidEnterBackground -= HandleOnUIDidEnterBackground;
        // RemoveUI parks the UI in the close layer, and that layer's AddUI reactivates it, so
        // SetActive(false) must come after this call.
        this.GetDisplayer(ui).RemoveUI(ui);
        ui.gameObject.SetActive(false);
    }

    int manualHeight;
    public int ManualHeight
    {
        get
        {
            return manualHeight;
        }
    }

    //设置相机观看视图
    private void SetUICameraView()
    {
        // Exact resolutions are checked first, then aspect ratios. For example, 1280x800 gives
        // scale 1.6 and height 800, and 800x480 gives about 1.6667 and height 770. 1920x1080
        // (about 1.778) matches no branch, so UIRoot keeps its configured manualHeight.
        UIRoot uiRoot = this.GetComponent<UIRoot>();
        manualHeight = 720;
        float scale = (float)Screen.width / (float)Screen.height;
        if (Screen.width == 1024 && Screen.height == 768)
        {
            uiRoot.manualHeight = 960;
        }
        else if (Screen.width == 2048 && Screen.height == 1536)
        {
            uiRoot.manualHeight = 960;
        }
        else if (Screen.width == 1920 && Screen.height == 1152)
        {
            uiRoot.manualHeight = 770;
        }
        else if (Screen.width == 2732 && Screen.height == 2048)
        {
            uiRoot.manualHeight = 960;   //iPad Pro
        }
        else if (Screen.width == 2224 && Screen.height == 1668)
        {
            uiRoot.manualHeight = 960;
        }
        else if (scale == 1.6f)
        {
            uiRoot.manualHeight = 800;
        }
        else if (scale < 1.35f)
        {
            uiRoot.manualHeight = 960;
        }
        //seven inch
        else if (Mathf.Abs(scale - 1.66666f) < 0.001f)
        {
            uiRoot.manualHeight = 770;
        }
        // The field always ends equal to UIRoot's value, so the 720 assigned above is overwritten
        // even when no branch matched.
        manualHeight = uiRoot.manualHeight;
    }

    /// <summary>
    /// 进入副本关闭ui
    /// </summary>
    public void CloseUIWhenEnterInstance()
    {
        // 关闭层级main所有ui
        UIDisplayer _displayer = GetDisplayer("Main");
        UI2DLayer _layer = _displayer.GetLayer("main");
        // CloseAll closes each UI through its own module's CloseUI.
        _layer.CloseAll();
    }


    public bool HaveUIInMain()
    {
        UIDisplayer _displayer = GetDisplayer("Main");
        UI2DLayer _layer = _displayer.GetLayer("main");
        return _layer.GetLayerUICount() > 0;
    }

    public void CloseUponMainUI()
    {
        UIDisplayer _displayer = GetDisplayer("Main");
        UI2DLayer _layer = _displayer.GetLayer("upon_main");
        _layer.CloseAll();
    }

    public void CloseTipMainUI()
    {
        UIDisplayer _displayer = GetDisplayer("Main");
        UI2DLayer _layer = _displayer.GetLayer("Tip");
        _layer.CloseAll();
    }

    /// <summary>
    /// 因为进副本加载时,尽量不要关闭UI控制reget,先隐藏 等加载完毕再显示
    /// </summary>
    public void HideUIWhenEnterInstance(bool isHide)
    {
        // 隐藏层级main所有ui
        UIDisplayer _displayer = GetDisplayer("Main");
        UI2DLayer _layer = _displayer.GetLayer("main");
        // Deactivating the layer object leaves its UIs in UIList, unlike CloseAll, so they
        // reappear unchanged when the layer is shown again.
        _layer.gameObject.SetActive(!isHide);
    }

    public void HideUIWhenDialog(bool isHide)
    {
        UIDisplayer _displayer = GetDisplayer("Main");

        // 隐藏层级main所有ui
        UI2DLayer _layer = _displayer.GetLayer("main");
        _layer.gameObject.SetActive(!isHide);

        //摇杆
        _layer = _displayer.GetLayer("joyStick");
        _layer.gameObject.SetActive(!isHide);

        //小地图
        _layer = _displayer.GetLayer("under_main");
        _layer.gameObject.SetActive(!isHide);
    }

    public void HideMainDisplayer(bool isHide = true)
    {
        UIDisplayer _displayer = GetDisplayer("Main");
        _displayer.gameObject.SetActive(!isHide);
    }

    public void HideUponMainUI(bool isHide)
    {
        UIDisplayer _displayer = GetDisplayer("Main");
        UI2DLayer _layer = _displayer.GetLayer("upon_main");
        _layer.gameObject.SetActive(!isHide);
    }

    public void CloseUIWhenBackToMainMenu(int moduleID)
    {
        // 关闭overlay层所有ui
        UIDisplayer _displayer = GetDisplayer("Overlay");

        // Overlay's main layer, joyStick and under_main close every UI. Main's main, upon_main,
        // Tip and Dialog's main receive moduleID, so UIs belonging to that module stay open.
        UI2DLayer _layer = _displayer.GetLayer("main");
        _layer.CloseAll();

        // 关闭Main所有ui
        _displayer = GetDisplayer("Main");

        _layer = _displayer.GetLayer("joyStick");
        _layer.CloseAll();

        _layer = _displayer.GetLayer("under_main");
        _layer.CloseAll();

        _layer = _displayer.GetLayer("main");
        _layer.CloseAll(moduleID);

        _layer = _displayer.GetLayer("upon_main");
        _layer.CloseAll(moduleID);

        _layer = _displayer.GetLayer("Tip");
        _layer.CloseAll(moduleID);

        // 关闭层级 dialog层所有ui
        _displayer = GetDisplayer("Dialog");

        _layer = _displayer.GetLayer("main");
        _layer.CloseAll(moduleID);
    }

    /// <summary>
    /// Hides the same three displayers that OnScriptEnd reactivates. Both methods throw if any of
    /// those displayers is not registered.
    /// </summary>
    public void OnScriptBegin()
    {
        UIDisplayer _displayer = GetDisplayer("Overlay");
        _displayer.gameObject.SetActive(false);

        _displayer = GetDisplayer("Main");
        _displayer.gameObject.SetActive(false);

        _displayer = GetDisplayer("Dialog");
        _displayer.gameObject.SetActive(false);
    }

    public void OnScriptEnd()
    {
        UIDisplayer _displayer = GetDisplayer("Overlay");
        _displayer.gameObject.SetActive(true);

        _displayer = GetDisplayer("Main");
        _displayer.gameObject.SetActive(true);

        _displayer = GetDisplayer("Dialog");
        _displayer.gameObject.SetActive(true);
    }
}
