/*
 * Shows one effect copy for a fixed duration. Spawning creates or reactivates the copy, places it
 * relative to the source's root bone and leaves it under the default root. SetEffectParams
 * supplies the duration, and each frame adds time until that duration is reached.
 */
using UnityEngine;
using System;

public class SustainedEffectViewObject : AbstractEffectViewObject
{
    public GameObject effectPrefab;     //  特效表现
    private float interval;        //  触发时间间隔
    private float lastTime;          // 持续时间
    public Vector3 offsetPosition;
    public Quaternion direction;


    GameObject _effectObj;


    public override FXViewType effectType
    {
        get { return FXViewType.Sustain; }

    }

    public GameObject effectObj
    {
        get
        {
            return _effectObj;
        }
    }

    Transform _sourceTransform;
    Transform _targetTransform;
    float _intervaltime;
    float _lastTime;

    protected override void OnSpawned()
    {
        _lastTime = 0f;

        if (_effectObj == null)
        {
            // A destroyed copy compares equal to null in Unity, so a fresh one is instantiated
            // after despawn.
            _effectObj = UnityEngine.Object.Instantiate(effectPrefab.gameObject);
        }
        else
        {
            _effectObj.SetActive(true);
        }
        Transform mount = null;

        if (_source != null)
        {
            mount = _source.FindBone(string.Empty);
        }

        // Setting a parent keeps the world pose. Placing the offset under the mount and then
        // moving the copy to DefaultRootNode leaves it at the mount-relative spot without
        // following the mount.
        _effectObj.transform.parent = mount;
        _effectObj.transform.localPosition = offsetPosition;
        _effectObj.transform.localRotation = direction;
        _effectObj.transform.parent = DefaultRootNode;

        Renderer[] renders = _effectObj.GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            if (render != null)
            {
                render.gameObject.layer = 9;
            }
        }


        ParticleSystem ps = _effectObj.GetComponent<ParticleSystem>();
        if (ps != null)
        {
            ps.Play();
        }
    }

    protected override void OnStartup()
    {

    }

    protected override void OnDespawned()
    {
        UnityEngine.Object.Destroy(_effectObj);
    }

    public override bool IsComplete
    {

        // Completion depends on the parameters set through SetEffectParams; before they are set
        // lastTime is 0, so the effect counts as complete at once. _lastTime is reset on
        // spawn, so a reused object starts its duration again.
        get { return _lastTime >= lastTime; }
    }

    public override void FrameUpdate(float detlaTime)
    {
        // With a duration of 3 and 0.5 per frame, the sixth frame reaches 3 and EndEvent fires,
        // then again on every later frame.
        _lastTime += detlaTime;
        if (_lastTime >= lastTime )
        {
            DispatchEvent(EffectViewEventType.EndEvent);
        }
    }

    public override void SetSource(ICreatureBip source)
    {
        base.SetSource(source);
    }

    public override void SetTarget(ICreatureBip target)
    {
        base.SetTarget(target);
    }

    public void SetPostion(Vector3 pos)
    {
        // Height stays at offsetPosition.y; only x and z come from pos, in local space under the
        // current parent.
        Vector3 vector = new Vector3(pos.x, offsetPosition.y, pos.z);
        _effectObj.transform.localPosition = vector;
    }

    public override void SetEffectParams(string[] effectParam)
    {
        // Index 0 is the interval and index 1 the duration in seconds. float.Parse throws on text
        // that is not a number.
        interval = float.Parse(effectParam[0]);
        lastTime = float.Parse(effectParam[1]);
    }
}
