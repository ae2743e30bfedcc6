using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses instances of prefabs: CreatePooled hands out a free instance of the prefab (or makes
/// one), DestroyPooled deactivates an instance and keeps it for the next CreatePooled;
/// DestroyPoolsByPrefab and DestroyUnusedPools destroy the kept instances. An object that was not
/// made here is destroyed as usual.
/// </summary>
public static class ObjectPoolManager
{
    private static readonly Dictionary<GameObject, Stack<GameObject>> sFree = new Dictionary<GameObject, Stack<GameObject>>();
    private static readonly Dictionary<GameObject, GameObject> sPrefabOf = new Dictionary<GameObject, GameObject>();

    /// <summary>At the origin, unrotated, with no parent.</summary>
    public static GameObject CreatePooled(GameObject prefab)
    {
        return CreatePooled(prefab, Vector3.zero, Quaternion.identity);
    }

    public static GameObject CreatePooled(GameObject prefab, Vector3 position, Quaternion rotation, Transform parent = null)
    {
        GameObject go = null;
        Stack<GameObject> free;
        if (sFree.TryGetValue(prefab, out free))
        {
            while (free.Count > 0 && go == null)
            {
                go = free.Pop();
            }
        }
        if (go == null)
        {
            go = Object.Instantiate(prefab, position, rotation);
            sPrefabOf[go] = prefab;
        }
        go.transform.parent = parent;
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.SetActive(true);
        return go;
    }

    public static void DestroyPooled(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        GameObject prefab;
        if (!sPrefabOf.TryGetValue(go, out prefab))
        {
            Object.Destroy(go);
            return;
        }
        go.SetActive(false);
        Stack<GameObject> free;
        if (!sFree.TryGetValue(prefab, out free))
        {
            free = new Stack<GameObject>();
            sFree.Add(prefab, free);
        }
        if (!free.Contains(go))
        {
            free.Push(go);
        }
    }

    /// <summary>DestroyPooled after delay seconds of the player loop.</summary>
    public static void DestroyPooled(GameObject go, float delay)
    {
        Albenor.Commons.Execution.Executors.RunOnCoroutineNoReturn(DestroyPooledLater(go, delay));
    }

    private static System.Collections.IEnumerator DestroyPooledLater(GameObject go, float delay)
    {
        yield return new WaitForSeconds(delay);
        DestroyPooled(go);
    }

    /// <summary>Destroys the kept instances of the prefab; those still in use are left alone.</summary>
    public static void DestroyPoolsByPrefab(GameObject prefab)
    {
        Stack<GameObject> free;
        if (prefab == null || !sFree.TryGetValue(prefab, out free))
        {
            return;
        }
        foreach (GameObject go in free)
        {
            sPrefabOf.Remove(go);
            if (go != null)
            {
                Object.Destroy(go);
            }
        }
        sFree.Remove(prefab);
    }

    public static void DestroyUnusedPools()
    {
        foreach (GameObject prefab in new List<GameObject>(sFree.Keys))
        {
            DestroyPoolsByPrefab(prefab);
        }
    }
}
