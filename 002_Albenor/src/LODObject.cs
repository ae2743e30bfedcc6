/*
 * Base for distance-driven LOD components. Start runs Init once, which builds subclass data in
 * InitInternal and then registers with LODManager. The manager then calls LODUpdate each frame and
 * sends observer changes through SetObserver.
 */
using UnityEngine;

public abstract class LODObject : MonoBehaviour
{
    [SerializeField]
    protected Transform Observer;
    ///<summary>
    /// LOD 初始化
    ///</summary>
    protected bool mInited;
    ///<summary>
    /// LOD 初始化内部调用
    ///</summary>
    protected abstract void InitInternal();
    ///<summary>
    /// LOD
    ///</summary>
    public abstract void LODUpdate();

    protected void Start()
    {
        Init();
    }

    protected void Init()
    {
        if (mInited) return;
        mInited = true;
        // Must run before registration, because AddDecal may call SetObserver at once and
        // SteinLODGroup's override reads the squared distances built here.
        InitInternal();
        LODManager.AddDecal(this);
    }

    

    public virtual void SetObserver(Transform observer)
    {
        Observer = observer;
    }

    ///<summary>
    /// 计算相对 gameCamera C 的距离
    ///</summary>
    protected float CalcuSqrDistance()
    {
        // With no observer the distance is 0, so everything counts as nearest and decals stay
        // active.
        if (Observer == null)
            return 0;

        Vector3 dist = transform.position - Observer.position;
        // Height is ignored: an object at (3,10,4) and an observer at (0,0,0) give (3,0,4),
        // squared length 25.
        dist.y = 0;
        return dist.sqrMagnitude;
    }
}
