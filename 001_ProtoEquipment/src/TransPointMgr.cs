/*
 * A lazily created singleton keeps the jump points the server sends for each map, finds a chain of
 * jumps between maps, and holds a set of ground effects keyed by index. SetTransInfo rebuilds
 * three dictionaries: raw points per map, one JumpTarget per point target per map, and world map
 * info per map id. GetMapJumpPointForCrossMap runs the depth-first PathHelper, which leaves the
 * route in a stack that GetNextTargetMap and GetCrossMapCount read afterwards. AddMapEffInfo adds,
 * releases or reloads MapEffectInfo objects, each of which loads one effect asynchronously and
 * drops it onto the ground found by a downward raycast.
 */
using ProtoMap;
using Albenor.Commons.Bundles;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TransformPointManager
{
    /// <summary>
    /// Route of the last search. Each pushed JumpTarget leaves one map, so the bottom element
    /// leaves the starting map.
    /// </summary>
    private Stack<JumpTarget> queueMap = new Stack<JumpTarget>();
    /// <summary>
    /// Maps already expanded during the current search. PathHelper adds to it, and only
    /// GetMapJumpPointForCrossMap clears it.
    /// </summary>
    private List<string> mapHasBeenFound = new List<string>();

    private static TransformPointManager mInstance;
    /// <summary>
    /// Keyed by source map id, with one entry for each target of each point on that map.
    /// </summary>
    private Dictionary<string, List<JumpTarget>> transPointJumpKeyDic;
    private Dictionary<string, List<MapJumpPointDataItem>> transPointMapKeyDic;
    private Dictionary<string, WorldMapInfoItem> worldMapInfoDic;
    private GameObject answerView1;
    private GameObject answerView2;
    private Dictionary<int, MapEffectInfo> _mapEffInfoDic = null;

    #region Interface
    public static TransformPointManager GetInstance()
    {
        if (mInstance == null)

            mInstance = new TransformPointManager();

        return mInstance;
    }

    public void SetTransInfo(C0207_MapJumpPointDataNotifyMessage notify)
    {
        // All three dictionaries are replaced, so a new notification discards earlier points.
        // AddTransPointInfo, RemoveTransPointInfo and GetMapInfo need this to have run once,
        // because the dictionaries start null.
        transPointJumpKeyDic = new Dictionary<string, List<JumpTarget>>();
        transPointMapKeyDic = new Dictionary<string, List<MapJumpPointDataItem>>();
        worldMapInfoDic = new Dictionary<string, WorldMapInfoItem>();
        for (int i = 0; i < notify.mapJumpPointDataItemList.Count; i++)
        {
            AddTransPointInfo(notify.mapJumpPointDataItemList[i]);
        }
        for (int i = 0; i < notify.worldMapInfoItemList.Count; i++)
        {
            // Dictionary.Add throws ArgumentException if the list repeats a mapId.
            worldMapInfoDic.Add(notify.worldMapInfoItemList[i].mapId, notify.worldMapInfoItemList[i]);
        }
    }


    /// <summary>
    /// Appends the item under its mapId, then builds one JumpTarget per entry in its targetList. An
    /// item with two targets adds two JumpTargets, and an item with none is stored only in
    /// transPointMapKeyDic.
    /// </summary>
    public void AddTransPointInfo(MapJumpPointDataItem item)
    {
        if (transPointMapKeyDic.ContainsKey(item.mapId))
        {
            transPointMapKeyDic[item.mapId].Add(item);
        }
        else
        {
            List<MapJumpPointDataItem> list = new List<MapJumpPointDataItem>();
            list.Add(item);
            transPointMapKeyDic.Add(item.mapId, list);
        }
        for (int i = 0; i < item.targetList.Count; i++)
        {
            JumpTarget target = new JumpTarget(item, item.targetList[i]);
            if (transPointJumpKeyDic.ContainsKey(item.mapId))
            {
                transPointJumpKeyDic[item.mapId].Add(target);
            }
            else
            {
                List<JumpTarget> list = new List<JumpTarget>();
                list.Add(target);
                transPointJumpKeyDic.Add(item.mapId, list);
            }
        }

    }

    /// <summary>
    /// The point list is changed, and the map's JumpTarget entries in transPointJumpKeyDic, which
    /// is the lookup that path search uses, are rebuilt from the points that remain. The match is
    /// on jumpPointId.
    /// </summary>
    public void RemoveTransPointInfo(string mapId, int jumpId)
    {
        if (transPointMapKeyDic.ContainsKey(mapId))
        {
            // Only the first point whose jumpPointId matches is removed; if none matches, nothing
            // changes.
            MapJumpPointDataItem item = transPointMapKeyDic[mapId].Find((o) => { return o.jumpPointId == jumpId; });
            if (item != null)
            {
                transPointMapKeyDic[mapId].Remove(item);
                if (transPointJumpKeyDic.ContainsKey(mapId))
                {
                    List<JumpTarget> targets = transPointJumpKeyDic[mapId];
                    // JumpTarget keeps no reference to the item it came from, so the list is
                    // cleared and rebuilt from the remaining points rather than filtered.
                    targets.Clear();
                    foreach (MapJumpPointDataItem rest in transPointMapKeyDic[mapId])
                    {
                        for (int i = 0; i < rest.targetList.Count; i++)
                        {
                            targets.Add(new JumpTarget(rest, rest.targetList[i]));
                        }
                    }
                }

                // When the map is the current scene, the area for this jump id is also taken out
                // of the scene.
                if (mapId.Equals(SteinSceneManager.GetInstance().CurSceneId))
                {
                    SteinSceneManager.GetInstance().RemoveSceneArea(jumpId);

                }
            }

        }
    }
    //按地图id查询切换点
    public List<JumpTarget> GetJumpPointByMapId(string mapid)
    {
        if (transPointJumpKeyDic != null && transPointJumpKeyDic.ContainsKey(mapid))
        {
            return transPointJumpKeyDic[mapid];
        }
        return null;
    }

    public List<MapJumpPointDataItem> GetTransPointByMapId(string mapid)
    {
        if (transPointMapKeyDic != null && transPointMapKeyDic.ContainsKey(mapid))
        {
            return transPointMapKeyDic[mapid];
        }
        return null;
    }

    /// <summary>
    /// Matches on jumpId, not on jumpPointId as RemoveTransPointInfo does, and returns the first
    /// match or null.
    /// </summary>
    public MapJumpPointDataItem GetTransPointByMapId(string curSceneId, int areaId)
    {
        if (transPointMapKeyDic != null && transPointMapKeyDic.ContainsKey(curSceneId))
        {
            for (int i = 0; i < transPointMapKeyDic[curSceneId].Count; i++)
            {
                if (transPointMapKeyDic[curSceneId][i].jumpId == areaId)
                {
                    return transPointMapKeyDic[curSceneId][i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The lists are emptied but their keys stay. Afterwards GetJumpPointByMapId returns an empty
    /// list instead of null, and PathHelper finds no jumps from this map.
    /// </summary>
    public void ClearTransPointByMapId(string mapid)
    {
        if (transPointMapKeyDic != null && transPointMapKeyDic.ContainsKey(mapid))
        {
            transPointMapKeyDic[mapid].Clear();
        }
        if (transPointJumpKeyDic != null && transPointJumpKeyDic.ContainsKey(mapid))
        {
            transPointJumpKeyDic[mapid].Clear();
        }
    }

    /// <summary>
    /// Returns null for an unknown scene id; WorldMapUI uses that to disable maps without info.
    /// </summary>
    public WorldMapInfoItem GetMapInfo(string sceneid)
    {
        if (worldMapInfoDic.ContainsKey(sceneid))
        {
            return worldMapInfoDic[sceneid];
        }
        return null;
    }

    /// <summary>
    /// 跨地图 返回终点
    /// </summary>
    public Vector3 GetMapJumpPointForCrossMap(string curSceneId, string targetSceneId)
    {
        // Both lists are cleared so each search starts with an empty route and no visited maps.
        queueMap.Clear();
        mapHasBeenFound.Clear();
        if (PathHelper(curSceneId, targetSceneId))
        {
            JumpTarget[] targetarr = queueMap.ToArray();
            // Stack.ToArray lists items top first, so the last element is the first jump pushed.
            // For a route A to B to C, the stack holds A→B then B→C and the array is [B→C, A→B].
            // The result is the x and z of the jump point on map A, with y 0.
            return new Vector3(targetarr[targetarr.Length - 1].x, 0, targetarr[targetarr.Length - 1].z);
        }
        // -Vector3.one, that is (-1,-1,-1), is returned when the two scenes are the same or no
        // route exists.
        return -Vector3.one;
    }

    /// <summary>
    /// For a route A to B to C this is 2. A failed search pops every jump it pushed, so the count
    /// is then 0.
    /// </summary>
    public int GetCrossMapCount()
    {
        return queueMap.Count;
    }

    public void ClearMapJumpPath()
    {
        queueMap.Clear();
    }

    public string GetNextTargetMap()//获取下一张地图信息
    {
        if (queueMap.Count <= 0)
        {
            return null;
        }
        JumpTarget[] targetarr = queueMap.ToArray();
        // Reads the bottom of the stack, as GetMapJumpPointForCrossMap does; for A to B to C this
        // is B. Nothing is popped, so repeated calls return the same map until the route is
        // cleared or searched again.
        return targetarr[targetarr.Length - 1].targetMapId;
    }

    /// <summary>
    /// Depth-first search. Direct jumps from curSceneId to the target are tried before any
    /// recursion; then each other jump is pushed, explored, and popped if it fails. The route is
    /// the first one found in list order, not always the shortest. Each map is expanded at most
    /// once per search, because MapHasBeenFound records it on first check. Called directly, this
    /// reuses whatever stack and visited list are left from before.
    /// </summary>
    public bool PathHelper(string curSceneId, string targetSceneId)
    {
        if (curSceneId == targetSceneId)//不需要跨地图，当前地图即是目的地图
        {
            return false;
        }
        if (MapHasBeenFound(curSceneId))//地图出现死循环
        {
            return false;
        }
        var jumpPoint = GetJumpPointByMapId(curSceneId);
        if (jumpPoint == null)
        {
            return false;
        }
        for (int i = 0; i < jumpPoint.Count; i++)
        {
            if (jumpPoint[i].targetMapId == targetSceneId)
            {
                queueMap.Push(jumpPoint[i]);
                return true;
            }
        }
        for (int i = 0; i < jumpPoint.Count; i++)
        {
            queueMap.Push(jumpPoint[i]);
            // A jump that leads back to the same map is pushed, then popped at once and skipped.
            if (jumpPoint[i].targetMapId == curSceneId)
            {
                queueMap.Pop();
                continue;
            }

            if (PathHelper(jumpPoint[i].targetMapId, targetSceneId))
            {
                return true;
            }
            // This branch failed, so its jump is removed and the stack again holds only the route
            // to curSceneId.
            queueMap.Pop();
        }

        return false;
    }

    /// <summary>
    /// Linear search. An unseen map is added before false is returned, so the check also records
    /// the visit.
    /// </summary>
    private bool MapHasBeenFound(string curSceneId)
    {
        for (int i = 0; i < mapHasBeenFound.Count; i++)
        {
            if (mapHasBeenFound[i] == curSceneId)
            {
                return true;
            }
        }
        mapHasBeenFound.Add(curSceneId);
        return false;
    }
    #endregion

    //添加地图特效信息  
    public void AddMapEffInfo(List<MapEffectItem> mapEffectItemList, int type)
    {
        if (_mapEffInfoDic == null)
        {
            _mapEffInfoDic = new Dictionary<int, MapEffectInfo>(new Albenor.IntEqualityComparer());
        }
        switch (type)
        {
            case 1:
                for (int i = 0; i < mapEffectItemList.Count; i++)
                {
                    if (_mapEffInfoDic.ContainsKey(mapEffectItemList[i].indexId))
                    {
                        continue;
                    }
                    AddMapEffInfo(mapEffectItemList[i].effectId,
                               mapEffectItemList[i].mapX,
                               mapEffectItemList[i].mapY,
                               mapEffectItemList[i].mapZ,
                               mapEffectItemList[i].indexId);
                }
                break;
            case 2:
                for (int i = 0; i < mapEffectItemList.Count; i++)
                {
                    if (_mapEffInfoDic.ContainsKey(mapEffectItemList[i].indexId))
                    {
                        // After Release the entry remains, so a later type 1 for the same indexId
                        // is skipped, while type 3 can load the effect again.
                        _mapEffInfoDic[mapEffectItemList[i].indexId].Release();
                    }
                }
                break;
            case 3:
                for (int i = 0; i < mapEffectItemList.Count; i++)
                {
                    if (_mapEffInfoDic.ContainsKey(mapEffectItemList[i].indexId))
                    {
                        _mapEffInfoDic[mapEffectItemList[i].indexId].LoadMapEffItem(mapEffectItemList[i].effectId.ToString(),
                                                                                      mapEffectItemList[i].mapX,
                                                                                      mapEffectItemList[i].mapY,
                                                                                      mapEffectItemList[i].mapZ);
                    }
                }
                break;
        }

    }
    /// <summary>
    /// An index already present is ignored. An effectId of zero or less stores nothing, so the same
    /// index can still be added later with a valid id.
    /// </summary>
    public void AddMapEffInfo(int effectId, float x, float y, float z, int index)
    {
        if (_mapEffInfoDic == null)
        {
            _mapEffInfoDic = new Dictionary<int, MapEffectInfo>(new Albenor.IntEqualityComparer());
        }
        if (_mapEffInfoDic.ContainsKey(index))
        {
            return;
        }
        if (effectId > 0)
        {
            MapEffectInfo data = new MapEffectInfo();
            data.LoadMapEffItem(effectId.ToString(), x, y, z);
            _mapEffInfoDic.Add(index, data);
        }
    }

    //获取答题地上特效信息
    public void GetAnswerEffInfo()
    {
    }

    /// <summary>
    /// Every stored effect is released and the dictionary dropped; the next AddMapEffInfo creates a
    /// fresh one.
    /// </summary>
    public void ClearAnswerEff()
    {
        if (answerView1 != null)
        {
            GameObject.Destroy(answerView1);
            GameObject.Destroy(answerView2);
        }
        if (_mapEffInfoDic == null)
        {
            return;
        }
        foreach (MapEffectInfo info in _mapEffInfoDic.Values)
        {
            info.Release();
        }
        _mapEffInfoDic.Clear();
        _mapEffInfoDic = null;

    }

}


/// <summary>
/// Holds the position of a jump point on its source map and the map one of its targets leads to.
/// One is made per target, so a point with several targets yields several JumpTargets sharing the
/// same x and z.
/// </summary>
public class JumpTarget
{
    public float x;
    public float z;
    public string targetMapId;
    public int targetPosX;
    public int targetPosZ;
    public int targetDirection;

    public JumpTarget(MapJumpPointDataItem item, MapJumpPointTargetItem targetItem)
    {
        x = item.pointMapX;
        z = item.pointMapZ;
        targetMapId = targetItem.targetMapId;
    }
}

/// <summary>
/// 动态特效路径
/// </summary>
public class MapEffectInfo
{
    /// <summary>
    /// The one effect instance this object has placed; a new load destroys it before placing the
    /// next.
    /// </summary>
    private GameObject answerView2;
    private float mapx;
    private float mapz;

    /// <summary>
    /// mapx and mapz are read inside the callback, so a second call before the load finishes places
    /// the effect at the latest position. Each loaded effect replaces the one before it.
    /// </summary>
    public void LoadMapEffItem(string effid, float x, float y, float z)
    {
        mapx = x;
        mapz = z;
        // The asset path is the Effect enum name, a slash, and the effect id.
        IAsyncResult<GameObject> result = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect.ToString() + "/" + effid.ToString());
        result.OnCallback((r) =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                // On a load error only a warning is logged, and any effect already placed stays.
                Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", effid.ToString(), result.Error);
                return;
            }
            if (answerView2 != null)
            {
                GameObject.Destroy(answerView2);
            }
            answerView2 = GameObject.Instantiate(r.Result);
            NGUITools.SetLayer(answerView2, (int)GameLayerMask.RoleLayer);
            answerView2.transform.SetParent(SteinSceneManager.GetInstance().EffectNode, false);
            RaycastHit pRay;
            // The ray starts at height 400 above the stored x and z and runs 500 units down, so it
            // reaches y = -100, hitting only layer 11. The y passed in is added to the hit height.
            // If nothing is hit, the effect keeps the local position it got under EffectNode.
            if (Physics.Raycast(new Vector3(mapx, 400, mapz), Vector3.down, out pRay, 500, 1 << 11))
            {
                answerView2.transform.position = new Vector3(pRay.point.x, pRay.point.y + y, pRay.point.z);
            }

        }
            );
    }
    /// <summary>
    /// Only destroys the object; the reference stays, and Unity treats a destroyed object as equal
    /// to null, so a later load or Release skips it.
    /// </summary>
    public void Release()
    {
        if (answerView2 != null)
        {
            GameObject.Destroy(answerView2);
        }
    }

}
