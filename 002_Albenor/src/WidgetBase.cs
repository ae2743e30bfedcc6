/*
 * Base for the in-memory wrapper of one UI control, holding its data record, owner and executer.
 * Init stores all three, initializes the executer with the owner and calls the subclass's
 * SetupExecuter only when the data and its GameObject both exist. widgetGo, Type and both
 * GetComponent methods read through the data record, so they need Init with non-null data.
 */
using System;
using UnityEngine;

/// <summary>
/// Widget基类
/// 每种SteinUI控件在内存中都有对应一个Widget
/// 保存对应控件的数据和GameObject(*这是构件内存UI的重点)
/// </summary>
public abstract class WidgetBase
{
    protected DynamicUIControlData _data;

    /// <summary>
    /// 持有该控件的对象
    /// 我们通过对象察觉到是Lua对象还是普通CSharp对象
    /// </summary>
    protected WidgetsOwner _owner;

    /// <summary>
    /// 行为执行器
    /// 是什么对象持有该控件，就用什么执行器
    /// </summary>
    protected WidgetExecuterBase _executer;

    /// <summary>
    /// 获取控件实例
    /// </summary>
    public GameObject widgetGo
    {
        get { return _data.widget; }
    }

    public WidgetsOwner owner
    {
        get { return _owner; }
    }
    public DynamicUIControlData data
    {
        get { return _data; }
    }
    /// <summary>
    /// 初始化Widget
    /// </summary>
    /// <param name="data"></param>
    public void Init(DynamicUIControlData data, WidgetExecuterBase executer, WidgetsOwner owner)
    {
        _data = data;
        _owner = owner;
        _executer = executer;
        // The executer is bound to the owner before SetupExecuter, which can then register methods
        // on it.
        _executer.Init(_owner);

        if (_data != null && data.widget != null)
        {
            SetupExecuter();
        }
    }

    /// <summary>
    /// 配置执行对象
    /// </summary>
    protected abstract void SetupExecuter();

    /// <summary>
    /// 获取Widget类型
    /// </summary>
    public SteinUIWidgetType Type
    {
        get { return _data.type; }
    }

    /// <summary>
    /// 释放
    /// </summary>
    public virtual void Release()
    {
    }

    public T GetComponent<T>() where T : Component
    {
        return widgetGo.GetComponent<T>();
    }

    public Component GetComponent(System.Type type)
    {
        return widgetGo.GetComponent(type);
    }
}
