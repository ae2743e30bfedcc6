using System;
using Albenor.Commons.Bundles;
using CinemaDirector;
using UnityEngine;

/// <summary>
/// Loads one element of a cutscene structure (a prefab or an effect, CutSceneStructElementData)
/// under the holder object CinemaChecker made for it, and reports through LoadCompleteInVoke once
/// the load has finished, whether it worked or not, so the checker's count always closes.
/// </summary>
public class CinemaObjLoader
{
    public Action LoadCompleteInVoke;

    protected CutSceneStructElementData mData;
    protected GameObject mHolder;
    protected GameObject mObj;

    /// <summary>
    /// Prefabs are read under Cinema, effects under Effect, each by the element's resName.
    /// </summary>
    public virtual void SetUp(CutSceneStructElementData data, GameObject holder)
    {
        mData = data;
        mHolder = holder;
        string folder = data.meshType == CutSceneElementResType.Effect ? SteinResType.Effect.ToString() : SteinResType.Cinema.ToString();
        IAsyncResult<GameObject> result = BundleResources.GetResources().LoadAssetAsync<GameObject>(folder + "/" + data.resName);
        result.OnCallback((r) =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("cutscene element [{0}] failed to load: {1}", data.resName, r.Error);
            }
            else if (mHolder != null)
            {
                mObj = GameObject.Instantiate(r.Result);
                mObj.transform.SetParent(mHolder.transform, false);
                mObj.SetActive(data.activeBegin);
            }
            if (LoadCompleteInVoke != null)
            {
                LoadCompleteInVoke();
            }
        });
    }
}
