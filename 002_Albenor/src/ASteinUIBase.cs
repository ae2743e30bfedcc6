/*
 * Base MonoBehaviour for a screen owned by an `ASteinModuleBase`. `OnCreate`, called by the module
 * after instantiation, sets up the root `UIPanel`, stores the module, localizes labels, assembles
 * widgets and runs `InitUI`, in that order. `OnOpenInvoke` and `OnCloseComplete` raise the
 * foreground and background events the module subscribes to, and these drive its open-list
 * bookkeeping. A `BackBgUI` pair of module id and UI index names a backdrop UI that should share
 * this UI's displayer. If that UI is not yet open when opening completes, this one waits for it
 * through the manager's `moduleUIOpenInvoke` event and closes itself if it is still missing after
 * two seconds.
 */
using UnityEngine;
using System;
using XLua;

//
//
// 界面模式参考
// 1.一个界面
// 2.整个隐藏的界面
// 3.隐藏非关联的UI
// 4.隐藏关联的指定UI 
// 5.隐藏所有UI及背包
// 
// 主界面，始终存在
// 任务，助战，酒馆，内政界面，关联主界面
// 背包，属性界面，设置界面，关联主界面
// 提醒类界面，单项处理
// 其他关联任务，助战的任务子界面。比如战斗界面。

/// <summary>
/// 所有UI继承此类
/// UI生命周期
/// stein : ModuleManager.Load();
/// Module : Startup();
/// Module : OpenUI();
/// UI : OnCreate()
/// UI : OnStart();
/// </summary>
public abstract class ASteinUIBase : WidgetsOwner
{
    /// <summary>
    /// Registry index assigned in `OnCreate`; `SelfClose` and the module's events identify this UI
    /// by it.
    /// </summary>
    protected int mUIIndex;

    protected ASteinModuleBase _module;

    /// <summary>
    /// 存储界面所在的层,当设置了之后读取这个值，否则请求
    /// </summary>
    protected string _curLayer;

	/// <summary>
	/// Root panel, added if missing; `Depth` reads it.
	/// </summary>
	protected UIPanel _uiMainPanel;

    public event UIEventDele OnUIDidEnterForground;
    public event UIEventDele OnUIDidEnterBackground;
    public event SteinSimpleDele OpenCompleteCallBack;

    public virtual void OnCreate(int uiIndex, ASteinModuleBase module)
    {
        mUIIndex = uiIndex;

		_uiMainPanel = SteinGeneralUtils.EnsureComponent<UIPanel> (gameObject);
		_uiMainPanel.renderQueue = this.RenderQueue;

        // A fixed starting queue is set only in `StartAt` mode; other modes leave the panel's own
        // value.
        if (this.RenderQueue == UIPanel.RenderQueue.StartAt)
        {
            _uiMainPanel.startingRenderQueue = 3100;
        }
        //struct的优先级，差值不应该太大
        UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>();
        foreach (var panel in panels){
            if (panel == _uiMainPanel){
                continue;
            }
            // For example, main depth 5 and a child at 16 give 11, which logs a warning; a child
            // at 14 gives 9 and does not.
            float depthDistance = panel.depth - _uiMainPanel.depth;
            if (depthDistance >= 10f)
                Debug.LogWarning("panel[" + panel.name + "] have a large depth [" + depthDistance + "]");
        }
        // `SetModule` must precede `ApplyLang`, which reads `_module.ModuleID`; Lua UIs are
        // flagged to `AutoAssembleUI`.
        SetModule(module);
        ApplyLang();
        AutoAssembleUI(this is SteinLuaGUI);
        ManualAssembleUI();
        InitUI();
    }

    /// <summary>
    /// 打开完成回调
    /// </summary>
    public virtual void OnOpenComplete()
    {
        if (this.BackBgUI != null && this.BackBgUI.Length == 2)
        {

            // Looks up the backdrop UI by module id and UI index.
            ASteinUIBase UIFriendsInfoModule = SteinModuleManager.GetInstance().GetOpennedUi(this.BackBgUI[0], this.BackBgUI[1]);
            if (UIFriendsInfoModule != null)
            {
                UIDisplayer curDisplayer = SteinGUIManager.GetInstance().GetDisplayer(this);
                if (curDisplayer ==SteinGUIManager.GetInstance().GetDisplayer(UIFriendsInfoModule))
                {
                    //如果是同样的界面系列，切换下。防止关闭的时候 展示成同系列其他界面
                    SteinGUIManager.GetInstance().GetDisplayer(this).SwitchUI(this, UIFriendsInfoModule);
                }
            }
            else
            {
                // Unsubscribing before subscribing keeps a single handler if this runs on several
                // opens.
                SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
                SteinModuleManager.GetInstance().moduleUIOpenInvoke += OnModuleUIOpenInvoke;
                // Schedules `CheckBackBgUI` after two seconds; `OnCloseComplete` cancels it.
                Invoke("CheckBackBgUI", 2);
            }
        }
    }

    public void CheckBackBgUI()
    {
        if (this.BackBgUI != null && this.BackBgUI.Length == 2)
        {
            // Final check: with a same-displayer backdrop the displayer switches; with none, the
            // UI closes itself.
            ASteinUIBase backUi = SteinModuleManager.GetInstance().GetOpennedUi(this.BackBgUI[0], this.BackBgUI[1]);
            if (backUi != null)
            {
                UIDisplayer curDisplayer = SteinGUIManager.GetInstance().GetDisplayer(this);
                if (curDisplayer == SteinGUIManager.GetInstance().GetDisplayer(backUi))
                {
                    //如果是同样的界面系列，切换下。防止关闭的时候 展示成同系列其他界面
                    SteinGUIManager.GetInstance().GetDisplayer(this).SwitchUI(this, backUi);
                }

            }
            else{
                //打开当前界面失败。
                SelfClose();
            }
        }
    }

    public virtual void OnOpenInvoke()
    {
        if (OnUIDidEnterForground != null) {
            OnUIDidEnterForground(this);
        }
    }
    public virtual void OnCloseBegin()
    {
    }

    /// <summary>
    /// 因为动画还没播完，所以处理放在instance中
    /// </summary>
    public virtual void OnCloseComplete()
    {
        // This event reaches the module's background handler, which removes the UI from the open
        // list and, after a `CloseUI`, runs `OnStop` first.
        if (OnUIDidEnterBackground != null) {
            OnUIDidEnterBackground (this);
        }
        SteinModuleManager.GetInstance ().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;

        // Cancels the pending `CheckBackBgUI`, so a closed UI cannot close itself later.
        CancelInvoke();
        //动画断开
        if (this.OpenAnim == UIAnimatorType.Custom)
        {
            CustomUIAnimatorConfig configScript = this.GetComponent<CustomUIAnimatorConfig>();
            if (configScript != null)
            {
                if (configScript.configs != null &&
                    configScript.configs.Length > 0)
                {
                    for (int index = 0; index < configScript.configs.Length; index ++)
                    {
                        iTween.Stop(configScript.configs[index].target);
                    }
                }
            }
        }
    }

    public virtual void OnStop(object param = null)
    {
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }


    void OnDestroy()
    {
        OnUIDestroy();
        if(null != _widgetContainer)
        {
            _widgetContainer.Release();
            GameObject.Destroy(_widgetContainer);
        }
    }

    public virtual void OnUIDestroy()
    {
    }

    /// <summary>
    /// Default refresh simply stops and restarts with the same parameter.
    /// </summary>
    public virtual void OnContentUpdate(object param = null)
    {
        this.OnStop(param);
        this.OnStart(param);
    }

    protected virtual void ManualAssembleUI(){
    }

    protected void SetModule(ASteinModuleBase module)
    {
        this._module = module;
        if(_module == null)
        {
            Debug.LogError("A Null Module is set to UI [" + this.name + "] ");
        }
    }

    protected GameObject LoadGameObject(string name)
    {
        return _module.LoadGameObject(name);
    }

    protected UnityEngine.Object LoadObject(string name)
    {
        return _module.LoadObject(name);
    }
	
	protected virtual void SelfClose(object param = null){
		_module.CloseUI (mUIIndex, param);
	}

    public void ApplyLang()
    {
        var autoLangs = GetComponent<AutoLangData>();
        if(autoLangs == null)
        {
            return;
        }
        foreach(var info in autoLangs.lableList)
        {
            if(info != null && info.lable != null)
            {
                int uniqueId = 0;
                if (autoLangs.moduleId == -1)
                {
                    // A `moduleId` of -1 on the data means the label index is already the full
                    // text id.
                    uniqueId = info.lableIndex;
                }
                else
                {
                    // For example, module 12, `UIID` 3 and label 7 give 12000 + 300 + 7 = 12307.
                    // The module part comes from `_module`, not from the data's `moduleId`.
                    uniqueId = _module.ModuleID * 1000 + autoLangs.UIID * 100 + info.lableIndex;
                }
                info.lable.text = GameUILangDataForm.GetInstance().GetString(uniqueId);
            }
        }
    }

    public void HideUIPart(){
        var hideData = GetComponent <HideUIData> ();
        if (hideData == null) {
            return;
        }
        // Deactivates each listed object; null entries are skipped.
        for (int i = 0; i < hideData.hideDataList.Length; i++) {
            if(hideData.hideDataList[i]!=null){
                hideData.hideDataList[i].SetActive(false);
            }
        }
    }

    protected virtual void InitUI(){

	}

    private void OnModuleUIOpenInvoke(ASteinModuleBase pModule, ASteinUIBase pUI)
    {
        // Reacts only when the UI that just opened is this UI's backdrop, and switches only when
        // both share a displayer.
        if (this.BackBgUI != null && this.BackBgUI.Length == 2
            && pModule.ModuleID == this.BackBgUI[0] && pUI.UIIndex == this.BackBgUI[1])
        {
            UIDisplayer curDisplayer = SteinGUIManager.GetInstance().GetDisplayer(this);
            if (curDisplayer == SteinGUIManager.GetInstance().GetDisplayer(pUI))
            {
                SteinGUIManager.GetInstance().GetDisplayer(this).SwitchUI(this, pUI);
            }
        }
    }

	public abstract void OnStart(object param = null);
	public string curLayer
	{
		get
		{
			// An empty or null override falls back to `DefaultLayer`.
			return	string.IsNullOrEmpty(_curLayer)?DefaultLayer:_curLayer;			
		}
	}

	public abstract string DefaultLayer{get; }
	public abstract string Displayer{get;}

	public abstract void OnOpenBegin();

	public int UIIndex {
		get{
			return mUIIndex;
		}
	}

    public ASteinModuleBase Module {
        get{
            return _module;
        }
    }
	//关闭之后开启的动效
	public virtual UIAnimatorType OpenAnim
	{
		get{ return UIAnimatorType.None;}
	}
	
	//关闭时候播放的动效
	public virtual UIAnimatorType CloseAnim
	{
		get{ return UIAnimatorType.None;}
	}

	//界面是否全屏
	public virtual bool FullScreen
	{
		get               { return false; }
	}

    public virtual bool FullScreenWithCameraOpen
    {
        get { return false; }
    }
	
	public virtual float Thickness
	{
		get           { return 10.0f; }
	}

    /// <summary>
    /// Expected as module id followed by UI index; any length other than 2 disables the backdrop
    /// logic.
    /// </summary>
    public virtual int[] BackBgUI
    {
        get { return null; }
    }

    public virtual float Depth
    {
        get { return _uiMainPanel.depth; }
        // The value is truncated to an int, so 3.7 sets depth 3.
        set { NGUITools.AdjustDepth(gameObject, (int)value); }
    }

	public virtual UIPanel.RenderQueue RenderQueue
	{
		get{ return UIPanel.RenderQueue.Automatic;}
    }
}
