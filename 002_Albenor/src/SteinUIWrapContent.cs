/*
 * Drives an NGUI wrap list from the list returned by DataGetterFunc. Each item object that comes
 * into view gets an IWrapUpdate component, added as WrapItemType when missing, and receives the
 * list entry for its index. UpdateContent wires the item callback and index range, Repostion shows
 * or hides the list and resets the scroll view, and the drag-finished hook raises OnDragToBottom.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 封装WrapContent
/// 这个类代理控件在动态刷新时的所有细节
/// </summary>
public class SteinUIWrapContent : UIWrapContent
{
    public DragToBottomHandler OnDragToBottom;
    //委托函数Func<>， 必须带有返回值的func
    public Func<IList> DataGetterFunc { get; set; }
    Type _WrapItemType;
    public Type WrapItemType
    {
        get
        {
            return _WrapItemType;
        }
        set
        {
            // Checks by interface name and throws for types without IWrapUpdate.
            if (value.GetInterface("IWrapUpdate") != null)
            {
                _WrapItemType = value;
            }
            else
            {
                throw new NullReferenceException(value + "  未实现IWrapUpdate接口");
            }
        }

    }

    void Start()
    {
        if (!CacheScrollView())
            return;
        mScroll.onDragFinished = OnDragFinished;
    }

    public void UpdateContent()
    {
        if (DataGetterFunc == null)
        {
            return;
        }

        var list = DataGetterFunc();
        if (list.Count > 0)
        {
            onInitializeItem = OnInitializeItemEvent;
            // realIndex runs downward from 0, and OnInitializeItemEvent maps it with Mathf.Abs.
            // With 3 items, minIndex is -3 and realIndex -2 shows list[2]; -3 is out of range, so
            // its object is deactivated.
            minIndex = -list.Count;
        }
    }

    public void Repostion()
    {
        var list = DataGetterFunc();
        if (list != null && list.Count > 0)
        {
            gameObject.SetActive(true);
            Init(list.Count);
        }
        else
        {
            gameObject.SetActive(false);
        }

        if (!CacheScrollView())
            return;
        mScroll.ResetPosition();
    }

    void OnDragFinished()
    {
        var offset = mScroll.panel.CalculateConstrainOffset(mScroll.bounds.min, mScroll.bounds.min);
        // A y offset of at most one unit counts as the bottom having been reached.
        if (offset.y <= 1f && OnDragToBottom != null)
        {
            OnDragToBottom();
        }
    }

    /// <summary>
    ///  界面及控件自动传递处理方式
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    void OnInitializeItemEvent(GameObject go, int wrapIndex, int realIndex)
    {
        var list = DataGetterFunc();
        var index = Mathf.Abs(realIndex);
        if (list.Count > 0 && index < list.Count)
        {
            go.SetActive(true);
            var wrap = (IWrapUpdate)go.GetComponent(typeof(IWrapUpdate));
            if (wrap == null && WrapItemType != null)
                go.AddComponent(WrapItemType);
            wrap = (IWrapUpdate)go.GetComponent(typeof(IWrapUpdate));
            wrap.UpdateItem(list[index]);
        }
        else
        {
            go.SetActive(false);
        }
    }

}
