/*
 * Attaches a single view-effect prefab under this object, loaded asynchronously from bundles.
 * Release increments mLoadId and destroys the current instance. SetFx calls Release first and
 * captures the new id, so when an older or released request calls back, its id no longer matches
 * and the result is ignored.
 */
using UnityEngine;

public class SteinCamFX : MonoBehaviour
{
    private GameObject mFxObj;
    private Vector3 mOffset;
    private int mLoadId;

    public void SetFx(string name, Vector3 offset)
    {
        Release();
        if (string.IsNullOrEmpty(name))
        {
            return;
        }

        mOffset = offset;
        int loadId = mLoadId;
        // The asset path is the ViewFX type name, a slash, then name.
        var result = Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.ViewFX.ToString() + "/" + name);
        result.OnCallback((r) =>
        {
            if (loadId != mLoadId)
            {
                return;
            }

            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", name, result.Error);
                return;
            }

            mFxObj = GameObject.Instantiate(r.Result);
            mFxObj.transform.parent = transform;
            mFxObj.transform.localPosition = mOffset;
            mFxObj.transform.localRotation = Quaternion.identity;
        });
    }

    public void Release()
    {
        mLoadId++;
        if (mFxObj != null)
        { 
            GameObject.Destroy(mFxObj);
            mFxObj = null;
        }
    }
}
