/*
 * Represents one swappable piece of a creature, such as a weapon or a wing, bound to a named bone
 * of the owner's skeleton. The static CreateBodypart factory picks a subclass from the mesh type,
 * and Setup copies the name, mesh type and bone from the structure data. LoadBodypart fetches the
 * part's prefab asynchronously. Its callback discards the result if the owner was released or its
 * skeleton swapped, and otherwise replaces the previous instance. CreateBodypart instantiates the
 * prefab, binds it through the subclass's BindToBone, applies any replacement material and raises
 * OnBodypartReady. MeshCreatureBodypart parents the instance directly to the bone transform.
 */
using System;
using System.Runtime.CompilerServices;
using Albenor.Commons.Bundles;
using UnityEngine;
using UnityEngine.Scripting;
using Object = UnityEngine.Object;

/// <summary>
/// Creature的一个可替换部件，如武器，翅膀等等
/// </summary>
[System.Serializable]
public abstract class CreatureBodypart : IHFUpdateListener, IUpdateListener
{
    public string name = string.Empty;
    public BodypartMeshType meshType = BodypartMeshType.Mesh;
    public string boneName = string.Empty;

    protected CreatureAvatar mOwnerAvatar;
    protected GameObject mBodypartGo;
    protected Bundle mBodypartBundle;
    public abstract void BindToBone(string bone);

    public event BodypartReadyDele OnBodypartReady;

    public GameObject bodypartGo
    {
        get { return mBodypartGo; }
    }

    protected bool mUseShadow = true;

    public virtual bool UseShadow
    {
        get { return mUseShadow; }
        set { mUseShadow = value; }
    }

    protected Renderer mRenderer;

    public Transform BodypartTransform
    {
        get
        {
            if (mBodypartGo == null)
            {
                return null;
            }
            return mBodypartGo.transform;
        }
    }

    public void Setup(CreatureAvatar avatar, CreatureBodypartData cbd, bool useShadow = true)
    {
        mOwnerAvatar = avatar;

        name = cbd.name;
        meshType = cbd.meshType;
        boneName = cbd.boneName;
        mUseShadow = useShadow;
    }

    /// <summary>
    /// The skeleton's name is captured now and compared in the callback, so a part that finishes
    /// loading after a skeleton swap is not attached to the new skeleton.
    /// </summary>
    public void LoadBodypart(CreatureCorporalityElementData bodypartData)
    {
        string bipName = string.Empty;
        if (mOwnerAvatar != null && mOwnerAvatar.Bip != null)
        {
            bipName = mOwnerAvatar.Bip.name;
        }
        int matIndex = bodypartData.matIndex;
        var request = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Stein_Bip.ToString() + "/" + bodypartData.resName);
        request.OnCallback((r) =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogErrorFormat("加载角色部件 [{0}] 失败.Error：{1}", bodypartData.resName, r.Error);
                AlertHelper.Text(string.Format("加载角色部件 [{0}] 失败", bodypartData.resName), 3);
                return;
            }
            // Release sets mOwnerAvatar to null, so loads still in flight after a release end
            // here.
            if (mOwnerAvatar == null)
            {
                return;
            }
            if (!mOwnerAvatar.Bip.name.Equals(bipName))
            {
                return;
            }
            // The old instance is destroyed before the new one is created, keeping at most one
            // live object per part.
            DestroyBodypart();
            CreateBodypart(r.Result, matIndex);
            return;
        });
    }

    public void RemoveBodypart()
    {
        DestroyBodypart();
    }

    /// <summary>
    /// Only drops the cached renderer reference and destroys the instance; the bundle and owner are
    /// kept for reuse.
    /// </summary>
    protected virtual void DestroyBodypart()
    {
        if (mRenderer != null)
        {
            mRenderer = null;
        }
        if (mBodypartGo != null)
        {
            Object.Destroy(mBodypartGo);
            mBodypartGo = null;
        }
    }

    /// <summary>
    /// The argument goes straight to SetActive, so true shows the part and false hides it.
    /// </summary>
    public void ShowBodyPart(bool hide)
    {
        if (mBodypartGo != null)
            mBodypartGo.SetActive(hide);
    }

    public Transform Find(string name)
    {
        if (mBodypartGo == null)
        {
            return null;
        }
        return mBodypartGo.transform.Find(name);
    }

    /// <summary>
    /// Detaches from SDevidedUpdater, disposes the bundle and drops the owner before destroying the
    /// instance. A pending LoadBodypart callback then sees a null owner and does nothing.
    /// </summary>
    public void Release()
    {
        SDevidedUpdater.RemoveUpdateListener(this);

        if (mBodypartBundle != null)
        {
            mBodypartBundle.Dispose();
            mBodypartBundle = null;
        }
        if (mOwnerAvatar != null)
        {
            mOwnerAvatar = null;
        }
        RemoveBodypart();
    }

    private bool flashLightFlag = false;
    private const string whiteIntensity = "_WhiteIntensity";
    private float startTime = -1;
    private float flashLightSpeed = 100.0f / 22.0f;
    private const float maxEmissionValue = 1f;
    private const float minEmissionValue = 0f;
    private const float duration = 0.22f;
    private bool isStandard = false;

    /// <summary>
    /// BindToBone sets the parent; the later position and scale resets then apply in that bone's
    /// local space, and the layer is copied from the skeleton.
    /// </summary>
    protected virtual void CreateBodypart(GameObject goTemplate, int matIndex = 0)
    {
        mBodypartGo = GameObject.Instantiate(goTemplate);

        BindToBone(this.boneName);
        mBodypartGo.transform.localPosition = Vector3.zero;
        NGUITools.SetLayer(mBodypartGo, this.mOwnerAvatar.Bip.layer);
        mBodypartGo.transform.localScale = Vector3.one;
        mBodypartGo.SetActive(true);

        mRenderer = mBodypartGo.GetComponent<Renderer>();
        if (mRenderer != null)
        {
            // A replacement material is applied only if every index is in range. For example, with
            // matIndex 1 and shaderIndex 0, it needs at least two replaceMaterial entries,
            // replaceMaterial[1] non-null and a non-null material in slot 0. Properties are copied
            // into the instance at shaderIndex, not the shared asset.
            if (matIndex >= 0)
            {
                BodyElementMaterialInfo info = mBodypartGo.GetComponent<BodyElementMaterialInfo>();
                if (info != null
                      && info.replaceMaterial.Length > matIndex
                      && null != info.replaceMaterial[matIndex]
                      && mRenderer.sharedMaterials.Length > info.shaderIndex
                      && null != mRenderer.sharedMaterials[info.shaderIndex])
                {
                    mRenderer.materials[info.shaderIndex].CopyPropertiesFromMaterial(info.replaceMaterial[matIndex]);
                }
            }
            Material mat = mRenderer.material;
            // A material with "tintColor" and "albedoMap" counts as non-standard even if it also
            // has "_WhiteIntensity", because this second check runs last and overrides the first.
            // The tint and albedo are cached.
            if (mat.HasProperty(whiteIntensity))
            {
                isStandard = true;
            }

            if (mat.HasProperty("tintColor") && mat.HasProperty("albedoMap"))
            {
                isStandard = false;
                tintColor = mat.GetColor("tintColor");
                albedoMap = mat.GetTexture("albedoMap");
            }
        }

        // The owning avatar subscribes here during SetupBodyStruct, so this is how a loaded part
        // reaches the avatar's and view's ready events.
        if (OnBodypartReady != null)
        {
            OnBodypartReady(this);
        }
    }

    protected bool _emission = false;

    private Texture originalEmissionMap = null;

    private Color originalEmission = Color.black;
    private float emission = 0;
    private Color emissionValue;

    private Color tintColor = Color.white;
    private Texture albedoMap;

    /// <summary>
    /// Returns an SMR or Mesh part already set up for the avatar; any other mesh type is logged and
    /// null is returned.
    /// </summary>
    static public CreatureBodypart CreateBodypart(CreatureAvatar avatar, CreatureBodypartData cbd, bool useShadow = true)
    {
        CreatureBodypart part = null;
        switch (cbd.meshType)
        {
            case BodypartMeshType.SMR:
                part = new SMRCreatureBodypart();
                break;
            case BodypartMeshType.Mesh:
                part = new MeshCreatureBodypart();
                break;
            default:
                Debug.Log("Unhandled bodypart type [" + cbd.meshType + "]");
                break;
        }
        if (part != null)
        {
            part.Setup(avatar, cbd, useShadow);
        }

        return part;
    }

    public virtual void FrameUpdate(float delta)
    { }

    /// <summary>
    /// If the root object has no Renderer, the first direct child with one is used. Its material
    /// shader is switched, and it is cached in mRenderer so later calls skip the search and shader
    /// change. The alpha is then set on "_Color".
    /// </summary>
    public void SetWingAlpha(float aValue)
    {
        if (mBodypartGo == null)
            return;

        if (mRenderer == null)
        {
            Transform tf = null;
            for (int i = 0; i < mBodypartGo.transform.childCount; i++)
            {
                tf = mBodypartGo.transform.GetChild(i);
                mRenderer = tf.GetComponent<Renderer>();
                if (mRenderer != null)
                {
                    mRenderer.material.shader = Shader.Find("Stein/Transparent Cutoff Emission Spec Diffuse DS WriteZ");
                    break;
                }
            }
        }

        if (mRenderer != null)
        {
            Color c = mRenderer.material.GetColor("_Color");
            c.a = aValue;
            mRenderer.material.SetColor("_Color", c);
        }
    }
}

public class MeshCreatureBodypart : CreatureBodypart
{
    /// <summary>
    /// When the bone isn't found, the part is parented to the skeleton root. Local position,
    /// rotation and scale are reset so the part sits exactly at the bone's origin.
    /// </summary>
    public override void BindToBone(string bone)
    {
        Transform trans = mOwnerAvatar.FindBone(bone);
        if (trans == null)
        {
            mBodypartGo.transform.parent = this.mOwnerAvatar.Bip.transform;
        }
        else
        {
            mBodypartGo.transform.parent = trans;
        }
        mBodypartGo.transform.localPosition = Vector3.zero;
        mBodypartGo.transform.localRotation = Quaternion.identity;
        mBodypartGo.transform.localScale = Vector3.one;
    }
}
