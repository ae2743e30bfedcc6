/*
 * Keeps a list of item views laid out by an NGUI UIGrid or UITable and holds the list order, item
 * ids, object names and layout in step. On Awake, Init hooks the layout's reposition callback,
 * gathers existing child items and sends EVT_INIT. AddItem and RemoveItem run each item's
 * lifecycle hooks in a fixed order, forward item events to OnItemEvent, optionally resort,
 * renumber ids and send update events; removal destroys the GameObject. SetContents only pushes
 * data onto existing items by position and never creates items.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class SUIItemContainer : MonoBehaviour
{
    public delegate void OnRepositionDele();
    public event OnRepositionDele onReposition;
    public event UpdateContainerDele UpdateListner;
    void DispatchUpdateEvent(int evt, ASUIItemBase item)
    {
        if (UpdateListner != null)
        {
            UpdateListner(evt, item);
        }
    }

    public event ASUIItemBase.ItemEventDele OnItemEvent;

    /// <summary>
    /// Event codes passed to UpdateListner: EVT_INIT carries a null item, while EVT_ADD and
    /// EVT_REMOVE carry the affected item.
    /// </summary>
    public const int EVT_INIT = 0;
    public const int EVT_ADD = 1;
    public const int EVT_REMOVE = 2;

    /// <summary>
    /// Prefix for the names Sort gives to items; it stays empty unless a subclass sets it.
    /// </summary>
    protected string prefabName = string.Empty;
    public UIGrid mGrid;

    public UITable mTable;
    public bool AutoSort;
    public List<ASUIItemBase> itemList = new List<ASUIItemBase>();

    /// <summary>
    /// Lets Awake skip Init when Init has already run.
    /// </summary>
    bool inited = false;

    public IComparer<ASUIItemBase> defaultComparer;

    /// <summary>
    /// When set, panels inside a reparented item are placed one depth above the container's panel.
    /// </summary>
    protected bool checkPanel;

    protected void OnReposition()
    {
        if (onReposition != null)
            onReposition();
    }
    protected virtual void Init()
    {
        if (mGrid != null)
        {
            mGrid.onReposition = OnReposition;
        }
        if (mTable != null)
        {
            mTable.onReposition = OnReposition;
        }
        CollectChildItem();
        inited = true;
        DispatchUpdateEvent(EVT_INIT, null);
    }

    void Awake()
    {
        if (!inited)
        {
            Init();
        }
    }

    /// <summary>
    /// 搜集子控件
    /// </summary>
    public void CollectChildItem()
    {
        // Only direct children that carry an ASUIItemBase are taken. Each gets OnCreate and is
        // added without sorting or a transform reset, so its scene placement is kept, and sorting
        // happens once at the end.
        foreach (Transform trans in this.transform)
        {
            ASUIItemBase itemView = trans.GetComponent<ASUIItemBase>();
            if (itemView != null)
            {
                itemView.OnCreate();
                AddItem(itemView, false, false);
            }
        }

        if (AutoSort)
        {
            Sort();
        }
    }

    void Start()
    {
        
    }

    public void AddItem(ASUIItemBase item, bool immediateSort = true, bool resetTransform = true)
    {
        try
        {
            // Adding an item already in the list does nothing and sends no events.
            if (itemList.Contains(item))
            {
                return;
            }

            // The order is OnAdd, event subscription, list insert, optional transform reset, sort,
            // id renumbering, OnPostAdd and then EVT_ADD.
            item.OnAdd();
            item.OnItemEvent += DispatchItemEvent;

            itemList.Add(item);

            if (resetTransform)
            {
                item.transform.parent = this.transform;
                if (checkPanel)
                {
                    UIPanel parentPanel = this.transform.GetComponentInParent<UIPanel>();
                    UIPanel[] childPanel = item.transform.GetComponentsInChildren<UIPanel>();
                    foreach (UIPanel panel in childPanel)
                    {
                        // For example, if the container's panel has depth 5, every panel inside
                        // the item gets depth 6.
                        panel.depth = parentPanel.depth+1;
                    }                    
                }
                item.transform.localPosition = Vector3.zero;
                item.transform.localRotation = Quaternion.identity;
                item.transform.localScale = Vector3.one;
                // Reparenting changes which panel the item's widgets belong to, so NGUI is told to
                // re-resolve it.
                NGUITools.MarkParentAsChanged(item.gameObject);
            }

            if (AutoSort && immediateSort)
            {
                this.Sort();
            }

            RefreshItemId();
            item.OnPostAdd();
            DispatchUpdateEvent(EVT_ADD, item);
        }
        catch (Exception ex)
        {
            // Errors are logged, not rethrown, so a failed add can leave the item partly
            // registered.
            Debug.LogError(ex.ToString());
        }
        finally
        {
            // This runs even on success: an item that ends up with no parent is deactivated.
            if (item != null && item.transform != null && item.transform.parent == null)
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置内容
    /// </summary>
    /// <param name="contents"></param>
    public virtual void SetContents(object[] contents, int length = -1)
    {
        // A length of -1 means all contents. The count is clamped to the number of items, so 5
        // contents on 3 items sets only 3, and any extra items keep their old content.
        if (length == -1)
        {
            length = contents.Length;
        }
        int len = Mathf.Clamp(length, 0, itemList.Count);
        int i = 0;
        while (i < len)
        {
            ASUIItemBase item = GetItem(i);
            item.SetContent(contents[i]);
            i++;
        }

        // With AutoSort the list is sorted once after all contents are set, so GetItem(i) keeps
        // returning the same item during the loop.
        if (AutoSort)
        {
            Sort();
        }
    }

    public virtual void ClearContents()
    {
        foreach (ASUIItemBase item in itemList)
        {
            item.ClearContent();
        }
    }

     void RefreshItemId()
    {
        // Ids always equal list positions after any add or remove, and DefaultComparer orders by
        // these ids.
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].id = i;
        }
    }

     void DispatchItemEvent(int eventOp, ASUIItemBase item)
     {
         if (OnItemEvent != null)
         {
             OnItemEvent(eventOp, item);
         }
     }

    public void RemoveItem(int index, bool immediateSort = true)
    {
        // An out-of-range index yields null, which the overload below ignores.
        RemoveItem(GetItem(index), immediateSort);
    }

    public void RemoveItem(ASUIItemBase item, bool immediateSort = true)
    {
        if (item == null)
        {
            return;
        }

        // The order is OnRemove, unsubscription, list removal, optional sort, id renumbering,
        // OnPostRemove and then OnItemRemove, which sends EVT_REMOVE and destroys the object.
        item.OnRemove();
        item.OnItemEvent -= DispatchItemEvent;

        itemList.Remove(item);
        if (AutoSort && immediateSort)
        {
            Sort();
        }
        RefreshItemId();
        item.OnPostRemove();

        OnItemRemove(item);
    }

    public virtual void Clear()
    {
        // Iterates a copy because RemoveItem changes itemList, and sorts once at the end instead
        // of once per item.
        List<ASUIItemBase> clone = new List<ASUIItemBase>(itemList);
        foreach (ASUIItemBase item in clone)
        {
            RemoveItem(item, false);
        }
        itemList.Clear();
        if (AutoSort)
        {
            Sort();
        }
    }

    public ASUIItemBase GetItem(int index)
    {

        try
        {
            // A negative or too-large index returns null instead of throwing.
            if (index >= 0 && index < itemList.Count)
            {
                return itemList[index];
            }
            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    public ASUIItemBase FindItem(Predicate<ASUIItemBase> match)
    {
        return itemList.Find(match);
    }

    public void Sort()
    {
        Sort(defaultComparer);
    }

    public void Sort(IComparer<ASUIItemBase> comparer)
    {
        // With a null comparer the order is kept, but items are still renamed and repositioned.
        if (comparer != null)
        {
            itemList.Sort(comparer);
        }

        int i =0;
        foreach (ASUIItemBase view in itemList)
        {
            // Names become the prefix plus a three-digit position, for example prefix "Cell" gives
            // "Cell000", "Cell001" and so on.
            view.name = prefabName + i.ToString("D3");
            ++i;
        }

        Reposition();
    }

    protected virtual void OnItemRemove(ASUIItemBase item)
    {
        DispatchUpdateEvent(EVT_REMOVE, item);
        Destroy(item.gameObject);
    }

    public virtual void Reposition()
    {
        // A grid takes precedence over a table. The table component is enabled before
        // repositioning when NGUITools reports it inactive.
        if (mGrid != null)
        {
            mGrid.Reposition();
        }
        else if (mTable != null)
        {
            if (!NGUITools.GetActive(mTable))
                mTable.enabled = true;
            mTable.Reposition();
        }
    }

    public void PrintItem()
    {

        foreach (var item in itemList)
        {
            Debug.Log("Item[" + item.id + "][" + item.name + "] local pos[" + item.transform.localPosition + "]");
        }
    }

    protected class DefaultComparer : IComparer<ASUIItemBase> 
    {
        /// <summary>
        /// Nulls sort before any item; non-null items compare by id.
        /// </summary>
        public int Compare(ASUIItemBase x, ASUIItemBase y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            return x.id.CompareTo(y.id);
        }
    }

    public virtual void Release()
    {
        // Only drops references; items are not destroyed and no events fire.
        itemList.Clear();
        defaultComparer = null;
        prefabName = null;
    }
}
