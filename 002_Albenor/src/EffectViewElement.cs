/*
 * Describes one piece of a compound effect and drives its live copy. Startup takes a pooled copy
 * of the prefab and places it at a source bone or at a fixed position. It can also aim and stretch
 * the copy toward the target, then starts its particles. Pause, Resume and Simulate act on the
 * first particle system in the copy. They add or remove the extra start rotation in matching
 * pairs. A static name-keyed table chooses which prefab each pool is built from.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EffectViewElement
{
    public GameObject effectPrefab;
    public float startTime;
    /// <summary>
    /// Duration in seconds after startTime. The end-time ordering treats a negative value as having
    /// no end.
    /// </summary>
    public float lastTime;
    public Vector3 offsetPosition;
    public Quaternion direction;
    public string mountPos = string.Empty;
    public FXMountType mountType = FXMountType.MOUNT;
    public bool isStatic = false;

    [HideInInspector]
    public bool showOnStart = true;

    [NonSerialized]
    public int index = -1;
    GameObject effectObject;

    public GameObject EffectObject
    {
        get
        {
            return effectObject;
        }
    }

    /// <summary>
    /// For example, a startTime of 0.5 and a lastTime of 2 give an endTime of 2.5.
    /// </summary>
    public float endTime
    {
        get
        {
            return startTime + lastTime;
        }
    }

    /// <summary>
    /// The first prefab seen under a name is returned for every later prefab with that name, so
    /// same-named prefabs share one pool. A stored entry that has become null is replaced.
    /// </summary>
    public static GameObject GetEffectPrefabFromDic(GameObject pObj)
    {
        if (sEffectPrefabDic.ContainsKey(pObj.name)
            && sEffectPrefabDic[pObj.name] != null)
        {
            return sEffectPrefabDic[pObj.name];
        }
        else
        {
            sEffectPrefabDic[pObj.name] = pObj;
            return pObj;
        }
    }

    public static void ReleasePrefabDic()
    {
        foreach (var prefab in sEffectPrefabDic.Values)
        {
            ObjectPoolManager.DestroyPoolsByPrefab(prefab);
        }
        sEffectPrefabDic.Clear();
    }

    public static Dictionary<string, GameObject> sEffectPrefabDic = new Dictionary<string, GameObject>();

    [NonSerialized]
    public bool terminateFlag = false;

    public bool Startup(ICreatureBip source, ICreatureBip target, float additionRotation = 0, Vector3 bornPos = new Vector3())
    {
        // Returns true without spawning when a source or target is given but has no transform.
        // False comes back only when the prefab is missing.
        if (source != null && source.GetTransform == null)
        {
            return true;
        }
        if (target != null && target.GetTransform == null)
        {
            return true;
        }
        Transform mount = null;
        // Falls back to the source's own transform when mountPos names no bone. With no source,
        // there is no mount and the copy is placed in world space.
        if (source != null)
        {
            mount = source.FindBone(mountPos);
            if (mount == null)
            {
                mount = source.GetTransform;
            }
        }
        if (effectPrefab == null)
        {
            return false;
        }
        if (mount != null)
        {
            // The copy spawns at the bone plus offsetPosition with the source's rotation, then is
            // turned further by direction.
            effectObject = ObjectPoolManager.CreatePooled(GetEffectPrefabFromDic(effectPrefab.gameObject), mount.position + offsetPosition, source.GetTransform.rotation);
            effectObject.transform.Rotate(direction.eulerAngles);
        }
        else
        {
            effectObject = ObjectPoolManager.CreatePooled(GetEffectPrefabFromDic(effectPrefab.gameObject), offsetPosition, direction);
        }
        // Parenting to a null mount leaves the copy at the scene root, which the NO_MOUNT check
        // below then handles.
        effectObject.transform.parent = mount;
        effectObject.transform.localScale = Vector3.one;

        if (mount != null) NGUITools.SetLayer(effectObject.gameObject, mount.gameObject.layer);

        if (target != null)
        {
            float dis = Vector3.Distance(source.GetTransform.position, target.GetTransform.position);
            ResetParticleSystemParam(mount, target.GetTransform, dis);
        }

        if (mountType == FXMountType.NO_MOUNT || effectObject.transform.parent == null)
        {
            effectObject.transform.parent = AbstractEffectViewObject.DefaultRootNode;
            effectObject.transform.localScale = Vector3.one;
            // A zero bornPos counts as not given, so the spawn position is kept.
            if (!bornPos.Equals(Vector3.zero))
            {
                EffectObject.transform.localPosition = bornPos;
            }
        }
        if (mountType == FXMountType.MOUNT_LOCAL && mount != null)
        {
            effectObject.transform.localPosition = offsetPosition;
            effectObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        if (mountType == FXMountType.MOUNT_FACE_CAMERA)
        {
            SimpleBillboard bill = SteinGeneralUtils.EnsureComponent<SimpleBillboard>(effectObject.gameObject);
            bill.target = Camera.main.transform;
        }

        // Renderer objects take the layer given to SetLayer, which overrides the mount layer set
        // above for those objects.
        Renderer[] renders = effectObject.GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            if (render != null)
            {
                render.enabled = showOnStart;
                render.gameObject.layer = layer;
            }
        }
        this._additionRotation = additionRotation;

        // Resume adds the rotation offset once and plays. Pause subtracts it, so Terminate, which
        // pauses first, returns the pooled system to its earlier startRotation.
        this.Resume();
        return true;
    }

    public void Terminate()
    {
        if (effectObject != null)
        {
            this.Pause();
            // Once this flag is set, Pause, Simulate and Resume return at once.
            terminateFlag = true;
            effectObject.transform.parent = AbstractEffectViewObject.DefaultRootNode;
            ObjectPoolManager.DestroyPooled(effectObject);
            effectObject = null;
        }
    }

    public void Pause()
    {
        if (terminateFlag || effectObject == null)
        {
            return;
        }
        ParticleSystem ps = effectObject.GetComponentInChildren<ParticleSystem>();
        if (ps != null)
        {
            if (!isStatic) ps.startRotation -= _additionRotation;
            ps.Pause();
        }
    }

    public void Simulate()
    {
        if (terminateFlag || effectObject == null)
        {
            return;
        }
        ParticleSystem ps = effectObject.GetComponentInChildren<ParticleSystem>();
        if (ps != null)
        {
            if (!isStatic) ps.startRotation += _additionRotation;
            // Restarts the system and fast-forwards it to its current time before playing again.
            ps.Simulate(ps.time);
            ps.Play();
        }
    }

    public void Resume()
    {
        if (terminateFlag || effectObject == null)
        {
            return;
        }
        ParticleSystem ps = effectObject.GetComponentInChildren<ParticleSystem>();
        if (ps != null)
        {
            if (!isStatic) ps.startRotation += _additionRotation;

            ps.Play();
        }
    }

    public void ResetParticleSystemParam(Transform source, Transform target, float distance)
    {
        // Only effects with AdjustScaleElementObj parts are turned toward the target and resized
        // to the distance.
        AdjustScaleElementObj[] elements = effectObject.GetComponentsInChildren<AdjustScaleElementObj>();
        if (elements == null || elements.Length < 1)
        {
            return;
        }
        effectObject.transform.rotation = RotateTowards(source, target);

        foreach (var element in elements)
        {
            element.ResetScaleLength(distance);
        }
    }

    /// <summary>
    /// 朝向方向
    /// </summary>
    public Quaternion RotateTowards(Transform source, Transform target)
    {

        Vector3 vec = target.position - source.position;
        // Coincident positions give identity instead of calling LookRotation with a zero vector.
        if (vec == Vector3.zero) { return Quaternion.identity; }

        Quaternion _rot = Quaternion.LookRotation(vec);
        return _rot;
    }

    public void SetLayer(int layer)
    {
        this.layer = layer;
    }
    private int layer;
    float _additionRotation;
}
