/*
 * Body part that binds a skinned mesh to the owning avatar's skeleton. CreateBodypart lets the
 * base build mBodypartGo, makes sure it has a SkinnedMeshRenderer, resolves the bone names listed
 * in the template's BodyElementBoneInfo under the avatar's Bip transform, and assigns the bones,
 * the root bone and the shadow mode. The UseShadow setter keeps the renderer's shadow casting in
 * step, and BindToBone parents the part under Bip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class SMRCreatureBodypart : CreatureBodypart
{
    private SkinnedMeshRenderer mSMR;

    /// <summary>
    /// Before the renderer exists, only the base value is stored; CreateBodypart applies mUseShadow
    /// when it sets the renderer up.
    /// </summary>
    public override bool UseShadow
    {
        get
        {
            return base.UseShadow;
        }
        set
        {
            base.UseShadow = value;

            if (mSMR != null)
            {
                mSMR.shadowCastingMode = value ? UnityEngine.Rendering.ShadowCastingMode.On : UnityEngine.Rendering.ShadowCastingMode.Off;
            }
        }
    }

    protected override void DestroyBodypart()
    {
        if (mSMR != null)
        {
            // Dropping the cached renderer before base teardown means a later UseShadow set
            // changes only the base value.
            mSMR = null;
        }

        base.DestroyBodypart();
    }

    protected override void CreateBodypart(GameObject goTemplate, int matIndex = 0)
    {
        base.CreateBodypart(goTemplate, matIndex);
        if (mBodypartGo == null)
        {
            return;
        }

        mSMR = mBodypartGo.EnsureComponent<SkinnedMeshRenderer>();
        BodyElementBoneInfo bones = goTemplate.GetComponent<BodyElementBoneInfo>();

        // A missing renderer or bone info is logged and alerted, and the method returns with no
        // bones assigned.
        if (mSMR == null || bones == null)
        {
            AlertHelper.Text("Load Invalid bodypart res " + mBodypartGo.name, 3);
            Debug.LogError("Load Invalid bodypart res " + mBodypartGo.name);
            return;
        }
        
        List<Transform> bonesFound = new List<Transform>();
        // Bones that cannot be found are skipped, so the bones array holds only the transforms
        // that were found, in the order they are listed.
        foreach (string boneName in bones.bonesInfo)
        {
            Transform tran = mOwnerAvatar.Bip.transform.FindTransform(boneName);
            if (tran == null)
            {
                // The on-screen alert and error log for a missing bone appear only when
                // PublishSetting.Index is 0; otherwise the bone is skipped silently.
                if (ServerInfoHelper.GetInstance().PublishSetting.Index == 0)
                {
                    AlertHelper.Text(mOwnerAvatar.Bip.name + " DO NOT have transform [" + boneName + "]  for " + bones.gameObject.name, 3);
                    Debug.LogError(mOwnerAvatar.Bip.name + " DO NOT have transform [" + boneName + "]  for " + bones.gameObject.name);
                }
                continue;
            }

            bonesFound.Add(tran);
        }

        if (!string.IsNullOrEmpty(bones.rootBone))
        {
            mSMR.rootBone = mOwnerAvatar.Bip.transform.FindTransform(bones.rootBone);
        }
        // A SkinnedMeshRenderer matches this array by index against the mesh's bone weights, so
        // the order of the array matters.
        mSMR.bones = bonesFound.ToArray();
        mSMR.shadowCastingMode = (mUseShadow ? UnityEngine.Rendering.ShadowCastingMode.On : UnityEngine.Rendering.ShadowCastingMode.Off);
    }
    
    public override void BindToBone(string bone)
    {
        try
        {
            // Exceptions here, for example from a null part or avatar, are logged with their stack
            // trace rather than thrown.
            this.mBodypartGo.transform.parent = mOwnerAvatar.Bip.transform;
        }
        catch (System.Exception ex)
        {
            Debug.LogErrorFormat("�쳣:{0}", ex.StackTrace);
        }
    }
}
