/*
 * Keeps one queue of reusable objects per type, used through static methods.
 * SteinObjectPoolManager looks up the SteinObjectPool for a type, or creates it lazily. On the way
 * out the key is typeof(T); on the way in it is the object's runtime type. The pool calls POInit
 * on every object it returns and POReset on every object it takes back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 基础对象池。
/// </summary>
public class SteinObjectPool
{
    private Type _type = null;
    private Queue<AbstractPoolObject> objectQueue = new Queue<AbstractPoolObject>();
    private const int CreateStep = 4;

    public SteinObjectPool(Type type)
    {
        _type = type;
    }


    public AbstractPoolObject GetPoolObject()
    {
        AbstractPoolObject result = null;
        if (objectQueue.Count > 0)
        {
            result = objectQueue.Dequeue();
        }
        else
        {
            // An empty queue gets CreateStep new objects queued and one more created for the
            // caller, so the first call builds 5 and leaves 4 waiting.
            for (int i = 0; i < CreateStep; i++)
            {
                result = Activator.CreateInstance(_type) as AbstractPoolObject;
                objectQueue.Enqueue(result);
            }
            result = Activator.CreateInstance(_type) as AbstractPoolObject;
        }

        result.POInit();

        return result;
    }

    public void PutToPool(AbstractPoolObject poolObject)
    {        
        poolObject.POReset();
        // The queue is not checked for the object, so putting one back twice queues it twice.
        objectQueue.Enqueue(poolObject);
    }

    public void ReleasePool()
    {
    }
}

//T为继承自PoolObject的类
public class SteinObjectPoolManager
{
    static readonly object _lockHelper = new object();

    static Dictionary<Type, SteinObjectPool> PoolMap = new Dictionary<Type, SteinObjectPool>();

    private static SteinObjectPoolManager _instance = null;

    private SteinObjectPoolManager()
    {
    }

    public static SteinObjectPoolManager GetInstance()
    {
        if (_instance == null)
        {
            lock (_lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new SteinObjectPoolManager();
                }
            }
        }

        return _instance;
    }

    /// <summary>
    /// 从池子里面取出
    /// </summary>
    /// <returns></returns>
    public static T GetFromPool<T>() where T : AbstractPoolObject
    {
        Type type = typeof(T);
        if (!PoolMap.ContainsKey(type))
        {
            PoolMap.Add(type, new SteinObjectPool(type));
        }

        return PoolMap[type].GetPoolObject() as T;
    }

    public static AbstractPoolObject GetFromPool(Type type)
    {
        if (!PoolMap.ContainsKey(type))
        {
            PoolMap.Add(type, new SteinObjectPool(type));
        }

        return PoolMap[type].GetPoolObject();
    }

    /// <summary>
    /// 压回池子
    /// </summary>
    /// <param name="poolObject"></param>
    public static void PutToPool(AbstractPoolObject poolObject)
    {
        Type type = poolObject.GetType();
        // Returning an object whose type has no pool yet creates the pool and logs a warning, then
        // queues the object as usual.
        if (!PoolMap.ContainsKey(type))
        {
            PoolMap.Add(type, new SteinObjectPool(type));
            Debug.LogWarning(poolObject.ToString() + " 在池子没有被创建的时候尝试放回池子");
        }

        PoolMap[type].PutToPool(poolObject);
    }
}
