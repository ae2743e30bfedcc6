/*
 * Keeps static registries of module ids and creates module instances on request, announcing each
 * new instance through ModuleReadyEvent instead of returning it. A module must be registered
 * before LoadModule is called, which logs an error for unknown ids. Lua modules are built from
 * their entry in mLuaModuleAssetMap, and other modules are built by reflection from the registered
 * type.
 */
using System;
using System.Collections.Generic;
using Albenor;
using UnityEngine;

public class SteinModuleFactory
{
    private static Dictionary<int, ModuleRegistry> _moduleTypeMap = new Dictionary<int, ModuleRegistry>(new IntEqualityComparer());

    private static Dictionary<int, SteinLuaModule> mLoadingLuaModule = new Dictionary<int, SteinLuaModule>(new IntEqualityComparer());

    /// <summary>
    /// Maps a module id to the Lua asset string passed to SetLua; a Lua module with no entry here
    /// only logs an error when loaded.
    /// </summary>
    private static Dictionary<int, string> mLuaModuleAssetMap = new Dictionary<int, string>(new IntEqualityComparer());

    private static SteinModuleFactory _instance;

    private SteinModuleFactory() { }

    /// <summary>
    /// Lazily creates the single instance, but the maps are static, so registrations live on the
    /// class itself.
    /// </summary>
    public static SteinModuleFactory GetInstance()
    {
        if (_instance == null) { _instance = new SteinModuleFactory(); }
        return _instance;
    }

    public event SteinModuleReadyDele ModuleReadyEvent;

    protected void InvokeModuleReadyEvent(ASteinModuleBase newModule)
    {
        // With no subscriber the call is skipped, and a module created in LoadModule is then not
        // kept anywhere.
        if (ModuleReadyEvent != null)
        {
            ModuleReadyEvent(newModule);
        }
    }

    /// <summary>
    /// 请求一个新模块，如果是Lua模块则用对应的Lua资源创建，
    /// 否则创建内建模块实例
    /// </summary>
    /// <param name="moduleId"></param>
    /// <returns></returns>
    public void LoadModule(int moduleId)
    {
        if (!_moduleTypeMap.ContainsKey(moduleId))
        {
            UnityEngine.Debug.LogError("Trying to Load an Unregisted Module moduleId[" + moduleId + "]");
            return;
        }

        if (_moduleTypeMap[moduleId].IsLua)
        {
            if (mLuaModuleAssetMap.ContainsKey(moduleId))
            {
				SteinLuaModule newLuaMole = new SteinLuaModule();
				newLuaMole.SetLua(mLuaModuleAssetMap[moduleId]);
				InvokeModuleReadyEvent(newLuaMole);
            }
            else
            {
                SLog.Error(this, "Init Lua module [" + moduleId + "] Failed: no lua asset!");
            }
        }
        else
        {
            // Activator needs a parameterless constructor on the registered type, and the result
            // is cast to ASteinModuleBase before it is announced.
            ASteinModuleBase newModule = Activator.CreateInstance(_moduleTypeMap[moduleId].ModuleType) as ASteinModuleBase;

            InvokeModuleReadyEvent(newModule);
        }
    }

    /// <summary>
    /// Regist a new module to memory.
    /// 客户端的新模块都需要在这里进行注册，
    /// 否则无法进行下一步的加载操作
    /// 使用的时候一般在游戏启动时完成
    /// </summary>
    /// <param name="regist"></param>
    public void RegistModule(ModuleRegistry regist)
    {
        // The first registration for an id wins, and a later registry with the same id is ignored
        // without a message.
        if (!_moduleTypeMap.ContainsKey(regist.ModuleID))
        {
            _moduleTypeMap.Add(regist.ModuleID, regist);
        }
    }

    /// <summary>
    /// 判断某一模块是否已搜集
    /// </summary>
    /// <param name="moduleID"></param>
    /// <returns></returns>
    public bool HasModule(int moduleID)
    {
        return _moduleTypeMap.ContainsKey(moduleID);
    }

    public void LoadModuleScriptRes()
    {
    }
}
