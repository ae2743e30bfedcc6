using System;
using System.Collections.Generic;
using ProtoHint;

/// <summary>
/// 红点系统. Keeps which red points are lit: the client's own managers switch a point with
/// OnRedPointNomrmalChange, the server with its hint messages (C1170 list, C1171 add, C1172 remove).
/// RedPoint.xml ties each point to a menu function, so a menu button shows a dot while any of its
/// points is lit. Listeners hear of every change that flips a point.
/// </summary>
public class RedPointSystem : ASteinDataForm
{
    private static RedPointSystem mInstance;

    private Dictionary<int, RedPointData> mPointDatas = new Dictionary<int, RedPointData>();
    private HashSet<int> mNormalPoints = new HashSet<int>();
    private HashSet<int> mServerPoints = new HashSet<int>();

    /// <summary>
    /// A point flipped: its id, the screen it belongs to, and whether it is now lit.
    /// </summary>
    public event Action<int, int, bool> onNormalPointChangeInvoke;

    /// <summary>
    /// A menu function's dot may have changed: its menu id and whether the flipped point is now lit.
    /// </summary>
    public event Action<int, bool> onMenuPointChangeInvoke;

    public static RedPointSystem GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new RedPointSystem();
        }
        return mInstance;
    }

    public bool IsNormalHavePoint(int id)
    {
        return mNormalPoints.Contains(id) || mServerPoints.Contains(id);
    }

    public bool IsMenuFunctionHavePoint(int menuId)
    {
        foreach (RedPointData data in mPointDatas.Values)
        {
            if (data.menuId == menuId && IsNormalHavePoint(data.id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Lights or clears a client point; nothing is told when it already was so.
    /// </summary>
    public void OnRedPointNomrmalChange(int id, bool bAdd, object param = null)
    {
        bool before = IsNormalHavePoint(id);
        if (bAdd)
            mNormalPoints.Add(id);
        else
            mNormalPoints.Remove(id);
        Notify(id, before);
    }

    /// <summary>
    /// The server's full list replaces its earlier points.
    /// </summary>
    public void OnRedPointInit(C1170_HintListRespMessage msg)
    {
        List<int> changed = new List<int>(mServerPoints);
        changed.AddRange(msg.hintIds);
        HashSet<int> before = new HashSet<int>();
        foreach (int id in changed)
        {
            if (IsNormalHavePoint(id))
                before.Add(id);
        }
        mServerPoints = new HashSet<int>(msg.hintIds);
        foreach (int id in new HashSet<int>(changed))
        {
            Notify(id, before.Contains(id));
        }
    }

    public void OnRedPointAdd(C1171_HintAddNotifyMessage msg)
    {
        bool before = IsNormalHavePoint(msg.hintId);
        mServerPoints.Add(msg.hintId);
        Notify(msg.hintId, before);
    }

    public void OnRedPointRemove(C1172_HintRemoveNotifyMessage msg)
    {
        bool before = IsNormalHavePoint(msg.hintId);
        mServerPoints.Remove(msg.hintId);
        Notify(msg.hintId, before);
    }

    /// <summary>
    /// Clears every point without telling listeners, when a role enters the game.
    /// </summary>
    public void ClearRedPointList()
    {
        mNormalPoints.Clear();
        mServerPoints.Clear();
    }

    private void Notify(int id, bool before)
    {
        bool now = IsNormalHavePoint(id);
        if (now == before)
            return;
        RedPointData data;
        mPointDatas.TryGetValue(id, out data);
        if (onNormalPointChangeInvoke != null)
            onNormalPointChangeInvoke(id, data != null ? data.uiId : 0, now);
        if (data != null && data.menuId != 0 && onMenuPointChangeInvoke != null)
            onMenuPointChangeInvoke(data.menuId, now);
    }

    protected override IClientData InternalProcessData()
    {
        RedPointData data = new RedPointData();
        data.id = ReadInt("id");
        data.menuId = ReadInt("menuId");
        data.uiId = ReadInt("uiId");
        return data;
    }

    protected override void InitAllData()
    {
        mPointDatas.Clear();
        foreach (IClientData rawData in LoadAll())
        {
            RedPointData data = rawData as RedPointData;
            if (data != null)
            {
                mPointDatas[data.id] = data;
            }
        }
        UnloadSourceData();
    }
}
