using System;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using CinemaDirector;
using UnityEngine;

/// <summary>
/// Loads cutscene prefabs (Cinema/&lt;name&gt;, the path CinemaManager plays from) ahead of time and
/// keeps them. LoadCompleteInVoke gets each prefab's Cutscene, or null when the prefab failed to
/// load, so a caller that counts the loads always reaches zero.
/// </summary>
public class CinemaLoader
{
    private static CinemaLoader mInstance;

    public static CinemaLoader instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new CinemaLoader();
            }
            return mInstance;
        }
    }

    public Action<Cutscene> LoadCompleteInVoke;

    private readonly Dictionary<string, GameObject> mCache = new Dictionary<string, GameObject>();

    /// <summary>
    /// A name loaded before is answered from the cache at once.
    /// </summary>
    public void LoadCinemaPrefabCach(string name)
    {
        GameObject cached;
        if (mCache.TryGetValue(name, out cached))
        {
            InvokeLoadComplete(cached);
            return;
        }
        string resUrl = SteinResType.Cinema.ToString() + "/" + name;
        var task = BundleResources.GetResources().LoadAssetAsync<GameObject>(resUrl);
        task.OnCallback((r) =>
        {
            GameObject prefab = string.IsNullOrEmpty(r.Error) ? r.Result : null;
            if (prefab != null)
            {
                mCache[name] = prefab;
            }
            else
            {
                Debug.LogWarningFormat("Cinema prefab [{0}] not loaded: {1}", name, r.Error);
            }
            InvokeLoadComplete(prefab);
        });
    }

    private void InvokeLoadComplete(GameObject prefab)
    {
        if (LoadCompleteInVoke != null)
        {
            LoadCompleteInVoke(prefab != null ? prefab.GetComponent<Cutscene>() : null);
        }
    }
}
