/*
 * Routes calls from game code to loaded modules; for a module that is not loaded, it queues the
 * request as a command in ModuleCommandCache and asks the factory to load the module. Startup must
 * run first: it subscribes to the factory's ready event, creates the cache, registers the built-in
 * dialog module and joins the divided updater. When the factory reports a module, the module is
 * stored by id, started, hooked to its load and UI events, and then any queued commands are
 * replayed against it. Modules that report load completion are queued for TryProcessCached on the
 * next FrameUpdate.
 */
using System.Collections.Generic;
using Albenor;
using UnityEngine;

public class SteinModuleManager : IHFUpdateListener, IUpdateListener
{
    private static SteinModuleManager _instance;

    /// <summary>
    /// Null until Startup runs, and every queueing path uses it without a check.
    /// </summary>
    private ModuleCommandCache _callCachae;

    private Dictionary<int, ASteinModuleBase> mModuleDic = new Dictionary<int, ASteinModuleBase>(new IntEqualityComparer());

    /// <summary>
    /// Holds ids from module load-complete events and is drained once per frame in FrameUpdate;
    /// duplicates are not filtered, so an id reported twice is processed twice.
    /// </summary>
    private List<int> mNeedProcessCachModules = new List<int>();

    private SteinModuleManager() { }

    public static SteinModuleManager GetInstance()
    {
        if (_instance == null)
        { _instance = new SteinModuleManager(); }
        return _instance;
    }

    public SteinTypeValueDele OpenUIEvent;
    public SteinTypeValueDele CloseUIEvent;

    public void Startup(object param = null)
    {
        // The handler is subscribed before anything can reach the factory, because the factory
        // raises the ready event inside LoadModule itself.
        SteinModuleFactory.GetInstance().ModuleReadyEvent += SteinModuleManager_ModuleReadyEvent;
        _callCachae = new ModuleCommandCache();

        //先注册基础模块
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(SteinModuleCommon.BUILDIN_MODULE_DIALOG, typeof(SteinDialogModule)));
        SDevidedUpdater.AddUpdateListener(this);

    }

    public void Terminate(object param = null)
    {
        // Terminates every loaded module and empties the dictionary, but commands still in the
        // cache and registrations in the factory are left as they are.
        SteinModuleFactory.GetInstance().ModuleReadyEvent -= SteinModuleManager_ModuleReadyEvent;
        foreach (ASteinModuleBase m in mModuleDic.Values)
        {
            m.Terminate();
        }
        mModuleDic.Clear();
        SDevidedUpdater.RemoveUpdateListener(this);

    }

    public void ClearAllCachModule()
    {
        // Candidates are gathered first because UnloadModule removes entries from mModuleDic,
        // which must not change while its Values are enumerated.
        List<ASteinModuleBase> tmpList = new List<ASteinModuleBase>();
        foreach (ASteinModuleBase aSteinModuleBase in mModuleDic.Values)
        {
            // Only modules whose open-list count is zero and that set UnLoadWhenCloseAll are
            // unloaded.
            if (aSteinModuleBase != null && aSteinModuleBase.GetOpenListCout() == 0 && aSteinModuleBase.UnLoadWhenCloseAll)
            {
                tmpList.Add(aSteinModuleBase);
            }
        }

        foreach (ASteinModuleBase aSteinModuleBase in tmpList)
        {
            UnloadModule(aSteinModuleBase.ModuleID);
        }

        tmpList.Clear();
    }

    #region IHFUPdateListener
    /// <summary>
    /// 每一帧尝试进行缓存的UI执行
    /// </summary>
    /// <param name="deltaTime"></param>
    public void FrameUpdate(float deltaTime)
    {
        // Runs TryProcessCached for each queued id whose module is still loaded, skips ids
        // unloaded in the meantime, and then clears the list.
        if (mNeedProcessCachModules.Count > 0)
        {
            for (int i = 0; i < mNeedProcessCachModules.Count; i++)
            {
                int needProcessCachModule = mNeedProcessCachModules[i];
                ASteinModuleBase module = GetModule(needProcessCachModule);
                if (module != null)
                {
                    module.TryProcessCached();
                }
            }

            mNeedProcessCachModules.Clear();
        }
    }
    #endregion

    /// <summary>
    /// 对所有模块输出操作的公开方法
    /// 就是一个组装模块指令并发送的过程
    /// 通过该方法，模块可以引发其他模块的行为
    /// </summary>
    public ASteinUIBase OpenUI(int moduleId, int uiId, object param = null)
    {
        // Returns the UI only when the module is already loaded. Otherwise the open is queued, a
        // load is requested, and null is returned even if the synchronous load replays the command
        // and opens the UI.
        ASteinModuleBase targetModule = GetModule(moduleId);
        if (targetModule != null)
        { return targetModule.OpenUI(uiId, param); }
        else
        {
            UIControlCommand cmd = UIControlCommand.Create(UIControlCommand.UICommand.Open, moduleId, uiId, param);
            _callCachae.CacheCommand(cmd);
            // Caching must come before LoadModule: the factory raises the ready event inside that
            // call and the handler replays the cache, so a command added afterwards would wait
            // until this id is loaded again.
            LoadModule(moduleId);
            
        }
        return null;
    }

    public void CloseUI(int moduleId, int uiId = 0, object param = null)
    {
        // Unlike opening, closing is not queued and does not trigger a load, so for a module that
        // is not loaded the call does nothing.
        ASteinModuleBase targetModule = GetModule(moduleId);
        if (targetModule != null)
        {
            targetModule.CloseUI(uiId, param);
        }
    }

    #region Show or Hide UI
    public void HideOrShowUI(int moduleId, int uiId, bool show)
    {
        ASteinModuleBase module = GetModule(moduleId);

        if (module == null)
        { return; }

        ASteinUIBase targetUI = module.GetOpennedUi(uiId);

        if (targetUI == null)
        { return; }

        // Showing also calls CheckBackBgUI, while hiding only deactivates the GameObject.
        if (show)
        {
            targetUI.gameObject.SetActive(true);
            targetUI.CheckBackBgUI();
        }
        else
        {
            targetUI.gameObject.SetActive(false);
        }


    }

    #endregion

    public void SwitchUI(int moduleId, int uiId, object param = null)
    {
        ASteinModuleBase targetModule = GetModule(moduleId);
        if (targetModule != null)
        {
            targetModule.SwitchUI(uiId, param);
        }
        else
        {
            // Same queue-then-load order as OpenUI, so the switch runs during the load when the
            // factory reports the module right away.
            UIControlCommand cmd = UIControlCommand.Create(UIControlCommand.UICommand.Switch, moduleId, uiId, param);
            _callCachae.CacheCommand(cmd);
            LoadModule(moduleId);
        }
    }

    public void CallModule(int moduleId, int operation, object param = null)
    {
        ASteinModuleBase targetModule = GetModule(moduleId);
        if (targetModule != null)
        {
            // Even for a loaded module a pooled command is built and passed to the module's
            // ExecuteCommand instead of calling an operation directly.
            CustomModuleCommand ccmd = CustomModuleCommand.Create(moduleId, operation, param);
            targetModule.ExecuteCommand(ccmd);
        }
        else
        {
            CustomModuleCommand ccmd = CustomModuleCommand.Create(moduleId, operation, param);
            _callCachae.CacheCommand(ccmd);
            LoadModule(moduleId);
        }
    }

    public void CallModule(AModuleCommandBase command)
    {
        // Takes a prebuilt command: for a loaded module it sets targetModule and runs the command
        // itself, and otherwise it queues the command. A negative targetModuleID is dropped by the
        // cache, yet a load is still requested.
        ASteinModuleBase targetModule = GetModule(command.targetModuleID);
        if (targetModule != null)
        {
            command.targetModule = targetModule;
            command.ExecuteCommand();
        }
        else
        {
            _callCachae.CacheCommand(command);
            LoadModule(command.targetModuleID);
        }
    }

    public void AddUIEventListener(int moduleId, IUIEventListener listener)
    {
        ASteinModuleBase targetModule = GetModule(moduleId);
        if (targetModule != null)
        {
            targetModule.AddUIEventListener(listener);
        }
        else
        {
            // The add flag records whether the queued command should add or remove the listener
            // when it is replayed.
            _callCachae.CacheCommand(UIEventListenerCommand.Create(moduleId, listener, true));
            LoadModule(moduleId);
        }
    }

    public void RemoveUIEventListener(int moduleId, IUIEventListener listener)
    {
        ASteinModuleBase targetModule = GetModule(moduleId);
        if (targetModule != null)
        {
            targetModule.RemoveUIEventListener(listener);
        }
        else
        {
            _callCachae.CacheCommand(UIEventListenerCommand.Create(moduleId, listener, false));
            LoadModule(moduleId);
        }
    }

    /// <summary>
    /// Returns null for any id not loaded, and every routing method uses that null to choose
    /// between a direct call and queueing.
    /// </summary>
    public ASteinModuleBase GetModule(int moduleId)
    {
        if (mModuleDic.ContainsKey(moduleId))
        {
            return mModuleDic[moduleId];
        }
        else
        {
            return null;
        }
    }

    public void LoadModule(int moduleId)
    {
        SteinModuleFactory.GetInstance().LoadModule(moduleId);
    }

    /// <summary>
    /// 判断当前模块的特定界面是否打开
    /// </summary>
    /// <param name="moduleId"></param>
    /// <param name="uiIndex"></param>
    /// <returns></returns>
    public bool IsOpen(int moduleId, int uiIndex = 0)
    {
        // False both when the module is not loaded and when the UI at that index is not open.
        ASteinModuleBase pModule = GetModule(moduleId);
        if (pModule != null)
        {
            ASteinUIBase pUI = pModule.GetOpennedUi(uiIndex);
            if (pUI != null)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 获取当前模块已打开的界面
    /// </summary>
    /// <param name="moduleId"></param>
    /// <param name="uiIndex"></param>
    /// <returns></returns>
    public ASteinUIBase GetOpennedUi(int moduleId, int uiIndex)
    {
        ASteinModuleBase pModule = GetModule(moduleId);
        if (pModule != null)
        {
            ASteinUIBase pUI = pModule.GetOpennedUi(uiIndex);
            if (pUI != null)
                return pUI;
        }

        return null;
    }

    /// <summary>
    /// 卸载一个模块。
    /// </summary>
    /// <param name="moduleId"></param>
    public void UnloadModule(int moduleId)
    {
        // Unknown or already unloaded ids are ignored; the module is terminated before its entry
        // is removed.
        ASteinModuleBase module = GetModule(moduleId);
        if (module != null)
        {
            module.Terminate();
            mModuleDic.Remove(module.ModuleID);
            module = null;
        }
    }

    #region Private
    void SteinModuleManager_ModuleReadyEvent(ASteinModuleBase newModule)
    {
        // A second ready event for an id already present is logged and dropped, so the earlier
        // instance stays and queued commands are not replayed for the new one.
        if (mModuleDic.ContainsKey(newModule.ModuleID))
        {
            Debug.LogWarning("Try Add a duplicated Module[" + newModule.ToString() + "]");
            return;
        }
        mModuleDic.Add(newModule.ModuleID, newModule);
        // Startup runs before the event hookups and before cached commands are replayed, so
        // replayed commands reach a started module.
        newModule.Startup();

        newModule.moduleLoadCompleteEvt += ModuleLoadCompleteEvt;
        newModule.OnUIDidUIOpened += ModuleUIOpenComplete;
        newModule.OnUIDidUIClosed += ModuleUICloseComplete;

        ExecuteCachedCalls(newModule.ModuleID);
    }

    void ExecuteCachedCalls(int moduleId)
    {
        IEnumerable<AModuleCommandBase> cachedCommands = _callCachae.RetrievesCommands(moduleId);
        if (cachedCommands == null) { return; }

        foreach (AModuleCommandBase cmd in cachedCommands)
        {
            // The target is resolved here because queued commands were created before their module
            // existed.
            cmd.targetModule = GetModule(cmd.targetModuleID);
            cmd.ExecuteCommand();
        }
    }
    #endregion


    public event SteinIntDele moduleLoadCompleteEvt;
    private void ModuleLoadCompleteEvt(int curValue)
    {
        // Queues the id for TryProcessCached on the next FrameUpdate and then forwards the event
        // to outside subscribers.
        mNeedProcessCachModules.Add(curValue);
        if (moduleLoadCompleteEvt != null)
        {
            moduleLoadCompleteEvt(curValue);
        }
    }

    /// <summary>
    /// 界面打开事件
    /// </summary>
    public event UIOpenDele moduleUIOpenInvoke;
    private void ModuleUIOpenComplete(ASteinModuleBase pModel, ASteinUIBase pUIBase)
    {
        // Both UI handlers only forward module events to the manager's public events, if any are
        // subscribed.
        if (moduleUIOpenInvoke != null)
        {
            moduleUIOpenInvoke(pModel, pUIBase);
        }
    }

    /// <summary>
    /// 界面关闭事件
    /// </summary>
    public event UICloseDele moduleUICloseInvoke;
    private void ModuleUICloseComplete(int nModuleID, int uiIndex)
    {
        if (moduleUICloseInvoke != null)
        {
            moduleUICloseInvoke(nModuleID, uiIndex);
        }
    }
}
