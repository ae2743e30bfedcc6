/*
 * Holds one menu entry's icon name, position and lock flag.
 */
using UnityEngine;
 

public class MenuItemInfo
{
    public string mItemIconName;
    public Vector3 mItemPos;
    public bool isLock; 
}
