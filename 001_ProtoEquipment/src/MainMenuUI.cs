/*
 * Drives the main-menu screen: two masks slide in from the top and bottom edges when the screen
 * opens and slide back out when the module asks. When the exit slide ends, the login root is
 * hidden and OP_MAINMENU_TWEEN_END is sent back to MainMenuModule. Widgets are cached by object
 * name during assembly, and later calls assume they are present. Every frame, a loading bar
 * follows the scene manager's progress, and an animator object's scale follows the background
 * texture's width.
 */
using UnityEngine;
using Albenor;
using static XBModuleDefine;

public class MainMenuUI : ASteinUIBase
{
    public override string DefaultLayer { get { return XBModuleDefine.LAYER_MAIN; } }
    public override string Displayer { get { return XBModuleDefine.DISPLAYER_MAIN; } }

    UITexture mTexture;
    GameObject mAnimator;
    int logClickTick;
    TweenPosition topMaskTween = null;
    TweenPosition bottomMaskTween = null;
    private UILabel loadWarningLabel;
    UISprite topMask, bottomMask;

    GameObject loginRoot;
    /// <summary>
    /// Matches each assembled widget by its GameObject name and caches it. Fields stay null until
    /// their widget is assembled.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case DefineMainMenu.WIDGET_TOP_MASK:
                topMask = widget.widgetGo.GetComponent<UISprite>();
                break;
            case DefineMainMenu.WIDGET_BOTTOM_MASK:
                bottomMask = widget.widgetGo.GetComponent<UISprite>();
                break;
            case DefineMainMenu.WIDGET_LOAD_WARNING_TEXT:
                loadWarningLabel = widget.widgetGo.GetComponent<UILabel>();
                loadWarningLabel.text = R.Str("launch.init.title");
                break;
            case DefineMainMenu.WIDGET_LOGIN_ROOT:
                loginRoot = widget.widgetGo;
                break;
            case DefineMainMenu.WIDGET_LOADING_PROGRESS_BAR:
                loadingBar = widget.widgetGo.GetComponent<UISlider>();
                break;
            case DefineMainMenu.WIDGET_VERSION:
                // Shows the application version, and makes the label a hidden trigger that counts
                // taps (see OnVersionClick).
                widget.widgetGo.GetComponent<UILabel>().text = "V " + Application.version;
                UIEventListener.Get(widget.widgetGo).onClick = OnVersionClick;
                break;
            case DefineMainMenu.WIDGET_TEXTURE:
                mTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "23314":
            case "23369":
            case "26245":
                SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(widget.widgetGo);
                break;
            case DefineMainMenu.WIDGET_ANIMATOR:
                mAnimator = widget.widgetGo;
                SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(widget.widgetGo);
                break;
            case DefineMainMenu.WIDGET_V18:
                // Visible only when both SDKConnecterRoot.sIsSea is true and the current language
                // index is 4.
                widget.widgetGo.SetActive(SDKConnecterRoot.sIsSea && GameLangDataForm.sCurLanguageIndex == 4);
                break;
        }
    }
    /// <summary>
    /// Closes any open role select or create screen, then parks the masks at y = 90 and y = -90.
    /// These are the same positions ExitAnim uses, so EnterAnim slides them in from there.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, DefineMainMenu.SELECT_ROLE))
        {
            SteinModuleManager.GetInstance().CloseUI(DefineMainMenu.MODULE_ID, DefineMainMenu.SELECT_ROLE, null);
        }
        if (SteinModuleManager.GetInstance().IsOpen(DefineMainMenu.MODULE_ID, DefineMainMenu.CREATE_ROLE))
        {
            SteinModuleManager.GetInstance().CloseUI(DefineMainMenu.MODULE_ID, DefineMainMenu.CREATE_ROLE, null);
        }
        topMaskTween = SteinGeneralUtils.EnsureComponent<TweenPosition>(topMask.gameObject);
        topMaskTween.transform.localPosition = new Vector3(0, 90, 0);

        bottomMaskTween = SteinGeneralUtils.EnsureComponent<TweenPosition>(bottomMask.gameObject);
        bottomMaskTween.transform.localPosition = new Vector3(0, -90, 0);
        NGUITools.SetActive(loadWarningLabel.gameObject, false);
        loadingBar.value = 0;
    }
    /// <summary>
    /// Sends the log on the 11th tap, because the check is &gt; 10, and then resets the count. Taps
    /// 1 through 10 only increment it.
    /// </summary>
    public void OnVersionClick(GameObject pObj)
    {
        logClickTick++;
        if (logClickTick > 10)
        {
            logClickTick = 0;
            GameOutLog.SendLog();
        }
    }
    public override void OnOpenBegin()
    {
        EnterAnim();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    public override void OnStop(object param = null)
    {
        loadingBar.value = 0;
    }
    protected override void ManualAssembleUI()
    {
        // Scales the animator in proportion to the texture width, relative to a base of 1280. A
        // width of 1280 gives a uniform scale of 100, and a width of 640 gives 50.
        mAnimator.transform.localScale = Vector3.one * mTexture.width * 100 / 1280f;
    }


    UIProgressBar loadingBar;
    /// <summary>
    /// Runs every frame, so the bar and the animator scale track the progress and the texture width
    /// continuously.
    /// </summary>
    void Update()
    {
        loadingBar.value = SteinSceneManager.GetInstance().LoadingProgress;
        mAnimator.transform.localScale = Vector3.one * mTexture.width * 100 / 1280f;
    }


    /// <summary>
    /// Both masks slide to y = 0 over 0.5 s. Only the bottom tween's finish is hooked, so the
    /// completion runs once rather than once per mask.
    /// </summary>
    void EnterAnim()
    {
        TweenPosition.Begin( topMask.gameObject, 0.5f, new Vector3(0.0f, 0.0f, 0f));
        bottomMaskTween = TweenPosition.Begin(bottomMask.gameObject, 0.5f, new Vector3(0.0f, 0.0f, 0f));
        EventDelegate.Add(bottomMaskTween.onFinished, EnterAnimComplete);
    }

    void EnterAnimComplete()
    {
        NGUITools.SetActive(loadWarningLabel.gameObject, true);
    }

    /// <summary>
    /// Reverses EnterAnim, moving the masks back to ±90. The warning label hides at once instead of
    /// waiting for the tween.
    /// </summary>
    public void ExitAnim()
    {
               TweenPosition.Begin(topMask.gameObject, 0.5f, new Vector3(0.0f, 90f, 0f));
        bottomMaskTween = TweenPosition.Begin(bottomMask.gameObject, 0.5f, new Vector3(0.0f, -90f, 0f));
        EventDelegate.Add(bottomMaskTween.onFinished, ExitAnimComplete);
        NGUITools.SetActive(loadWarningLabel.gameObject, false);
    }

    /// <summary>
    /// Ends the exit sequence by notifying the module, which sets its tween-end flag and shows the
    /// login or register panel.
    /// </summary>
    void ExitAnimComplete()
    {
        NGUITools.SetActive(loginRoot, false);
        Module.ExecuteCommand(CustomModuleCommand.Create(DefineMainMenu.MODULE_ID, DefineMainMenu.OP_MAINMENU_TWEEN_END, null));
    }
}
