using UnityEngine;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Bundles;

/// <summary>
/// A UI effect shown under a parent object. Play loads the effect prefab "Effect/&lt;id&gt;"
/// asynchronously and instantiates it under the parent with the scale, panel render queue and
/// active state set before or after the call; isDone and particle tell when the instance is in.
/// Replaying the same id restarts the loaded instance; bLoop makes its particle systems loop;
/// Terminate destroys it.
/// </summary>
public class ParticleEffectProxy
{
    private GameObject mParent;
    private GameObject mParticle;
    private string mEffectId;
    private bool mLoop;
    private float mScale = 1f;
    private bool mAttachToPanel;
    private int mRenderQueue = -1;
    private bool mActive = true;
    private bool mIsDone;
    private bool mTerminated;
    // Counts the loads started, so only the latest load's result is kept.
    private int mLoadSerial;

    public ParticleEffectProxy(GameObject parent)
    {
        mParent = parent;
    }

    /// <summary>The instance, once the load has finished.</summary>
    public GameObject particle
    {
        get { return mParticle; }
    }

    /// <summary>True once the last Play's load has finished, successfully or not.</summary>
    public bool isDone
    {
        get { return mIsDone; }
    }

    public void SetAttachToPanel(bool bAttachToPanel)
    {
        mAttachToPanel = bAttachToPanel;
        ApplyRenderQueue();
    }

    public void SetScale(float scale)
    {
        mScale = scale;
        if (mParticle != null)
            mParticle.transform.localScale = Vector3.one * mScale;
    }

    public void SetRenderQueue(int renderQueue)
    {
        mRenderQueue = renderQueue;
        ApplyRenderQueue();
    }

    public void SetActive(bool active)
    {
        mActive = active;
        if (mParticle != null)
            mParticle.SetActive(active);
    }

    public void Play(string effectId, bool bLoop = false)
    {
        if (string.IsNullOrEmpty(effectId) || mParent == null)
            return;
        mTerminated = false;
        mLoop = bLoop;
        if (mParticle != null && effectId == mEffectId)
        {
            PlayEffAnim();
            return;
        }

        DestroyParticle();
        mEffectId = effectId;
        mIsDone = false;
        int serial = ++mLoadSerial;
        Albenor.Commons.Bundles.IAsyncResult<GameObject> result = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect.ToString() + "/" + effectId);
        result.OnCallback((r) =>
        {
            if (serial != mLoadSerial || mTerminated)
                return;
            mIsDone = true;
            if (!string.IsNullOrEmpty(r.Error) || r.Result == null || mParent == null)
            {
                Debug.LogWarningFormat("ParticleEffectProxy load effect [{0}] failed. Error: {1}", effectId, r.Error);
                return;
            }
            mParticle = Object.Instantiate(r.Result);
            mParticle.transform.parent = mParent.transform;
            mParticle.transform.localPosition = Vector3.zero;
            mParticle.transform.localRotation = Quaternion.identity;
            mParticle.transform.localScale = Vector3.one * mScale;
            NGUITools.SetLayer(mParticle, mParent.layer);
            ApplyRenderQueue();
            mParticle.SetActive(mActive);
            PlayEffAnim();
        });
    }

    /// <summary>Restarts every particle system of the loaded instance.</summary>
    public void PlayEffAnim()
    {
        if (mParticle == null)
            return;
        mParticle.SetActive(mActive);
        foreach (ParticleSystem ps in mParticle.GetComponentsInChildren<ParticleSystem>(true))
        {
            if (mLoop)
            {
                var main = ps.main;
                main.loop = true;
            }
            ps.Stop();
            ps.Play();
        }
    }

    public void Stop()
    {
        if (mParticle == null)
            return;
        foreach (ParticleSystem ps in mParticle.GetComponentsInChildren<ParticleSystem>(true))
            ps.Stop();
    }

    public void Terminate()
    {
        mTerminated = true;
        ++mLoadSerial;
        DestroyParticle();
        mEffectId = null;
        mParent = null;
    }

    private void DestroyParticle()
    {
        if (mParticle != null)
        {
            Object.Destroy(mParticle);
            mParticle = null;
        }
    }

    /// <summary>
    /// An explicit render queue wins; otherwise an effect attached to a panel draws just above the
    /// panel's widgets.
    /// </summary>
    private void ApplyRenderQueue()
    {
        if (mParticle == null)
            return;
        int queue = mRenderQueue;
        if (queue < 0 && mAttachToPanel)
        {
            UIPanel panel = NGUITools.FindInParents<UIPanel>(mParent);
            if (panel != null)
                queue = panel.startingRenderQueue + 1;
        }
        if (queue < 0)
            return;
        foreach (Renderer renderer in mParticle.GetComponentsInChildren<Renderer>(true))
        {
            foreach (Material material in renderer.sharedMaterials)
            {
                if (material != null)
                    material.renderQueue = queue;
            }
        }
    }
}
