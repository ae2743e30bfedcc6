/*
 * Keeps a two-level list of active menus built from server menu notices: each top-level entry
 * holds a parent item and a list of sub-entries. A full list notice rebuilds the list, an update
 * notice merges one item, and a remove notice deletes one entry by menu id. Items enter through
 * UpdateActiveMenu, and both levels are then reordered by descending priority. The single instance
 * comes from GetInst, and GetGroupMenu slices the top level into bands of 100 priority points.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoMenu;

/// <summary>
/// One node of the menu tree: the server item, when it was last set, and its children, which only
/// parent entries fill.
/// </summary>
public class ActiveMenuInfo
{
    public MenuItem item;

    /// <summary>
    /// Whole seconds from Time.realtimeSinceStartup, truncated to int.
    /// </summary>
    public int startTime;

    public List<ActiveMenuInfo> subItems = new List<ActiveMenuInfo>();
}

public class RoleHeadFunctionManager
{

    public List<ActiveMenuInfo> activeMenuList = new List<ActiveMenuInfo>(); 
    /// <summary>
    /// Created lazily by GetInst on first call, with no locking.
    /// </summary>
    private static RoleHeadFunctionManager roleHeadFunctionManager;

    /// <summary>
    /// Set true on each full rebuild; nothing in this class sets it back to false.
    /// </summary>
    public bool mNeedRefreshOpenMenu = false;

    public static RoleHeadFunctionManager GetInst()
    {
        if (roleHeadFunctionManager == null)
        {
            roleHeadFunctionManager = new RoleHeadFunctionManager();
        }
        return roleHeadFunctionManager;
    }

    /// <summary>
    /// Searches top-level entries only, so a sub-menu id is never found here; null means no parent
    /// entry has that id.
    /// </summary>
    public ActiveMenuInfo GetActiveMenuInfoByID(int id)
    {
        for (int i = 0; i < activeMenuList.Count; i++)
        {
            if (activeMenuList[i].item.menuId == id)
            {
                return activeMenuList[i];
            }
        }

        return null;
    }

    public void RefreshActiveMenuList(ProtoMenu.C0150_MenuListNotifyMessage pMsg)
    {
        mNeedRefreshOpenMenu = true;
        // Clearing first means any item missing from the full notice disappears; parents for
        // sub-items are recreated by UpdateActiveMenu as needed.
        activeMenuList.Clear();

        foreach (ProtoMenu.MenuItem item in pMsg.menuItems)
        {
            UpdateActiveMenu(item);
        }

        SortActiveMenu(); 
    }

    // 按优先级排序(优先级越大越靠前)
    void SortActiveMenu()
    {
        for (int i = 0; i < activeMenuList.Count; i++)
        {
            activeMenuList[i].subItems.Sort(CompareByPriority);
        }

        // Sub-lists are sorted before the outer list. List.Sort is not stable, so entries with
        // equal priority may change order between calls.
        activeMenuList.Sort(CompareByPriority); 
    }

    /// <summary>
    /// Puts higher priority first: a.priority 5 against b.priority 3 gives -1, so a sorts before b;
    /// 3 against 5 gives 1; equal gives 0. If either side or its item is null, -1 is returned.
    /// </summary>
    public int CompareByPriority(ActiveMenuInfo a, ActiveMenuInfo b)
    {
        if (a != null && a.item != null &&
            b != null && b.item != null)
        {
            if (a.item.priority < b.item.priority)
            {
                return 1;
            }
            else if (a.item.priority == b.item.priority)
            {
                return 0;
            }
        }

        return -1;
    }

    public void UpdateActiveMenuList(ProtoMenu.C0151_MenuUpdateNotifyMessage pMsg)
    {
        UpdateActiveMenu(pMsg.menuItem);

        SortActiveMenu(); 
    }

    /// <summary>
    /// Checks each parent and then that parent's children, and removes only the first entry with
    /// the id. Removing a parent also drops all of its sub-entries. The method returns at the
    /// match, so the sort at the end runs only when nothing matched.
    /// </summary>
    public void RemoveItemInActiveMenuList(ProtoMenu.C0152_MenuRemoveNotifyMessage pMsg)
    {
        for (int i = 0; i < activeMenuList.Count; i++)
        {
            ActiveMenuInfo activeInfo = activeMenuList[i];
            if (activeInfo.item.menuId == pMsg.menuId)
            {
                activeMenuList.RemoveAt(i);
                return;
            }
            for (int j = 0; j < activeInfo.subItems.Count; j++)
            {
                if (activeInfo.subItems[j].item.menuId == pMsg.menuId)
                {
                    activeInfo.subItems.RemoveAt(j);
                    return;
                }
            }
        }

        SortActiveMenu(); 
    }

    public void UpdateActiveMenu(ProtoMenu.MenuItem pItem)
    {
        // A positive superiorMenuId marks a sub-menu. It must carry the Sub level, or the item is
        // logged and dropped.
        if (pItem.superiorMenuId > 0)
        {
            if (pItem.menuLevel != (int)EnumMenuLevel.Sub)
            {
                Debug.LogError("sub menu level error!!!" + "  menu id: " + pItem.menuId + "  menuLevel " + pItem.menuLevel);
                return;
            }

            ActiveMenuInfo parentActiveMenuInfo = GetActiveMenuInfoByID(pItem.superiorMenuId);
            // A sub-item that arrives before its parent gets a placeholder parent with only the
            // id, the Parent level and activeTimes -1. A later parent item with that id replaces
            // the placeholder item and keeps its children.
            if (parentActiveMenuInfo == null)
            {
                parentActiveMenuInfo = new ActiveMenuInfo();
                parentActiveMenuInfo.item = new MenuItem();
                parentActiveMenuInfo.item.menuId = pItem.superiorMenuId;
                parentActiveMenuInfo.item.activeTimes = -1;/*父菜单一直亮*/
                parentActiveMenuInfo.item.menuLevel = (int)EnumMenuLevel.Parent;

                ActiveMenuInfo subActiveMenuInfo = new ActiveMenuInfo();
                subActiveMenuInfo.startTime = (int)Time.realtimeSinceStartup;
                subActiveMenuInfo.item = pItem;
                parentActiveMenuInfo.subItems.Add(subActiveMenuInfo);
                activeMenuList.Add(parentActiveMenuInfo);
            }
            else
            {
                // An existing entry with this id that is not at the Parent level cannot hold
                // children, so the sub-item is rejected.
                if (parentActiveMenuInfo.item.menuLevel == (int)EnumMenuLevel.Parent)
                {
                    ActiveMenuInfo subActiveMenuInfo = null;
                    for (int i = 0; i < parentActiveMenuInfo.subItems.Count; i++)
                    {
                        if (parentActiveMenuInfo.subItems[i].item.menuId == pItem.menuId)
                        {
                            subActiveMenuInfo = parentActiveMenuInfo.subItems[i];
                            break;
                        }
                    }

                    // An existing sub-entry with the same menu id is reused, so a repeated update
                    // replaces its item and restarts its time instead of adding a duplicate.
                    if (subActiveMenuInfo == null)
                    {
                        subActiveMenuInfo = new ActiveMenuInfo();
                        parentActiveMenuInfo.subItems.Add(subActiveMenuInfo);
                    }

                    subActiveMenuInfo.startTime = (int)Time.realtimeSinceStartup;/*子菜单第一次出现后持续亮 隔一段时间在闪一段时间*/
                    subActiveMenuInfo.item = pItem;
                }
                else
                {
                    Debug.LogError("parent menu level error!!!");
                    return;
                }
            }
        }
        else
        {
            if (pItem.menuLevel == (int)EnumMenuLevel.Parent)
            {
                // A parent that is already present, placeholder or not, keeps its sub-items; only
                // its item and startTime are replaced.
                ActiveMenuInfo parentActiveMenuInfo = GetActiveMenuInfoByID(pItem.menuId);
                if (parentActiveMenuInfo == null)
                {
                    parentActiveMenuInfo = new ActiveMenuInfo();
                    parentActiveMenuInfo.subItems.Clear(); 
                    activeMenuList.Add(parentActiveMenuInfo);
                }

                parentActiveMenuInfo.startTime = (int)Time.realtimeSinceStartup;
                parentActiveMenuInfo.item = pItem;
            }
            else
            {
                Debug.LogError("menu level error!!!" + "  menu id: " + pItem.menuId + "  menuLevel " + pItem.menuLevel);
                return;
            }
        }
    }

    /// <summary>
    /// 按优先级进行分组
    /// </summary>
    /// <param name="priority">0~5</param>
    public List<ActiveMenuInfo> GetGroupMenu(int priority)
    {
        List<ActiveMenuInfo> groupList = new List<ActiveMenuInfo>();
        
        // Each band spans 100 points: priority 2 keeps items with 200 <= priority < 300. Only
        // top-level entries are tested, and the result keeps the sorted order.
        int lowLimit = priority * 100;
        int hightLimit = (priority+1) * 100;

        for (int i = 0; i < activeMenuList.Count; i ++)
        {
            ActiveMenuInfo config = activeMenuList[i];

            if (config.item.priority >= lowLimit && config.item.priority < hightLimit)
            {
                groupList.Add(config);
            }
        }
        return groupList;
    }
}
