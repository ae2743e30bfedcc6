using UnityEngine;

/// <summary>
/// The view of an effect (FXBase drives it): made from a prefab and PreProcess-ed once, then for
/// each use given its params, source, target and birth position, started with Startup, updated
/// each frame until IsComplete, and ended with Terminate, which reports Destroy. Elapsed time runs
/// from bornTime; Pause notes when it paused so a view can leave the paused span out.
/// </summary>
public abstract class AbstractEffectViewObject : MonoBehaviour
{
    /// <summary>Where effects that follow no bone are placed (the scene's effect node).</summary>
    public static Transform DefaultRootNode;

    public float additionRotation;

    public event EffectViewEventDelegate effectViewEvent;

    protected ICreatureBip _source;
    protected ICreatureBip _target;
    protected Vector3 _bornPos;
    protected int layer;
    protected float bornTime;
    protected float pauseBornTime;
    protected bool _prePrecessed;

    public abstract FXViewType effectType { get; }

    public abstract bool IsComplete { get; }

    public abstract void FrameUpdate(float detlaTime);

    public abstract void SetEffectParams(string[] effectParam);

    protected abstract void OnSpawned();

    protected abstract void OnStartup();

    protected abstract void OnDespawned();

    public virtual void PreProcess()
    {
        if (!_prePrecessed)
        {
            _prePrecessed = true;
            InternalPreProcess();
        }
    }

    public virtual void InternalPreProcess()
    {
    }

    public void SetLayer(int layer)
    {
        this.layer = layer;
    }

    public void SetBornPos(Vector3 bornPos)
    {
        _bornPos = bornPos;
    }

    public virtual void SetSource(ICreatureBip source)
    {
        _source = source;
    }

    public virtual void SetTarget(ICreatureBip target)
    {
        _target = target;
    }

    public void Startup()
    {
        bornTime = Time.time;
        OnSpawned();
        OnStartup();
    }

    public void Terminate()
    {
        OnDespawned();
        DispatchEvent(EffectViewEventType.Destroy);
        _source = null;
        _target = null;
    }

    public virtual void Pause()
    {
        pauseBornTime = Time.realtimeSinceStartup;
    }

    public virtual void Resume()
    {
    }

    protected void DispatchEvent(EffectViewEventType type, object param = null)
    {
        if (effectViewEvent != null)
        {
            effectViewEvent(type, param);
        }
    }
}
