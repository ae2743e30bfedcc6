/*
 * A scrolling list built on NGUI UIWrapContent that reuses a small set of item views for a longer
 * content list. SetContents stores the content and works out how many views fill the panel's clip
 * area along the scroll axis, plus one. It creates any missing views through the factory from
 * SetPrefab, then hands the content count to Init. UpdateItem, called by the base class as views
 * wrap, binds a view to its content index and hides views past the end. Adding or removing content
 * rebuilds the whole array through SetContents; removed views are hidden, detached and recycled.
 */
using System.Collections.Generic;
using UnityEngine;

public class SUIWrapContainer : UIWrapContent
{
    protected SUIItemFactory _factory;

    public List<ASUIItemBase> itemList = new List<ASUIItemBase>();

    protected string prefabName = string.Empty;

    /// <summary>
    /// The full data set. itemList holds only the reusable views, which can be fewer than the
    /// content.
    /// </summary>
    public List<object> mContents = new List<object>();

    int mItemSize;

    protected void Init(int count)
    {
        base.Init(count);
    }

    public int Count
    {
        get { return itemList.Count; }
    }

    public void SetPrefab(ASUIItemBase prefab)
    {
        _factory = new SUIItemFactory(prefab);

        if (prefab != null)
            prefabName = prefab.name;
    }

    public void SetContents(object[] contents, int length = -1)
    {
        mContents.Clear();
        for (int i = 0; i < contents.Length; ++i)
        {
            mContents.Add(contents[i]);
        }
        int len = 0;
        // The panel and scroll view are found lazily from the nearest parent panel.
        if (mScroll == null)
        {
            mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
            mScroll =mPanel.GetComponent<UIScrollView>();
        }
        if (mScroll.canMoveHorizontally)
        {
            // For example, a horizontal clip width of 500 with itemSize 100 gives ceil(5) + 1 = 6
            // views; a vertical list uses the clip height instead.
            len = Mathf.CeilToInt(mPanel.baseClipRegion.z * 1.0f / itemSize) + 1;
        }
        else  if (mScroll.canMoveVertically)
        {
            len = Mathf.CeilToInt(mPanel.baseClipRegion.w * 1.0f / itemSize) + 1;
        }
        // Only views beyond the current count are created. The view set grows as needed but never
        // shrinks when content does.
        for (int i = itemList.Count; i < len; ++i)
        {
            ASUIItemBase item = GetItem(i);
            if (item == null)
            {
                item = _factory.InstantiateItem();
                if (item == null)
                {
                    Debug.LogWarning("SUIFactoryContainer [" + this.name + "] instantiat item failed");
                    // A failed instantiation is logged and skipped, leaving fewer views than
                    // computed.
                    continue;
                }
                else
                {
                    AddItem(item, false);
                }
            }
            else
            {
                item.OnCreate();
            }
        }
        // Init receives the content count, not the number of views.
        Init(contents.Length);
    }

    public ASUIItemBase GetItem(int index)
    {
        if (index < itemList.Count)
        {
            return itemList[index];
        }
        return null;
    }

    public void AddItem(ASUIItemBase item, bool immediateSort)
    {
        // Duplicates are ignored. A new view is subscribed, parented here and given a reset local
        // transform.
        if (itemList.Contains(item))
        {
            return;
        }

        item.OnAdd();
        item.OnItemEvent += DispatchItemEvent;

        itemList.Add(item);

            item.transform.parent = this.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localRotation = Quaternion.identity;
            item.transform.localScale = Vector3.one;
            NGUITools.MarkParentAsChanged(item.gameObject);
        }

    public void AddItem(object content)
    {
        // Copies the current content, appends the new entry and rebuilds, so each call costs time
        // proportional to the content length.
        List<object> contents = new List<object>();
        contents.AddRange(mContents);
        contents.Add(content);
        SetContents(contents.ToArray());
    }

    protected override void UpdateItem(Transform item, int index)
    {
        base.UpdateItem(item, index);
        // An in-range index shows the view and binds it, with id set to the content index. With 3
        // contents, a view wrapped to index 4 is hidden.
        if (index < mContents.Count && index >= 0)
        {
            item.gameObject.SetActive(true);
            ASUIItemBase view = item.GetComponent<ASUIItemBase>();

            if (view != null)
            {
                view.id = index;
                view.SetContent(mContents[index]);
            }
        }
        else
        {
            item.gameObject.SetActive(false);
        }
    }

    public event ASUIItemBase.ItemEventDele OnItemEvent;

    void DispatchItemEvent(int eventOp, ASUIItemBase item)
    {
        if (OnItemEvent != null)
        {
            OnItemEvent(eventOp, item);
        }
    }

    public virtual void Reposition()
    {
        if (mScroll == null)
        {
            mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
            mScroll = mPanel.GetComponent<UIScrollView>();

        }
        // Scrolls the view back to its start position.
        mScroll.ResetPosition();
    }

    public virtual void Clear()
    {
        List<ASUIItemBase> clone = new List<ASUIItemBase>(itemList);
        foreach (ASUIItemBase item in clone)
        {
            RemoveItem(item, false);
        }
        itemList.Clear();
    }

    public void RemoveItem(object content)
    {
        List<object> contents = new List<object>();
        contents.AddRange(mContents);
        // Removes only the first equal entry.
        contents.Remove(content);
        SetContents(contents.ToArray());
    }

    public void RemoveItem(ASUIItemBase item, bool immediateSort = true)
    {
        if (item == null)
        {
            return;
        }

        item.OnRemove();
        item.OnItemEvent -= DispatchItemEvent;

        itemList.Remove(item);
        item.OnPostRemove();

        OnItemRemove(item);
    }

    protected void OnItemRemove(ASUIItemBase item)
    {
        // The view is hidden and detached, then returned to the pool when a factory exists.
        item.gameObject.SetActive(false);
        item.transform.parent = null;
        if (_factory != null)
        {
            _factory.Recycle(item);
        }
    }

    public void Release()
    {
        // Only the factory and its pools are released; itemList and mContents are left as they
        // are.
        if (_factory != null)
        {
            _factory.Release();
            _factory = null;
        }
    }
}
