using System.Collections.Generic;

/// <summary>
/// The red-envelope give notifications RedEnvalopeCenter holds, in the order they came.
/// </summary>
public class RedEnvalopeCacheList
{
    public List<ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage> mList = new List<ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage>();

    public void Add(ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage msg)
    {
        mList.Add(msg);
    }

    /// <summary>
    /// Removes the envelope being opened: the oldest cached one of its type, the one GetRedsByType
    /// hands out first (the notification carries no id of its own to match indexId against).
    /// </summary>
    public void RemoveAt(EnumRedEnvalopeType type, string indexId)
    {
        int index = mList.FindIndex(m => m.type == (int)type);
        if (index >= 0)
        {
            mList.RemoveAt(index);
        }
    }

    public void Clear()
    {
        mList.Clear();
    }
}
