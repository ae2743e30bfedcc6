/*
 * Creates and returns item views of one prefab through ObjectPoolManager. InstantiateItem takes a
 * pooled copy and calls its OnCreate. Recycle returns an instance to the pool only when its
 * runtime type matches the prefab's. Release destroys the pools for the prefab, calls ClearModule
 * on it and drops both references, after which InstantiateItem logs an error and returns null.
 */
using UnityEngine;

/// <summary>
/// UI物体工厂
/// </summary>
public class SUIItemFactory
{
    /// <summary>
    /// 预制体
    /// </summary>
    protected ASUIItemBase prefab;
    public SUIItemFactory(ASUIItemBase prefab)
    {
        this.prefab = prefab;
        // Keeps the prefab's GameObject so that Release can destroy the pools made from it.
        pObj = prefab != null ? prefab.gameObject : null;
    }

    /// <summary>
    /// 实例化视图
    /// </summary>
    /// <returns></returns>
    public ASUIItemBase InstantiateItem()
    {
        if (CheckPrefab())
        {
            ASUIItemBase item = ObjectPoolManager.CreatePooled(prefab.gameObject, Vector3.zero, Quaternion.identity).GetComponent<ASUIItemBase>();

            if (item != null)
            {
                item.OnCreate();
            }

            return item;
        }
        return null;
    }

    public void Recycle(ASUIItemBase toDestroy)
    {
        if (toDestroy == null)
        {
            return;
        }

        // Compares exact runtime types. An item of another type is only logged and is left alive.
        if (toDestroy.GetType() == prefab.GetType())
        {
            ObjectPoolManager.DestroyPooled(toDestroy.gameObject);
        }
        else
        {
            Debug.LogWarning("Try to Recycle invalid Item[" + toDestroy.name + "]of type[" + toDestroy.GetType() + "]");
        }
    }

    protected bool CheckPrefab()
    {
        if (prefab == null)
        {
            Debug.LogError("Item Factory Prefab is NULL");
            return false;
        }
        return true;
    }

    private GameObject pObj;

    public void Release()
    {
        if (prefab != null)
        {
            if (pObj != null)
                ObjectPoolManager.DestroyPoolsByPrefab(pObj);
            prefab.ClearModule();
            pObj = null;
            prefab = null;
        }
    }
}
