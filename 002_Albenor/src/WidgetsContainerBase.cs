/*
 * Builds widgets for an owner from the DynamicUIData on the same GameObject. Each control record
 * goes to the subclass's GetWidget, and results with a GameObject are kept and reported to the
 * owner through OnPostWidgetAssemble. A failure is logged per record, so one bad entry does not
 * stop the rest. Release releases each kept widget and empties the list. GetExecuter returns a new
 * Lua or reflection executer on every call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 控件容器，抽象基类
/// 接受外部对象，在外部对象中实例化WidgetsContainer
/// 由WidgetsContainer构建
/// </summary>
public abstract class WidgetsContainerBase : MonoBehaviour
{
    protected List<WidgetBase> widgetList = new List<WidgetBase>();

    /// <summary>
    /// 组装UI
    /// </summary>
    /// <param name="callTarget"></param>
    public virtual void AssembleWidget(WidgetsOwner callTarget, bool isLua)
    {
        // Without DynamicUIData on this object nothing is assembled.
        DynamicUIData mData = GetComponent<DynamicUIData>();

        if (mData != null)
        {
            foreach (DynamicUIControlData _data in mData.widgetList)
            {
                try
                {
                    WidgetBase widget = GetWidget(_data, callTarget, isLua);
                    if (widget == null || widget.widgetGo == null)
                    {
                        continue;
                    }
                    // The list is not cleared first, so a second AssembleWidget call adds a second
                    // set of widgets.
                    widgetList.Add(widget);
                    callTarget.OnPostWidgetAssemble(widget);
                }
                catch (Exception e)
                {
                    if (_data != null && _data.widget != null)
                    {
                        Debug.LogError("AssembleWidget " + _data.widget.name + " " + e);
                    }
                    else
                    {
                        Debug.LogError(e);
                    }
                }
            }

        }
    }

    public abstract WidgetBase GetWidget(DynamicUIControlData widgetData, WidgetsOwner callTarget, bool isLua);

    /// <summary>
    /// 释放
    /// </summary>
    public virtual void Release()
    {
        for (int i = 0; i < widgetList.Count; i++)
        {
            widgetList[i].Release();
        }
        widgetList.Clear();
    }

    public WidgetExecuterBase GetExecuter(bool isLua)
    {
        if (isLua)
        {
            return new LuaExecuter();
        }
        return new NormalExecuter();
    }

}
