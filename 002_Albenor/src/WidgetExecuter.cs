/*
 * Two strategies for running a widget's handler on its owner. LuaExecuter forwards to the owner's
 * Lua call using the name from its last SetupMethod. NormalExecuter finds a public method on the
 * owner's type by reflection and caches its MethodInfo by name. Both expect Init, then
 * SetupMethod, then Execute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Lua行为执行器
/// </summary>
public class LuaExecuter : WidgetExecuterBase
{
    private SteinLuaGUI _owner;

    public override void Init(WidgetsOwner owner)
    {
        // Becomes null when the owner is not a SteinLuaGUI; an error is logged.
        _owner = owner as SteinLuaGUI;
        if (_owner == null)
        {
            Debug.LogError("owner is Not a SteinLuaGUI");
        }
    }

    private string mMethodName;

    public override void SetupMethod(string methodName)
    {

        mMethodName = methodName;
    }

    public override void Execute(string method, params object[] param)
    {

        // The method argument is ignored and the stored name is used instead. Before SetupMethod
        // nothing runs.
        if (mMethodName != null)
        {
            Debug.Log("Execute [" + mMethodName + "]");
            _owner.CallLuaFunctionInternal(mMethodName, param);
        }
    }
}

/// <summary>
/// C#行为执行器
/// </summary>
public class NormalExecuter : WidgetExecuterBase
{

    private WidgetsOwner _widgetsOwner;

    Dictionary<string, MethodInfo> methodDic = new Dictionary<string, MethodInfo>();

    public override void Init(WidgetsOwner owner)
    {
        _widgetsOwner = owner;
    }

    public override void SetupMethod(string methodName)
    {
        if (string.IsNullOrEmpty(methodName))
        {
            Debug.LogWarning("[" + _widgetsOwner.gameObject.name + "]Have invalid method name");
        }

        // Only public methods are found, looked up by name alone.
        MethodInfo methodInfo = _widgetsOwner.GetType().GetMethod(methodName);
        if (methodInfo == null)
        {
            Debug.LogError("UI have no [" + methodName + "] method in " + _widgetsOwner.name);
        }
        else
        {
            // Registering the same name twice throws from Dictionary.Add.
            methodDic.Add(methodName, methodInfo);
        }
    }

    public override void Execute(string method, params object[] param)
    {
        try
        {
            // Unregistered names are ignored without a message. Invocation failures, including a
            // wrong argument count, are logged.
            if (methodDic.ContainsKey(method))
            {
                methodDic[method].Invoke(_widgetsOwner, param); 
            }
        }
        catch(Exception e)
        {
            Debug.LogError("Execute [" + method + "] Failed" + e.ToString());
        }
    }
}

/// <summary>
/// 控件行为执行器，抽象基类
/// </summary>
public abstract class WidgetExecuterBase
{

    public abstract void Init(WidgetsOwner owner);
    public abstract void Execute(string method, params object[] param);

    public abstract void SetupMethod(string methodName);
}
