/*
 * Loads a creature skeleton prefab asynchronously and manages the swappable body parts attached to
 * it. LoadBip requests the skeleton, and HandleBipResReady instantiates it under this transform.
 * SetupBodyStruct then builds one CreatureBodypart per entry in the skeleton's CreatureStructData,
 * after which the bip-loaded event fires. Part loads requested before the skeleton was ready wait
 * in mBodypartRequestStack and are replayed once it is ready. Visibility, alpha, weapon-bone and
 * wing calls fan out over the part list, and Release or ReleaseView tear the parts down before the
 * skeleton.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using Object = UnityEngine.Object;

public class CreatureAvatar : MonoBehaviour, ICreatureBip
{
    /// <summary>
    /// Instantiated skeleton parented under this transform; null until the first successful load
    /// and again after ReleaseBip.
    /// </summary>
    private GameObject mBip;
    private bool mIsBipReady = false;

    /// <summary>
    /// Shadow flag handed to each part when it is created; the setter below also pushes changes to
    /// parts that already exist.
    /// </summary>
    protected bool mUseShadow = true;
    public bool UseShadow
    {
        get { return mUseShadow; }
        set
        {
            mUseShadow = value;
            if (mBodypartDic != null)
            {
                foreach (var bodypart in mBodypartDic)
                {
                    bodypart.UseShadow = mUseShadow;
                }
            }
        }
    }

    /// <summary>
    /// Parts for the current skeleton, looked up by name. The list is cleared and rebuilt whenever
    /// a new skeleton replaces the old one.
    /// </summary>
    protected List<CreatureBodypart> mBodypartDic = new List<CreatureBodypart>();

    /// <summary>
    /// True while a skeleton request is outstanding. ReleaseBip clears it, so a load callback
    /// arriving after a release is ignored.
    /// </summary>
    private bool bLoadingBip = false;

    /// <summary>
    /// Part requests made while no skeleton was ready; ApplyBodypartResRequests drains them after
    /// the next skeleton load.
    /// </summary>
    protected Stack<CreatureCorporalityElementData> mBodypartRequestStack = new Stack<CreatureCorporalityElementData>();

    /// <summary>
    /// Full teardown that also drops every OnAvatarBipLoaded subscriber, unlike ReleaseView below.
    /// Parts are released first because their cleanup reaches the skeleton's transforms.
    /// </summary>
    public void Release()
    {
        ReleaseBodyParts();
        mBodypartRequestStack.Clear();
        OnAvatarBipLoaded = null;

        ReleaseBip();
    }

    /// <summary>
    /// Clears parts, pending requests and the skeleton but keeps event subscribers, so a later
    /// LoadBip on the same avatar still notifies its listeners.
    /// </summary>
    public void ReleaseView()
    {
        ReleaseBodyParts();
        mBodypartRequestStack.Clear();
        ReleaseBip();
    }

    public Transform GetTransform
    {
        get { return transform; }
    }

    /// <summary>
    /// With no skeleton loaded, the avatar's own transform is returned, so callers that parent to
    /// the result still get a valid parent.
    /// </summary>
    public Transform FindBone(string boneName)
    {
        if (mBip == null)
        {
            return transform;
        }
        return FindBoneRecurvsily(mBip.transform, boneName);
    }

    /// <summary>
    /// Depth-first search: Transform.Find checks only direct children, so each child subtree is
    /// searched in turn. The first match wins, and null is returned if the name is absent
    /// everywhere below tr.
    /// </summary>
    protected Transform FindBoneRecurvsily(Transform tr, string boneName)
    {
        Transform tmp = tr.Find(boneName);
        if (tmp == null)
        {
            foreach (Transform trr in tr)
            {
                tmp = FindBoneRecurvsily(trr, boneName);
                if (tmp != null)
                {
                    return tmp;
                }
            }
        }
        return tmp;
    }

    public bool IsBipReady
    {
        get { return mIsBipReady; }
    }

    public GameObject Bip
    {
        get { return mBip; }
    }

    /// <summary>
    /// Null, empty or "0" names are ignored and leave the current skeleton untouched. Otherwise the
    /// ready flag drops to false at once, so part requests queue until the new skeleton arrives.
    /// </summary>
    public void LoadBip(string bipResName)
    {
        if (string.IsNullOrEmpty(bipResName) || bipResName.Equals("0"))
        {
            return;
        }

        mIsBipReady = false;
        bLoadingBip = true;
        var request = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Stein_Bip.ToString() + "/" + bipResName);
        request.OnCallback((r) =>
        {
            try
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogErrorFormat("load role bip [{0}] fail.Error : {1}", bipResName, r.Error);
                    AlertHelper.Text(string.Format("load role bip [{0}] fail.Error", bipResName), 3);
                    return;
                }
                // The result is dropped if a release happened since the request, or if this object
                // is gone. After two overlapping LoadBip calls, the first callback to get here
                // clears the flag, so the other is dropped.
                if (!bLoadingBip || this.gameObject== null)
                    return;
                bLoadingBip = false;
                HandleBipResReady(bipResName, r.Result);
            }
            catch (Exception e)
            {
                Debug.LogError(bipResName + "  " + e.ToString());
            }
        });
    }

    /// <summary>
    /// Replaces any existing skeleton together with its parts, then instantiates the new one on
    /// this object's layer at zero local position and rotation.
    /// </summary>
    protected void HandleBipResReady(string resId, GameObject go)
    {
        if (mBip != null)
        {
            ReleaseBip();
            ReleaseBodyParts();
        }

        // Set after ReleaseBip, which resets the flag, so the avatar counts as ready from this
        // point on.
        this.mIsBipReady = true;
        if (go == null)
        {
            AlertHelper.Text(resId + " can not instance avatar", 3);
        }

        mBip = GameObject.Instantiate(go);
        mBip.layer = this.gameObject.layer;
        NGUITools.SetLayer(mBip, this.gameObject.layer);
        // Assigning transform.parent keeps world scale, so the prefab's own local scale is saved
        // and restored around the reparent.
        var tempScale = mBip.transform.localScale;
        mBip.transform.parent = this.transform;
        mBip.transform.localPosition = Vector3.zero;
        mBip.transform.localRotation = Quaternion.Euler(Vector3.zero);
        mBip.transform.localScale = tempScale;

        // Order matters: parts must exist before queued requests are applied, because
        // LoadBodypartRes finds parts by name in mBodypartDic.
        SetupBodyStruct(mBip);
        InvokeBipLoadedEvent();
        ApplyBodypartResRequests();
    }

    /// <summary>
    /// Clearing bLoadingBip first makes any in-flight skeleton callback discard its result.
    /// </summary>
    protected void ReleaseBip()
    {
        bLoadingBip = false;
        if (mBip != null)
        {
            mBip.transform.parent = null;
            GameObject.Destroy(mBip);
            mBip = null;
        }
        mIsBipReady = false;
    }

    public void ShowBodyPart(bool show)
    {
        foreach (var body in mBodypartDic)
        {
            body.ShowBodyPart(show);
        }
    }

    public void DrawWing(string id)
    {
        TryLoadBodypartRes(new CreatureCorporalityElementData("Wing", id));
    }

    public void HolsterWing()
    {
        CreatureBodypart wing = GetBodypart("Wing");
        if (wing != null)
        {
            wing.RemoveBodypart();
        }
    }

    /// <summary>
    /// 隐藏指定部件
    /// </summary>
    public void HideWeapEffectPart(string pPart)
    {
        CreatureBodypart rightWeapCb = GetBodypart(pPart);
        if (rightWeapCb != null)
            rightWeapCb.ShowBodyPart(false);
    }

    /// <summary>
    /// Moves both weapon parts, where loaded, to the "Spine1_At02" bone. UnPackWeapon restores each
    /// part's own boneName from the structure data.
    /// </summary>
    public void PackWeapon()
    {
        CreatureBodypart rightWeapCb = GetBodypart("R_Weapon");
        if (rightWeapCb != null && rightWeapCb.bodypartGo != null)
            rightWeapCb.BindToBone("Spine1_At02");


        CreatureBodypart leftWeapCb = GetBodypart("L_Weapon");
        if (leftWeapCb != null && leftWeapCb.bodypartGo != null)
            leftWeapCb.BindToBone("Spine1_At02");
    }

    public void UnPackWeapon()
    {
        CreatureBodypart rightWeapCb = GetBodypart("R_Weapon");
        if (rightWeapCb != null && rightWeapCb.bodypartGo != null)
            rightWeapCb.BindToBone(rightWeapCb.boneName);

        CreatureBodypart leftWeapCb = GetBodypart("L_Weapon");
        if (leftWeapCb != null && leftWeapCb.bodypartGo != null)
            leftWeapCb.BindToBone(leftWeapCb.boneName);
    }

    /// <summary>
    /// Loads immediately when a skeleton is ready, otherwise defers the request to the stack.
    /// </summary>
    public void TryLoadBodypartRes(CreatureCorporalityElementData bodypartData)
    {
        if (IsBipReady)
        {
            LoadBodypartRes(bodypartData);
        }
        else
        {
            mBodypartRequestStack.Push(bodypartData);
        }
    }

    /// <summary>
    /// Only acts when a skeleton is ready. A request still waiting in the stack is not removed and
    /// will load later.
    /// </summary>
    public void TryReleaseBodyPartRes(string partName)
    {
        if (IsBipReady)
        {
            CreatureBodypart bp = GetBodypart(partName);
            if (bp != null)
            {
                bp.RemoveBodypart();
            }
        }
    }

    /// <summary>
    /// Returns the first part whose name matches, or null.
    /// </summary>
    public CreatureBodypart GetBodypart(string name)
    {
        return mBodypartDic.Find(x => x.name == name);
    }

    /// <summary>
    /// A skeleton without a CreatureStructData component yields no parts, and every later part
    /// request then logs as unsupported.
    /// </summary>
    protected void SetupBodyStruct(GameObject bip)
    {
        try
        {
            if (bip == null)
            {
                return;
            }
            CreatureStructData descriptor = bip.GetComponent<CreatureStructData>();
            if (descriptor == null)
            {
                return;
            }
            foreach (var data in descriptor.bodyElementStruct)
            {
                var bodypart = CreatureBodypart.CreateBodypart(this, data, UseShadow);
                // The avatar relays each part's ready event to its own OnBodypartReady, which
                // CreatureView subscribes to.
                bodypart.OnBodypartReady += InvokeBodypartReady;
                mBodypartDic.Add(bodypart);
            }
        }
        catch(Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Stack order is LIFO: requests pushed as A then B are loaded B then A. Count is read once, so
    /// the loop pops exactly the requests present at this point.
    /// </summary>
    protected void ApplyBodypartResRequests()
    {
        var count = mBodypartRequestStack.Count;
        for (int i = 0; i < count; i++)
        {
            var elementData = mBodypartRequestStack.Pop();
            LoadBodypartRes(elementData);
        }
    }

    /// <summary>
    /// A request naming a part the skeleton doesn't define is logged and discarded.
    /// </summary>
    protected void LoadBodypartRes(CreatureCorporalityElementData partData)
    {
        var bodypart = GetBodypart(partData.bodypartName);
        if (bodypart == null)
        {
           
            Debug.LogError("Unsupport bodypart type["+ partData.bodypartName + " "+ partData.resName+"]");
           
            
        }
        else
        {
            bodypart.LoadBodypart(partData);
        }
    }

    /// <summary>
    /// Each part is unsubscribed before release so it can no longer raise events into this avatar.
    /// </summary>
    protected void ReleaseBodyParts()
    {
        foreach (var bodypart in mBodypartDic)
        {
            bodypart.OnBodypartReady -= InvokeBodypartReady;
            bodypart.RemoveBodypart();
            bodypart.Release();
        }
        mBodypartDic.Clear();
    }

    public event SteinSimpleDele OnAvatarBipLoaded;
    protected void InvokeBipLoadedEvent()
    {
        if (OnAvatarBipLoaded != null)
        {
            OnAvatarBipLoaded.Invoke();
        }
    }

    public event BodypartReadyDele OnBodypartReady;
    protected void InvokeBodypartReady(CreatureBodypart bodypart)
    {
        if (OnBodypartReady != null)
        {
            OnBodypartReady.Invoke(bodypart);
        }
    }

    /// <summary>
    /// Sets the alpha of "_Color" on every material of each loaded part's root Renderer.
    /// Renderer.materials gives per-renderer material instances, so other objects sharing the
    /// material are unaffected.
    /// </summary>
    public void SetAlpha(float alphaValue)
    {
        foreach (var bodypart in mBodypartDic)
        {
            if (bodypart.bodypartGo == null)
                continue;

            Renderer rd = bodypart.bodypartGo.GetComponent<Renderer>();
            if (rd != null)
            {
                foreach (Material material in rd.materials)
                {
                    Color c = material.GetColor("_Color");
                    c.a = alphaValue;
                    material.SetColor("_Color", c);
                }
            }
        }
    }

    /// <summary>
    /// Writes "_Alpha" as 0.3 when hiding and 1.0 otherwise; the value read first is replaced
    /// before use.
    /// </summary>
    public void SetHideAlpha(bool bHide)
    {
        foreach (var bodypart in mBodypartDic)
        {
            if (bodypart.bodypartGo == null)
                continue;

            Renderer rd = bodypart.bodypartGo.GetComponent<Renderer>();
            if (rd != null)
            {
                foreach (Material material in rd.materials)
                {
                    float v = material.GetFloat("_Alpha");
                    v = bHide ? 0.3f : 1.0f;
                    material.SetFloat("_Alpha", v);
                }
            }
        }
    }

    public void SetHideAlphaParam(float nHide)
    {
        foreach (var bodypart in mBodypartDic)
        {
            if (bodypart.bodypartGo == null)
                continue;

            Renderer rd = bodypart.bodypartGo.GetComponent<Renderer>();
            if (rd != null)
            {
                foreach (Material material in rd.materials)
                {
                    material.SetFloat("_Alpha", nHide);
                }
            }
        }
    }

    /// <summary>
    /// Only applies when a "Wing" part exists and has a loaded object.
    /// </summary>
    public void SetWingAlpha(float aValue)
    {
        CreatureBodypart wing = GetBodypart("Wing");
        if (wing != null && wing.bodypartGo != null)
        {
            wing.SetWingAlpha(aValue);
        }
    }
}
