/*
 * Keeps the list of running effects and drives them. StartFX checks its inputs, takes an FXBase,
 * MaintenanceFX or BuffFX from SteinObjectPoolManager by FXType, sets it up, adds it to activeList
 * and starts it. Once Startup registers the manager, SDevidedUpdater calls FrameUpdate, which
 * updates every active effect; effects reporting IsComplete are announced with ManualRemove and
 * returned to the pool. Startup and Terminate also set and clear the default root node for effect
 * views.
 */
using UnityEngine;
using System.Collections.Generic;

public class FXManager : IHFUpdateListener
{

    #region Singleton define
    protected static FXManager _instance;
    private FXManager()
    {
    }
    public static FXManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new FXManager();
        }
        return _instance;
    }
    #endregion

    public void Startup()
    {
        AbstractEffectViewObject.DefaultRootNode = SteinSceneManager.GetInstance().EffectNode;

        SDevidedUpdater.AddUpdateListener(this);
    }


    public void Terminate()
    {
        AbstractEffectViewObject.DefaultRootNode = null;
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    #region Public methods

    /// <summary>
    /// Returns null without creating anything when the source has no transform, the name is empty,
    /// or the name is "0" or "-1". The callback is attached before StartUp so that it also receives
    /// the Start event raised there.
    /// </summary>
    public FXBase StartFX(FXType type, string fxResName, ICreatureBip source, ICreatureBip target = null, int layer = 9, Vector3 bornPos = default(Vector3), string[] effectParam = null, EffectEventDelegate OnFxEvent = null)
    {
        if (source != null && source.GetTransform == null)
        {
            return null;
        }

        if (string.IsNullOrEmpty(fxResName))
        {
            return null;
        }

        if (fxResName.Equals("0") || fxResName.Equals("-1"))
        {
            return null;
        }

        FXBase fxBase = CreateFX(type, fxResName, effectParam, layer);
        if (fxBase != null)
        {
            if (OnFxEvent != null)
            {
                fxBase.EffectViewEvent += OnFxEvent;
            }
            fxBase.StartUp(source, target, bornPos);
        }
        else
        {
            Debug.LogError("StartEffect [" + type + "][" + fxResName + "] Failed");
        }
        return fxBase;
    }

    /// <summary>
    /// Same flow as the resource-name version, but the view is built from the prefab at once and
    /// there is no layer argument.
    /// </summary>
    public FXBase StartFX(FXType type, GameObject fxPrefab, ICreatureBip source, ICreatureBip target = null, Vector3 bornPos = default(Vector3), string[] effectParam = null, EffectEventDelegate OnFxEvent = null)
    {
        if (source != null && source.GetTransform == null)
        {
            return null;
        }
        FXBase fxBase = CreateFX(type, fxPrefab, effectParam);
        if (fxBase != null)
        {
            if (OnFxEvent != null)
            {
                fxBase.EffectViewEvent += OnFxEvent;
            }
            fxBase.StartUp(source, target, bornPos);
        }
        else
        {
            Debug.LogError("StartEffect [" + type + "] Failed");
        }

        return fxBase;
    }

    /// <summary>
    /// Only effects still in activeList go back to the pool. A second call for the same effect
    /// returns false and does not pool it twice.
    /// </summary>
    public bool RemoveEffect(FXBase effect)
    {
        if(activeList.Remove(effect))
        {
            SteinObjectPoolManager.PutToPool(effect);
            return true;
        }
        return false;
    }

    public void RemoveAllEffect()
    {
        // The index advances only when a removal fails, since each successful removal shifts the
        // next effect into slot i.
        for (int i = 0; i < activeList.Count; )
        {
            if(!RemoveEffect(activeList[i]))
                ++i;
        }
        activeList.Clear();
    }

    public int GetEffectListCount()
    {
        if (activeList != null)
        {
            return activeList.Count;
        }

        return 0;
    }

    /// <summary>
    /// Example: with 5 visible players and 14 active effects this returns true, and with 15 it
    /// returns false. At 3 or fewer players the limit is 25, and above 10 players it always returns
    /// false.
    /// </summary>
    public bool CanAddBigEffect()
    {
        int playerCount = XBCharacterManager.GetInstance().GetShowPlayerCount();
        if (playerCount <= 3)
        {
            return GetEffectListCount() < 25;
        }
        else if (playerCount <= 10)
        {
            return GetEffectListCount() < 15;
        }
        else
            return false;
    }

    /// <summary>
    /// Uses the same player tiers as CanAddBigEffect with higher limits: fewer than 30, then 20,
    /// then 15 effects for more than 10 players. So it never refuses outright.
    /// </summary>
    public bool CanAddSmallEffect()
    {

        int playerCount = XBCharacterManager.GetInstance().GetShowPlayerCount();
        if (playerCount <= 3)
        {
            return GetEffectListCount() < 30;
        }
        else if (playerCount <= 10)
        {
            return GetEffectListCount() < 20;
        }
        return GetEffectListCount() < 15;
    }

    public void ClearBuffOnSceneLoad()
    {
        // Removals are collected first because RemoveEffect changes activeList, the list this loop
        // walks.
        List<FXBase> removeList = new List<FXBase>();
        for (int i = 0; i < activeList.Count; ++i)
        {
            var effect = activeList[i];
            if (effect is BuffFX)
            {
                if (!"22153".Equals(effect.ViewId))  //电视塔技能范围效果，不清除
                {
                    removeList.Add(effect);
                }

            }
        }

        for (int i = 0; i < removeList.Count; ++i)
        {
            // ManualRemove is raised before the effect goes back to the pool, while its listeners
            // are still attached.
            removeList[i].InvokeEffectEvt(EffectViewEventType.ManualRemove);
            RemoveEffect(removeList[i]);
        }

        removeList.Clear();
    }

    #endregion

    public void FrameUpdate(float deltaTime)
    {
        // i only advances for effects that stay, because RemoveEffect drops the current one and
        // the next slides into index i. Example: with [A, B, C] and B complete, i stays at 1 and C
        // is updated next at index 1.
        for (int i = 0; i < activeList.Count;)
        {
            var effect = activeList[i];
            effect.Update(deltaTime);
            if(effect.IsComplete)
            {
                effect.InvokeEffectEvt(EffectViewEventType.ManualRemove);
                RemoveEffect(effect);
            }
            else
                ++i;
        }
    }

    public void Release()
    {
        RemoveAllEffect();
    }


    public void Pause()
    {
        foreach (FXBase effect in activeList)
            effect.Pause();
    }


    public void Resume()
    {
        foreach (FXBase effect in activeList)
            effect.Resume();
    }


    #region Impl
    List<FXBase> activeList = new List<FXBase>();


    /// <summary>
    /// A pooled instance already in the list is not added again. The layer is set before Setup
    /// because the view is built with it. Setup(string) only starts the load, so the effect is
    /// listed before its view exists.
    /// </summary>
    FXBase CreateFX(FXType type, string effectRes, string[] effectParam, int layer)
    {
        FXBase fxBase = null;
        switch (type)
        {
            case FXType.Common:
                fxBase = SteinObjectPoolManager.GetFromPool<FXBase>();
                break;

            case FXType.Maintenance:
                fxBase = SteinObjectPoolManager.GetFromPool<MaintenanceFX>();
                break;

            case FXType.Buff:
                fxBase = SteinObjectPoolManager.GetFromPool<BuffFX>();
                break;
        }

        fxBase.SetEffectParams(effectParam);
        fxBase.SetLayer(layer);
        fxBase.Setup(effectRes);

        if (!activeList.Contains(fxBase))
            activeList.Add(fxBase);

        return fxBase;
    }

    FXBase CreateFX(FXType type, GameObject fxPrefab, string[] effectParam)
    {
        FXBase fxBase = null;
        switch (type)
        {
            case FXType.Common:
                fxBase = SteinObjectPoolManager.GetFromPool<FXBase>();
                break;

            case FXType.Maintenance:
                fxBase = SteinObjectPoolManager.GetFromPool<MaintenanceFX>();
                break;

            case FXType.Buff:
                fxBase = SteinObjectPoolManager.GetFromPool<BuffFX>();
                break;
        }

        fxBase.SetEffectParams(effectParam);
        fxBase.Setup(fxPrefab);

        if (!activeList.Contains(fxBase))
            activeList.Add(fxBase);

        return fxBase;
    }

    void HandleFxEvent(EffectViewEventType eventType, FXBase effect)
    {

    }

    #endregion
}
