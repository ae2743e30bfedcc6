/*
 * Wraps one pooled visual effect. It loads a prefab or is given one, builds an
 * AbstractEffectViewObject from it, and drives that view each frame, with pause, resume and event
 * forwarding. Setup by resource name loads asynchronously, while Setup by prefab builds the view
 * at once. StartUp passes the source, target and born position to the view; when an async load
 * finishes after StartUp, the load callback replays that start. View events come back through
 * EffectEventHandle, may change the target, and are raised again on EffectViewEvent with this
 * effect as the argument. The pool reset tears the view down and invalidates any load still in
 * flight.
 */
using UnityEngine;
using System;
using Albenor.Commons.Bundles;

public class FXBase : AbstractPoolObject
{
    protected string mResName;

    protected ICreatureBip source;
    protected ICreatureBip target;
    protected Vector3 bornPos;
    protected AbstractEffectViewObject mViewObject;
    protected GameObject viewGameObject;
    /// <summary>
    /// True when viewGameObject came from ObjectPoolManager, so the reset hands it back with
    /// DestroyPooled instead of destroying it.
    /// </summary>
    protected bool mIsFromPrefabPool;

    private bool _pause;

    private string[] mFxViewParams;

    /// <summary>
    /// Set by StartUp so that a view arriving later from LoadViewRes is started inside the load
    /// callback.
    /// </summary>
    private bool _started;

    /// <summary>
    /// Incremented on each load and each reset. A load callback runs only if the value it captured
    /// still matches, so a result meant for an earlier use of this pooled object is dropped.
    /// </summary>
    private int mLoadVersion;


    /// <summary>
    /// Set when loading or view creation fails; IsComplete then reports true, so the manager
    /// removes the effect.
    /// </summary>
    public bool InitFail;
    public event EffectEventDelegate EffectViewEvent;

    public string ViewId
    {
        get { return mResName; }
    }

    public ICreatureBip Source
    {
        get { return source; }
    }

    public ICreatureBip Target
    {
        get { return target; }
    }

    public AbstractEffectViewObject ViewObject
    {
        get { return mViewObject; }
    }

    /// <summary>
    /// A failed effect counts as complete. One whose view is still loading (null) does not, so it
    /// stays active until its view exists and finishes.
    /// </summary>
    public virtual bool IsComplete
    {
        get
        {
            if (InitFail)
                return true;
            if (mViewObject == null)
                return false;

            return mViewObject.IsComplete;
        }
    }

    #region 对象池管理

    protected override void InternalPOInit()
    {
    }

    /// <summary>
    /// Detaches from the view before terminating it, then disposes of the view GameObject the same
    /// way it was created. Clearing EffectViewEvent drops outside subscribers, so a reused object
    /// does not call them.
    /// </summary>
    protected override void InternalPOReset()
    {
        if (mViewObject != null)
        {
            mViewObject.effectViewEvent -= new EffectViewEventDelegate(EffectEventHandle);
            mViewObject.Terminate();
            mViewObject = null;
        }

        if (viewGameObject != null)
        {
            if (mIsFromPrefabPool)
                ObjectPoolManager.DestroyPooled(viewGameObject);
            else
                UnityEngine.Object.Destroy(viewGameObject);
            viewGameObject = null;
        }

        mResName = null;
        source = null;
        target = null;
        EffectViewEvent = null;
        _pause = false;
        _started = false;
        mLoadVersion++;
    }

    #endregion

    #region 对象方法

    /// <summary>
    /// Only starts the asynchronous load; mViewObject stays null until the callback in LoadViewRes
    /// runs.
    /// </summary>
    public virtual void Setup(string resName)
    {
        mResName = resName;
        InitFail = false;
        LoadViewRes(resName);    
    }

    /// <summary>
    /// Builds the view at once from the given prefab, using the layer set earlier through SetLayer.
    /// </summary>
    public virtual void Setup(GameObject prefab)
    {
        InitFail = false;
        mViewObject = CreateView(prefab);
        if (mViewObject == null)
        {
            Debug.LogError("Create EffectViewObject failure, id = [" + mResName + "]");
            return;
        }

        mViewObject.gameObject.layer = layer;
        ViewObject.SetLayer(layer);
        mViewObject.effectViewEvent += new EffectViewEventDelegate(EffectEventHandle);
    }

    public void SetEffectParams(string[] effectParams)
    {
        mFxViewParams = effectParams;
    }

    /// <summary>
    /// Stores the creatures and position. If the view already exists it is configured and started
    /// now; otherwise the LoadViewRes callback does this once the view loads.
    /// </summary>
    public void StartUp(ICreatureBip souce, ICreatureBip target = null, Vector3 bornPos = default(Vector3))
    {
        this.source = souce;
        this.target = target;
        this.bornPos = bornPos;

        _started = true;
        if (mViewObject != null)
        {
            ApplyViewData();
            mViewObject.Startup();
        }
        else
        {
            //StartUp Fail...
        }
    }

    public virtual void Update(float deltaTime)
    {
        if (mViewObject != null)
        {
            if (_pause)
                return;

            mViewObject.FrameUpdate(deltaTime);
        }
    }

    /// <summary>
    /// Repeated calls are ignored, and the flag also makes Update skip the view's FrameUpdate until
    /// Resume.
    /// </summary>
    public void Pause()
    {
        if (_pause)
            return;
        _pause = true;

        if (mViewObject != null)
            mViewObject.Pause();
    }

    public void Resume()
    {
        if (!_pause)
            return;
        _pause = false;
        if (mViewObject != null)
            mViewObject.Resume();
    }

    #endregion

    #region Private & help methods
    /// <summary>
    /// Raises Start to listeners before pushing params, source, target and born position into the
    /// view; the caller then calls the view's Startup.
    /// </summary>
    private void ApplyViewData()
    {
        if (mViewObject == null)
            return;

        InvokeEffectEvt(EffectViewEventType.Start);
    
        if (mFxViewParams != null)
            mViewObject.SetEffectParams(mFxViewParams);

        if (source != null)
            mViewObject.SetSource(source);

        if (target != null)
            mViewObject.SetTarget(target);

        mViewObject.SetBornPos(bornPos);
    }

    /// <summary>
    /// For Active and Move, the param is taken as the CapsuleCollider that was hit, and the owner
    /// of its SteinCharacterView becomes the new target. Move also retargets and terminates the
    /// view. Every event type is then raised again to EffectViewEvent.
    /// </summary>
    private void EffectEventHandle(EffectViewEventType type, object param)
    {
        ASteinCharacterBase targetChar = null;
        if(type == EffectViewEventType.Active || type == EffectViewEventType.Move)
        {
            CapsuleCollider collider = param as CapsuleCollider;
            SteinCharacterView charView = collider.GetComponent<SteinCharacterView>();
            targetChar = charView.ownerCharacter;
        }

        switch (type)
        {
            case EffectViewEventType.Move:
                mViewObject.SetTarget(targetChar);
                mViewObject.Terminate();
                target = targetChar;
                break;

            case EffectViewEventType.Active:
                target = targetChar;
                break;
        }


        InvokeEffectEvt(type);
    }

    #endregion

    public void InvokeEffectEvt(EffectViewEventType type)
    {
        if (EffectViewEvent != null)
        {
            EffectViewEvent.Invoke(type, this);
        }
    }


    protected void LoadViewRes(string resName)
    {
        // With resName "1001" the asset path becomes "Effect/1001".
        string resUrl = SteinResType.Effect.ToString() + "/" + resName;
        int loadVersion = ++mLoadVersion;
        var task = BundleResources.GetResources().LoadAssetAsync<GameObject>(resUrl);
        task.OnCallback((r)=> 
        {
            // Drops the result when the object has gone inactive or a newer load or reset has
            // raised mLoadVersion.
            if (Active == false || loadVersion != mLoadVersion)
                return;

            if (!string.IsNullOrEmpty(r.Error))
            {
                InitFail = true;
                UnityEngine.Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", resName, r.Error);
                return;
            }

            RoleCharacter.GetInstance().SetTmpRes(resUrl, r.Result);
            mViewObject = CreateView(r.Result);
            if (mViewObject == null)
            {
                InitFail = true;
                Debug.LogError("Create EffectViewObject failure, id = [" + mResName + "]");
                return;
            }
            mViewObject.gameObject.layer = layer;
            mViewObject.SetLayer(layer);
            mViewObject.effectViewEvent += new EffectViewEventDelegate(EffectEventHandle);
            if (_started)
            {
                ApplyViewData();
                mViewObject.Startup();
            }
        });
    }


    /// <summary>
    /// Takes the instance from ObjectPoolManager when RoleCharacter lists the prefab as preloaded,
    /// and instantiates it otherwise, recording which one in mIsFromPrefabPool for the reset.
    /// Returns null for a null prefab or on any exception.
    /// </summary>
    public AbstractEffectViewObject CreateView(GameObject prefab)
    {
    
        try
        {
            if (prefab == null)
            {
                Debug.LogError("No prefab for CreateFxView");
                return null;
            }

            mIsFromPrefabPool = false;
            if (RoleCharacter.GetInstance().IsInPreLoadObject(prefab) == true)
            {
                mIsFromPrefabPool = true;
                GameObject go = ObjectPoolManager.CreatePooled(prefab, Vector3.zero, Quaternion.identity, null);
                viewGameObject = go;
            }
            else
                viewGameObject = GameObject.Instantiate(prefab);

            AbstractEffectViewObject viewObject = viewGameObject.GetComponent<AbstractEffectViewObject>();
            viewObject.SetLayer(layer);
            viewObject.PreProcess();

            return viewObject;
        }
        catch(Exception e)
        {
            Debug.LogErrorFormat("FxBase create[{0}] error.Error:{1} ", prefab.name, e.StackTrace);
        }

        return null;

    }

    /// <summary>
    /// Read when the view is built by Setup, CreateView and the load callback, which is why it has
    /// to be set before Setup.
    /// </summary>
    private int layer;
    /// <summary>
    /// 目前只支持再setup之前调用.
    /// </summary>
    public void SetLayer(int layer)
    {
        this.layer = layer;
    }

}
