/*
 * Loads NGUI atlases from asset bundles by resource id and caches them in one shared instance.
 * RequestAtlas either answers from the cache or starts an asynchronous bundle load, and both paths
 * end in RequestAtlasOkEvent with the atlas and its id. Loaded bundles are held until
 * ReleasAllAtlas disposes them and empties the cache.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Albenor.Commons.Bundles;

public class AtlasManager
{
    private static AtlasManager _instance;
    public const int MaxCellNum = 100000;
    public const int MaxCellNum1 = 10;
    private Dictionary<string, UIAtlas> atlasBuf = new Dictionary<string, UIAtlas>();
    private BetterList<string> _requestList = new BetterList<string>();
    public delegate void RequestAtlasDelegate(UIAtlas atlas, string resId);
    /// <summary>
    /// Every handler is told about every atlas delivered, so it must compare resId with the id it
    /// asked for.
    /// </summary>
    public RequestAtlasDelegate RequestAtlasOkEvent = null;
    private List<Albenor.Commons.Bundles.Bundle> bundleList = new List<Bundle>();
    private AtlasManager()
    {

    }

    public static AtlasManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new AtlasManager();
        }
        return _instance;
    }

    /// <summary>
    /// A cached id raises the event before this returns, so handlers must be attached beforehand.
    /// </summary>
    public void RequestAtlas(string atlasResId)
    {
        UIAtlas atlas = null;
        if (atlasBuf.TryGetValue(atlasResId, out atlas))
        {
            OnRequestAtlasOk(atlas, atlasResId);
        }
        else
        {
            LoadAtlas(atlasResId);
        }
    }

    /// <summary>
    /// Loads still under way are not cancelled, so their results may land in the emptied caches
    /// when they finish.
    /// </summary>
    public void ReleasAllAtlas()
    {
        foreach (var item in bundleList)
        {
            foreach (BundleLoader loader in ((BundleLoader)item).Dependencies)
            {
                loader.ForceUnload = true;
            }
            item.Dispose();
        }
        bundleList.Clear();
        atlasBuf.Clear();
    }

    /// <summary>
    /// Icon 2000345: 2000345 / 100000 = 20, times 10 gives atlas "200", while GetSpriteName gives
    /// 2000345 % 100000 = "345".
    /// </summary>
    public static string GetAtlasId(int iconId)
    {
        return ((iconId / MaxCellNum) * MaxCellNum1).ToString();
    }

    public static string GetSpriteName(int iconId)
    {
        return (iconId % MaxCellNum).ToString();
    }

    private void OnRequestAtlasOk(UIAtlas atlas, string resId)
    {
        if (RequestAtlasOkEvent != null)
        {
            RequestAtlasOkEvent(atlas, resId);
        }
    }

    /// <summary>
    /// A load whose asset has no UIAtlas leaves the id in _requestList, so later requests for it
    /// return without loading again; a failed load removes the id so it can be requested again.
    /// </summary>
    private void LoadAtlas(string atlasResId)
    {
        //正在加载中则等待
        if (_requestList.Contains(atlasResId))
        {
            //正在加载在，则不重复加载
            return;
        }

        //添加到加载列表  
        _requestList.Add(atlasResId);
       

        //发送加载请求
        IAsyncResult<Bundle> result = BundleResources.GetResources().LoadAssetBundle(SteinResType.UI + "/" + atlasResId);
        result.OnCallback(new Action<IAsyncResult<Bundle>>((r) =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI图集 [{0}] 失败.Error：{1}", atlasResId, result.Error);
                _requestList.Remove(atlasResId);

                return;
            }

            Bundle bundle = r.Result;
            GameObject atlas = bundle.LoadAsset<GameObject>(SteinResType.UI + "/" + atlasResId);
            UIAtlas ngui_atlas = atlas.GetComponent<UIAtlas>();
            // The atlas is cached and its id cleared before the event fires, so a handler that
            // requests the same id is answered from the cache. An id that is already cached gets
            // no event here.
            if (ngui_atlas != null && !atlasBuf.ContainsKey(atlasResId))
            {
                atlasBuf.Add(atlasResId, ngui_atlas);
                _requestList.Remove(atlasResId);
                bundleList.Add(bundle);

                OnRequestAtlasOk(ngui_atlas, atlasResId);
            }
        }));

    }

 
}
