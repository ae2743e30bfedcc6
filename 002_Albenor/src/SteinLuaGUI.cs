/*
 * Lua-backed UI whose lifecycle hooks and layer and displayer queries are forwarded to Lua
 * functions by name. The typed helpers take element 0 of `CallLuaFunctionInternal`'s result and
 * cast it; as written, that method returns null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class SteinLuaGUI : ASteinUIBase
{
    public override void OnStart(object param = null)
    {
        // A null parameter is not passed on, so the Lua `OnStart` receives no argument.
        if (param == null)
        {
            this.CallLuaFunction("OnStart");
        }
        else
        {
            this.CallLuaFunction("OnStart", param);
        }
    }
    public override void OnOpenBegin()
    {
        this.CallLuaFunction("OnOpenBegin");
    }


    public override void OnStop(object param = null)
    {
        this.CallLuaFunction("OnStop");
    }

    protected override void ManualAssembleUI()
    {
        // Removes the Unity clone suffix to get the asset name; a name without `(Clone)` makes
        // `IndexOf` return -1 and `Remove` throw.
        var uiName = this.name.Remove(this.name.IndexOf("(Clone)"), "(Clone)".Length);
        var objScript = LoadObject (uiName + "Script");
        var objBytes = objScript as TextAsset;
        // Hands the owning module to the Lua side.
        this.CallLuaFunction("setModule", this._module);
    }

    public override string DefaultLayer
    {
        get { return this.CallLuaFun_string("GetLayer"); }
    }

    public override string Displayer
    {
        get { return this.CallLuaFun_string("GetDisplayer"); }
    }

    public void CallLuaFunction(string methodName, params object[] param)
    {
        CallLuaFunctionInternal(methodName, param);
    }

    public object[] CallLuaFunctionInternal(string methodName, params object[] param)
    {
        return null;
    }

    protected int CallLuaFunc_int(string funcName, params object[] param)
    {
        return (int)CallLuaFunctionInternal(funcName, param)[0];
    }
    protected float CallLuaFunc_float(string funcName, params object[] param)
    {
        // Obtained through the double helper, then narrowed.
        return (float)CallLuaFunc_double(funcName, param);
    }

    protected double CallLuaFunc_double(string funcName, params object[] param)
    {
        return (double)CallLuaFunctionInternal(funcName, param)[0];
    }

    protected string CallLuaFun_string(string funcName, params object[] param)
    {
        return (string)CallLuaFunctionInternal(funcName, param)[0];
    }

}
