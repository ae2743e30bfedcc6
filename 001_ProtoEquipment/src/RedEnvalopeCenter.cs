/*
 * Keeps shared red envelope state behind a lazily created singleton. That state is the last panel
 * response from the server, a cache of give notifications, and the type and index id of the packet
 * currently being opened. Callers record the current packet with SetCurRedEnvalope before
 * RemoveCurEnvalope drops it from the cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The numeric values are compared directly with the int type field of each give notification.
/// </summary>
public enum EnumRedEnvalopeType
{
    All = 2,
    Role = 3,
    System =1,
}

public class RedEnvalopeCenter 
{
    private static RedEnvalopeCenter _instance;

    public static RedEnvalopeCenter Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new RedEnvalopeCenter();
            }
            return _instance;
        }
    }

    public RedEnvalopeCenter()
    {
        CacheList = new RedEnvalopeCacheList();
    }

    public RedEnvalopeCacheList CacheList { get; set; }

    public ProtoRedPackets.C0720_RedPacketsPanelRespMessage ServerData { get; private set; }

    public void SetRedPanelData(ProtoRedPackets.C0720_RedPacketsPanelRespMessage data)
    {
        ServerData = data;
    }

    /// <summary>
    /// True when the cache holds at least one Role (3) or System (1) notification; entries of type
    /// All (2) are not counted.
    /// </summary>
    public bool IsHavaRed()
    {
        if (GetRedsByType(EnumRedEnvalopeType.Role).Count > 0 ||
            GetRedsByType(EnumRedEnvalopeType.System).Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Exceptions thrown by the cache's Add are logged rather than passed on to the caller.
    /// </summary>
    public void AddToCacheList(ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage msg)
    {
        try
        {
            CacheList.Add(msg);
        }
        catch (Exception exception)
        {
            Debug.LogError(exception);
        }
    }

    /// <summary>
    /// Builds a new queue on each call, keeping cache order and taking the entries whose type
    /// equals the enum value; for example, Role matches type 3.
    /// </summary>
    public Queue<ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage> GetRedsByType(EnumRedEnvalopeType _type)
    {
        Queue<ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage> queue = new Queue<ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage>();

        foreach (ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage item in CacheList.mList)
        {
            ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage tmp = item;
            if (tmp.type == (int)_type)
            {
                queue.Enqueue(tmp);
            }
        }
        return queue;
    }

    /// <summary>
    /// Static, so the value is shared across instances; RemoveCurEnvalope reads it.
    /// </summary>
    public static EnumRedEnvalopeType CurOpeningRedType { get; set; }

    public static string CurOpeningRedIndexId { get; set; }

    public void RemoveCurEnvalope()
    {
        RedEnvalopeCenter.Instance.CacheList.RemoveAt(RedEnvalopeCenter.CurOpeningRedType, RedEnvalopeCenter.CurOpeningRedIndexId);
    }

    public void SetCurRedEnvalope(EnumRedEnvalopeType _CurOpeningRedType, string _CurOpeningRedIndexId)
    {
        CurOpeningRedType = _CurOpeningRedType;
        CurOpeningRedIndexId = _CurOpeningRedIndexId;
    }

    public void Clear()
    {
        CacheList.Clear();
    }
}
