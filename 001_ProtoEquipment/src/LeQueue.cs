/*
 * Keeps at most one loader per key. Add starts a loader's coroutine and stores it. FrameUpdate,
 * registered with SDevidedUpdater when the singleton is built, removes finished loaders. The
 * ILoader contract lets several callers share one download through AddCallback2HandleList. The
 * indexer returns null for unknown keys.
 */
using UnityEngine;
using System.Collections;
using Albenor.Commons.Execution;
using Albenor.Commons.Asynchronous;
using System;
using System.Collections.Generic;

public interface IHFUpdate
{
    void FrameUpdate(float deltaTime);
}

public interface ILoader<T>
{
    bool IsDone();

    IEnumerator Start();

    void OnResult(Action<T> callback);

    void AddCallback2HandleList(Action<T> callback);

    void InvokeHandlers(T t);

    T GetResult();
}


public class LeQueue : IHFUpdateListener, IUpdateListener
{
    static LeQueue instance;

    Dictionary<string, ILoader<LoaderVo>> mLoaderQueue = new Dictionary<string, ILoader<LoaderVo>>();

    public static LeQueue Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LeQueue();
            }
            return instance;
        }
    }

    public LeQueue()
    {
        SDevidedUpdater.AddUpdateListener(this);
    }

    public ILoader<LoaderVo> this[string key]
    {
        get
        {
            if (mLoaderQueue.ContainsKey(key))
            {
                return mLoaderQueue[key];
            } else
                return null;
        }
    }

    public bool ContainsKey(string key)
    {
        return mLoaderQueue.ContainsKey(key);
    }

    public void Add(string key, ILoader<LoaderVo> loader)
    {
        if (!mLoaderQueue.ContainsKey(key))
        {
            // A duplicate key is ignored, and the new loader is never started.
            Task task = new Task(loader.Start(), true);
            mLoaderQueue.Add(key, loader);
        }
    }

    public void Remove(string key)
    {
        mLoaderQueue.Remove(key);
    }

    string mKey = null;

    public void FrameUpdate(float deltaTime)
    {
        foreach (KeyValuePair<string, ILoader<LoaderVo>> pair in mLoaderQueue)
        {
            // Only the last finished loader seen is recorded, so several finished loaders are
            // removed one per frame.
            if (pair.Value.IsDone())
            {
                mKey = pair.Key;
            }
        }

        if (mKey != null)
        {
            // Removing after the loop avoids changing the dictionary while it is being enumerated.
            if (mLoaderQueue.ContainsKey(mKey))
            {
                mLoaderQueue.Remove(mKey);
                mKey = null;
            }
        }
    }
}
