/*
 * Base class for a UI module. It holds a registry of UI entries keyed by index, a cache of
 * instantiated UIs, the list of UIs now open, and the asset bundle the UIs are built from.
 * Commands run at once when the bundle is loaded (`_resData` non-null). Otherwise they are cached,
 * `TryLoadUIRes` starts one async load, and its callback stores the bundle and raises
 * `moduleLoadCompleteEvt`, after which `TryProcessCached` replays the queue. `Startup` must run
 * before any UI is opened, because it creates the lists and calls `RegistUIs`. Closing a UI
 * reroutes its background event so `OnStop` and open-list removal happen after the hide, and a
 * module with nothing left open asks the manager to unload it.
 */
using System;
using System.Collections.Generic;
using Albenor;
using UnityEngine;
using Albenor.Commons.Bundles;

/// <summary>
/// 所有UI模块必须继承该类
/// 模块生命周期
/// stein : ModuleManager.Load();
/// Module : Startup();
/// </summary>
public abstract class ASteinModuleBase
{
    /// <summary>
    /// Key used to fetch this module's cached commands, passed to the manager's open and close
    /// events and to listeners; `ASteinUIBase.ApplyLang` also multiplies it by 1000 to build text
    /// ids.
    /// </summary>
    public abstract int ModuleID { get; }

    /// <summary>
    /// Names the bundle to load: the path is `SteinResType.UI`, a slash, then this name.
    /// </summary>
    public abstract string ModuleName { get; }

    /// <summary>
    /// Holds commands that arrive before the bundle has loaded; they are fetched back by
    /// `ModuleID`.
    /// </summary>
    protected ModuleCommandCache _commandCachae = new ModuleCommandCache();

    /// <summary>
    /// 模块内存缓存
    /// </summary>
    protected ListCache<ASteinUIBase> mUICache;

    /// <summary>
    /// Null before `Startup` and after `Terminate`; `OpenUI` treats null as an unloaded module and
    /// returns null. When its count reaches zero, the module may unload.
    /// </summary>
    protected List<ASteinUIBase> mOpennedUIList = null; //已经打开的所有UI 

    private List<object> resList = new List<object>();

    /// <summary>
    /// UI注册表
    /// </summary>
    protected Dictionary<int, UIRegisttryData> UIRegist = new Dictionary<int, UIRegisttryData>(new IntEqualityComparer());

    /// <summary>
    /// Scratch snapshot of `mUIEventListeners`, so a listener can add or remove listeners while the
    /// foreground notification loops.
    /// </summary>
    private List<IUIEventListener> eventList = new List<IUIEventListener>();

    public ASteinModuleBase()
    {

    }

    /// <summary>
    /// Cleared at the start of `Terminate`, so the `CloseUI` calls made while terminating cannot
    /// call `UnloadModule` again; `Startup` sets it back.
    /// </summary>
    private bool _canUnload = true;

    /// <summary>
    /// 关闭界面时自动卸载数据
    /// 关闭界面时候是否自动卸载模块，关闭界面后，模块中还打开了别的界面防止被卸载
    /// 由于有些模块可能是供其他模块依赖的，这样依赖了的可以手动卸载。
    /// </summary>
    public virtual bool UnLoadWhenCloseAll
    {
        get { return true; }
    }

    /// <summary>
    /// 模块所用的ab是否一次过整体加载
    /// 没有整体加载是开打开UI时加载打开的ui依赖的ab，好处是更节约readmem，坏处是你的UI如果有缺失引用的东西，会引起其他界面的丢东西
    /// 整体加载好处是缺失的会被补上，坏处面是打开一个界面就可能导致整个模块所有资源被加载，会提升readem的消耗
    /// </summary>
    public virtual bool LoadAssetbundleAll
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// 模块启动时调用该方法
    /// </summary>
    public virtual void Startup(object param = null)
    {
        // The lists are rebuilt here because `Terminate` nulls `mOpennedUIList`, so the same
        // instance can be started again.
        _canUnload = true;
        mOpennedUIList = new List<ASteinUIBase>();
        mUICache = new ListCache<ASteinUIBase>();
        // The subclass fills `UIRegist` here through `RegistUI`; an index registered twice makes
        // `Dictionary.Add` throw.
        RegistUIs();
    }

    /// <summary>
    /// Listeners told when any of this module's UIs enters the foreground or background; the list
    /// allows duplicates.
    /// </summary>
    private List<IUIEventListener> mUIEventListeners = new List<IUIEventListener>();

    /// <summary>
    /// 模块退出时调用该方法
    /// </summary>
    public virtual void Terminate(object param = null)
    {
        // Must come before the closes below; otherwise each close could trigger
        // `TryUnloadUIAfterClose` on a module that is already being torn down.
        _canUnload = false;
        // Commands still pending for this module are not run here; only a warning is logged.
        var commands = _commandCachae.RetrievesCommands(ModuleID);
        if (commands != null)
        {
            Debug.LogWarning("UI Module Has commands but release it!!");
        }

        //模块退出时释放内存
        if (mOpennedUIList != null)
        {
            //这里不能遍历，因为在closeUI的时候，处理了openUUIlist会导致循环出错
            var tempList = new List<ASteinUIBase>(mOpennedUIList);
            for (int i = 0; i < tempList.Count; i++)
            {
                // `CloseUI(ASteinUIBase)` returns at once when `_resData` is null, so without a
                // loaded bundle these UIs are not hidden, only dropped from the list.
                CloseUI(tempList[i], null);
            }
            tempList.Clear();
            tempList = null;
            mOpennedUIList.Clear();
            mOpennedUIList = null;
        }

        //销毁缓存
        if (mUICache != null)
        {
            // Every cached UI is released from the GUI manager and its GameObject destroyed,
            // whether or not it was open.
            foreach (var ui in mUICache.GetAllCache())
            {
                SteinGUIManager.GetInstance().ReleaseUI(ui);
                GameObject.Destroy(ui.gameObject);
            }

            mUICache.Clear();
        }

        //释放资源
        result = null;
        if (_resData != null)
        {
            var b = _resData as Albenor.Commons.Bundles.BundleLoader;

            // Dependencies are flagged `ForceUnload` before the bundle itself is disposed.
            foreach (var child in b.Dependencies)
            {
                child.ForceUnload = true;
            }
            _resData.Dispose();
            _resData = null;
        }
    }

    /// <summary>
    /// Walks every `UISprite` under the UI, inactive ones included, and drops its atlas reference.
    /// The atlas material is cleared too, except for sprites with a `UIIcon` and the atlases named
    /// `UICommonTrueColor` or `AtlasCommon`.
    /// </summary>
    private void RemoveUISPrite(ASteinUIBase pBaseUI)
    {
        UISprite[] sprites = pBaseUI.transform.GetComponentsInChildren<UISprite>(true);
        foreach (var item in sprites)
        {
            if (item.atlas != null
                && item.GetComponent<UIIcon>() == null
                && !item.atlas.gameObject.name.Equals("UICommonTrueColor")
                && !item.atlas.gameObject.name.Equals("AtlasCommon"))
            {
                item.atlas.spriteMaterial = null;
            }
            item.atlas = null;
        }
    }

    public virtual void ExecuteCommand(AModuleCommandBase command)
    {
        // Readiness depends only on the bundle. A command either runs now or is queued, and
        // queuing also starts the bundle load.
        if (this.CanExecuteCommand())
        {
            this.InternalProcessCommand(command);
        }
        else
        {
            this._commandCachae.CacheCommand(command);
            this.OnCommandCached();
        }
    }

    protected void ProcessCachedCommands()
    {
        // Returns early when nothing is cached for this module.
        var commands = this._commandCachae.RetrievesCommands(this.ModuleID);
        if (commands == null)
        {
            return;
        }

        foreach (var cmd in commands)
        {
            // Each command gets its own try, so one failing command is logged and the rest still
            // run.
            try
            {
                this.InternalProcessCommand(cmd);
            }
            catch (System.Exception e)
            {
                Debug.LogErrorFormat("InternalProcessCommand执行错误:{0}+{1}", e.StackTrace, e.ToString());
            }
        }
    }

    protected void ProcessCustomCommand(CustomModuleCommand command)
    {
        // Exceptions from the subclass handler are logged, not passed to the caller.
        try
        {
            this.ProcessCustomCommand(command.operation, command.param);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    protected bool CanExecuteCommand()
    {
        return !(_resData == null);
    }

    protected void OnCommandCached()
    {
        this.TryLoadUIRes();
    }

    protected void InternalProcessCommand(AModuleCommandBase command)
    {
        // Dispatch on `commandType` with an `as` cast; unmatched types fall through. `Destroy`
        // then runs once the handler returns normally.
        switch (command.commandType)
        {
            case AModuleCommandBase.CommandType.UI:
                this.ProcessUICommand(command as UIControlCommand);
                break;
            case AModuleCommandBase.CommandType.Custom:
                this.ProcessCustomCommand(command as CustomModuleCommand);
                break;
            case AModuleCommandBase.CommandType.UIEventListener:
                this.ProcessUIEventListenerCommand(command as UIEventListenerCommand);
                break;
        }
        AModuleCommandBase.Destroy(command);
    }

    protected void ProcessUICommand(UIControlCommand command)
    {
        switch (command.uiCommand)
        {
            case UIControlCommand.UICommand.Open:
                this.OpenUI(command.uiIndex, command.param);
                break;
            case UIControlCommand.UICommand.Close:
                this.CloseUI(command.uiIndex, command.param);
                break;
            // Switch opens the UI when no open instance is found and closes it otherwise, the same
            // rule `SwitchUI` uses.
            case UIControlCommand.UICommand.Switch:
                ASteinUIBase ui = GetOpennedUi(command.uiIndex);
                if (ui == null)
                {
                    this.OpenUI(command.uiIndex, command.param);
                }
                else
                {
                    this.CloseUI(command.uiIndex, command.param);
                }
                break;
        }
    }

    protected void ProcessUIEventListenerCommand(UIEventListenerCommand cmd)
    {
        if (cmd.add)
        {
            AddUIEventListener(cmd.listener);
        }
        else
        {
            RemoveUIEventListener(cmd.listener);
        }
    }

    /// <summary>
    /// UI资源
    /// </summary>
    protected Bundle _resData = null;
    /// <summary>
    /// Non-null once a load has been requested, so repeated calls while loading do not issue a
    /// second request.
    /// </summary>
    private IAsyncResult<Bundle> result;

    protected void TryLoadUIRes()
    {
        if (result == null)
        {
            result = BundleResources.GetResources().LoadAssetBundle(SteinResType.UI + "/" + ModuleName);

            //2次注册时直接使用回调函数导致立刻调用有错
            result.OnCallback(r=>{
                // A bundle already held is disposed before the new one replaces it.
                _resData?.Dispose();
                _resData = r.Result;
                // Listeners receive the module id and can then replay queued commands via
                // `TryProcessCached`.
                this.moduleLoadCompleteEvt?.Invoke(this.ModuleID);
            });
        }
    }

    /// <summary>
    /// 在操作UI时候调用，效率更高
    /// </summary>
    public void TryProcessCached()
    {
        // Cached commands are replayed only when the bundle is present; otherwise they stay
        // queued.
        if (_resData != null)
        {
            ProcessCachedCommands();
        }
    }

    /// <summary>
    /// Raised from the foreground handler after listeners, with this module and the UI.
    /// </summary>
    public event UIOpenDele OnUIDidUIOpened;

    /// <summary>
    /// Raised from the background handler with module id and UI index.
    /// </summary>
    public event UICloseDele OnUIDidUIClosed;

    /// <summary>
    /// 模块资源加载完成时回调
    /// </summary>
    public event SteinIntDele moduleLoadCompleteEvt;

    /// <summary>
    /// IUIModuleProto methods
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public GameObject LoadGameObject(string name)
    {
        // Precondition: the bundle must be loaded; `_resData` is dereferenced without a null
        // check.
        return _resData.LoadAsset<GameObject>(name);
    }

    /// <summary>
    /// IUIModuleProto methods
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public UnityEngine.Object LoadObject(string name)
    {
        return _resData.LoadAsset<UnityEngine.Object>(name);
    }

    public virtual void RegistUI(UIRegisttryData regist)
    {
        // Keyed by `regist.uiIndex`; a duplicate index throws `ArgumentException`.
        UIRegist.Add(regist.uiIndex, regist);
    }

    protected UIRegisttryData GetUIRegistttry(int index)
    {
        UIRegisttryData data;
        // An unregistered index logs an error and yields null, which callers must handle.
        if (!UIRegist.TryGetValue(index, out data))
        {
            Debug.LogError(string.Format("TryGet UnRegisted UI[" + index + "][" + this.ModuleID + "]"));
        }

        return data;
    }

    protected bool IsUILua(int index)
    {
        UIRegisttryData data = GetUIRegistttry(index);

        if (data != null)
        {
            return data.isLua;
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// 取得UI，如果模块中没有则创建UI
    /// </summary>
    protected ASteinUIBase GetUI(int index)
    {
        // Looks the index up in the cache first and creates the UI only on a miss. Lua entries
        // always use `SteinLuaGUI` as the component type. A new UI is cached only if creation
        // returned non-null.
        UIRegisttryData regisstryData = this.GetUIRegistttry(index);
        ASteinUIBase ui = null;
        // A null cache means the module is not started; a null return makes `OpenUI` try to
        // unload.
        if (mUICache == null)
        {
            return null;
        }
        try
        {
            ui = mUICache.PeekCache(index);
        }
        catch (Exception)
        {
            Debug.LogError("get ui erro module id " + ModuleID + " index " + index);
        }
        if (ui == null)
        {
            try
            {
                // If the index is unregistered, `regisstryData` is null and this line throws; the
                // catch logs it and returns null.
                if (regisstryData.isLua)
                {
                    ui = this.CreateUI(index, regisstryData.uiName, typeof(SteinLuaGUI));
                }
                else
                {
                    ui = this.CreateUI(index, regisstryData.uiName, regisstryData.uiType);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                return null;
            }

            if (ui != null)
                this.mUICache.Cache(index, ui);
        }

        return ui;
    }

    /// <summary>
    /// 创建一个UI
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    protected ASteinUIBase CreateUI(int uiIndex, string uiname, System.Type type)
    {
        // Instantiates the prefab, attaches or reuses the component of `type`, then subscribes the
        // module's foreground and background handlers before `OnCreate`.
        GameObject go = this.InstantiateUI(uiname);
        if (go == null)
        {
            Debug.LogError("CreateUI InstantiateUI[" + uiname + "] Failed");
            return null;
        }

        try
        {
            ASteinUIBase ui = SteinGeneralUtils.EnsureComponent(go, type) as ASteinUIBase;
            ui.OnUIDidEnterForground += new UIEventDele(HandleOnUIDidEnterForground);
            ui.OnUIDidEnterBackground += new UIEventDele(HandleOnUIDidEnterBackground);
            ui.OnCreate(uiIndex, this);
            return ui;
        }
        catch (Exception e)
        {
            // On any failure, including a component that is not an `ASteinUIBase`, the new
            // GameObject is destroyed and null is returned.
            GameObject.Destroy(go);
            Debug.LogError(e.ToString());
            return null;
        }
    }

    /// <summary>
    /// 根据UIindex创建UIASteinUIBase对象
    /// </summary>
    /// <returns>The UI.</returns>
    /// <param name="index">Index.</param>
    protected GameObject InstantiateUI(string uiname)
    {

        if (_resData == null)
        {
            Debug.LogError("UI Res Data Error");
            return null;
        }
        // The prefab is loaded by the registered UI name and cloned; a missing asset logs and
        // returns null.
        GameObject res = _resData.LoadAsset<GameObject>(uiname);
        if (res != null)
        {
            return GameObject.Instantiate(res);
        }

        Debug.LogError("_resData.Load([" + uiname + "]) Failed");

        return null;
    }

    public int GetOpenListCout()
    {
        if (mOpennedUIList == null)
        {
            return 0;
        }

        return mOpennedUIList.Count;
    }

    public ASteinUIBase GetOpennedUi(int index)
    {
        try
        {
            if (!UIRegist.ContainsKey(index))
                return null;

            if (mOpennedUIList == null)
            {
                return null;
            }

            // Matches by name containment because instantiated clones carry a suffix. For example,
            // registered name `Bag` matches `Bag(Clone)`. It returns the first open UI whose name
            // contains it.
            return mOpennedUIList.Find(x => x.name.Contains(UIRegist[index].uiName));
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return null;
        }
    }

    /// <summary>
    /// 打开一个UI
    /// </summary>
    /// <param name="uiIndex"></param>
    /// <param name="param">Parameter.</param>
    public ASteinUIBase OpenUI(int uiIndex, object param = null)
    {
        // The manager's open event fires before any check, even if the module is unloaded or the
        // bundle not yet loaded.
        if (SteinModuleManager.GetInstance().OpenUIEvent != null)
        {
            SteinModuleManager.GetInstance().OpenUIEvent(this.ModuleID, uiIndex);
        }
        if (mOpennedUIList == null)
        {
            // 模块已被卸载
            return null;
        }

        ASteinUIBase theUI = null;
        if (this._resData != null)
        {
            try
            {
                //取得UI，如果获取依赖的模块失败，直接退出该模块
                theUI = GetUI(uiIndex);
                if (theUI == null)
                {
                    Debug.LogError("TryGetUI[" + uiIndex + "] Failed");
                    TryUnloadUIAfterClose();
                    return null;
                }

                //UI状态切换
                if (this.mOpennedUIList.Contains(theUI))
                {
                    try
                    {
                        theUI.OnContentUpdate(param);
                    }
                    catch (Exception e)
                    {
                        this.CloseUI(theUI.UIIndex, null);
                        Debug.LogError(e.ToString());
                    }
                }
                else
                {
                    // Added to the open list before `OnStart`, so `OnStart` can close the UI
                    // itself; the `Contains` check below then skips `ShowUI`.
                    this.AddToOpenned(theUI);
                    theUI.OnStart(param);
                    if (this.mOpennedUIList.Contains(theUI) && SteinGUIManager.GetInstance().ShowUI(theUI))
                    {

                    }
                }
            }
            catch (Exception e1)
            {
                Debug.LogError("ui start fail module " + this.ModuleID + " id " + uiIndex + "exception " + e1.ToString());
                var lastui = theUI;
                if (theUI != null)
                {
                    theUI.gameObject.SetActive(false);//开启失败将UI隐藏
                }
                theUI = null;
                // If the failed UI was already in the open list, it is popped from cache and list
                // and destroyed, so the next open builds a fresh instance; otherwise an ordinary
                // close is requested.
                if (this.mOpennedUIList.Contains(lastui))
                {
                    this.mUICache.PopCache(uiIndex);
                    this.mOpennedUIList.Remove(lastui);
                    lastui.gameObject.SetActive(false);
                    lastui.transform.parent = null;
                    GameObject.Destroy(lastui.gameObject);
                    this.TryUnloadUIAfterClose();
                }
                else
                {
                    this.CloseUI(uiIndex, null);
                }
            }

        }
        else
        {
            // No bundle yet: queue an Open command, which also starts the load; this call returns
            // null.
            this.ExecuteCommand(UIControlCommand.Create(UIControlCommand.UICommand.Open, this.ModuleID, uiIndex,
                param));
        }

        return theUI;
    }

    /// <summary>
    /// 关闭一个UI
    /// </summary>
    /// <param name="uiIndex"></param>
    /// <param name="param">Parameter.</param>
    public void CloseUI(int uiIndex, object param = null)
    {
        if (this._resData != null)
        {
            ASteinUIBase ui = this.GetOpennedUi(uiIndex);
            this.CloseUI(ui, param);
        }
        else
        {
            // Close before loading is queued the same way as open.
            this.ExecuteCommand(UIControlCommand.Create(UIControlCommand.UICommand.Close, this.ModuleID, uiIndex,
                param));
        }
    }

    /// <summary>
    /// 关闭界面的时候都会调用
    /// </summary>
    /// <param name="toClose"></param>
    /// <param name="param">Parameter.</param>
    public void CloseUI(ASteinUIBase toClose, object param = null)
    {
        // No-op for a null UI or an unloaded bundle.
        if (toClose == null || this._resData == null)
        {
            return;
        }
       
        if (SteinModuleManager.GetInstance().CloseUIEvent != null){
            SteinModuleManager.GetInstance().CloseUIEvent(toClose.Module.ModuleID, toClose.UIIndex);
        }

        // Swaps the background handler so the background event that follows `HideUI` goes to
        // `HandleOnUIClosed`, which calls `OnStop` before the usual bookkeeping.
        toClose.OnUIDidEnterBackground -= this.HandleOnUIDidEnterBackground;
        toClose.OnUIDidEnterBackground += this.HandleOnUIClosed;
        SteinGUIManager.GetInstance().HideUI(toClose);
        //如果关闭时候UI池中为空，卸载模块
        TryUnloadUIAfterClose();
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="uiIndex"></param>
    public void ShowUI(int uiIndex)
    {
        // Passes whatever `GetOpennedUi` returns, null included, straight to the GUI manager.
        SteinGUIManager.GetInstance().ShowUI(GetOpennedUi(uiIndex));
    }
    /// <summary>
    /// 隐藏界面
    /// </summary>
    /// <param name="uiIndex"></param>
    public void HideUI(int uiIndex)
    {
        SteinGUIManager.GetInstance().HideUI(GetOpennedUi(uiIndex));
    }
    public void ApplyLang()
    {
        // Relocalizes every cached UI, open or not.
        if (this.mUICache != null && this.mUICache.Count > 0)
        {
            foreach (var ui in this.mUICache.GetAllCache())
            {
                if (ui != null)
                {
                    ui.ApplyLang();
                }
            }
        }
    }
    public void HideUI(int uiIndex, bool active)
    {
        ASteinUIBase ui = GetOpennedUi(uiIndex);
        if (ui != null)
        {
            // Toggles the GameObject directly, bypassing the GUI manager; `active` true shows it.
            ui.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// 根据UI的状态来开或者关闭UI
    /// </summary>
    /// <param name="uiIndex"></param>
    /// <param name="param">Parameter.</param>
    public void SwitchUI(int uiIndex, object param = null)
    {
        ASteinUIBase ui = this.GetOpennedUi(uiIndex);
        if (ui == null)
        {
            this.OpenUI(uiIndex, param);
        }
        else
        {
            this.CloseUI(uiIndex, param);
        }
    }

    private void HandleOnUIDidEnterForground(ASteinUIBase ui)
    {
        try
        {
            // Listeners are notified from a snapshot. One throwing listener stops the rest of the
            // loop, but `OnUIDidUIOpened` is still raised.
            if (this.mUIEventListeners.Count > 0)
            {
                eventList.Clear();
                eventList.AddRange(this.mUIEventListeners);
                foreach (IUIEventListener eventListener in eventList)
                {
                    eventListener.OnUIEnterForground(this.ModuleID, ui.UIIndex);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }


        if (OnUIDidUIOpened != null)
        {
            OnUIDidUIOpened(this, ui);
        }
    }

    private void HandleOnUIDidEnterBackground(ASteinUIBase ui)
    {
        // The index is read before removal; unlike the foreground path, listeners are looped
        // without a snapshot.
        var uiIndex = ui.UIIndex;
        RemoveFromOpenned(ui);
        foreach (IUIEventListener eventListener in mUIEventListeners)
        {
            eventListener.OnUIEnterbackground(this.ModuleID, ui.UIIndex);
        }



        if (OnUIDidUIClosed != null)
        {
            OnUIDidUIClosed(this.ModuleID, uiIndex);
        }
    }
    //CloseAnim放在这个事件里面派发
    private void HandleOnUIClosed(ASteinUIBase ui)
    {
        // Removing both handlers and re-adding the normal one leaves exactly one normal
        // subscription, ready for the UI's next close.
        ui.OnUIDidEnterBackground -= this.HandleOnUIClosed;
        ui.OnUIDidEnterBackground -= this.HandleOnUIDidEnterBackground;
        ui.OnUIDidEnterBackground += this.HandleOnUIDidEnterBackground;
        //后面try里面可能有delegate引发异常导致unregist
        ui.OnStop(null);
        HandleOnUIDidEnterBackground(ui);
    }

    /// <summary>
    /// 添加到已打开的界面集合
    /// </summary>
    /// <param name="ui"></param>
    private void AddToOpenned(ASteinUIBase ui)
    {
        mOpennedUIList.Add(ui);
    }

    /// <summary>
    /// 从已打开的界面集合中移除
    /// </summary>
    /// <param name="ui"></param>
    private void RemoveFromOpenned(ASteinUIBase ui)
    {
        if (ui != null && mOpennedUIList != null && mOpennedUIList.Contains(ui))
        {
            mOpennedUIList.Remove(ui);
        }
    }

    /// <summary>
    /// 如果关闭后都没有UI在打开，则卸载模块
    /// </summary>
    private void TryUnloadUIAfterClose()
    {
        // Unloads only when unloading is enabled, the subclass allows it, the module is started
        // and nothing is open. For example, closing the last of two open UIs gives count 0 and
        // unloads.
        if (this._canUnload && this.UnLoadWhenCloseAll && this.mOpennedUIList != null && this.mOpennedUIList.Count <= 0)
        {
            SteinModuleManager.GetInstance().UnloadModule(ModuleID);
        }
    }

    /// <summary>
    /// Duplicates are allowed; `Remove` drops only the first matching entry.
    /// </summary>
    public void AddUIEventListener(IUIEventListener listener)
    {
        mUIEventListeners.Add(listener);
    }

    public void RemoveUIEventListener(IUIEventListener listener)
    {
        mUIEventListeners.Remove(listener);
    }

    public void ClearUIEventListener()
    {
        mUIEventListeners.Clear();
    }

    /// <summary>
    /// Processes the custom command.
    /// </summary>
    /// <param name="operation"></param>
    /// <param name="param">Parameter.</param>
    public abstract void ProcessCustomCommand(int operation, object param = null);
    /// <summary>
    /// Called by `Startup`; implementations call `RegistUI` once per UI index.
    /// </summary>
    protected abstract void RegistUIs();
}
