/*
 * Keeps static registries of distance-based LOD objects and drives them once per frame.
 * LODObject.Init registers each object through AddDecal, which gives it the current observer and
 * files it in the decal list or the group list. LateUpdate then calls LODUpdate on every
 * registered decal and group. SetObserver pushes a new shared observer to all of them,
 * AddDoodadToGroup attaches a runtime object to a group by name, and Release empties both lists.
 */
using UnityEngine;
using System.Collections.Generic;

///<summary>
/// LOD管理器 负责管理各LOD片面/组 流程控制请查看文档
///</summary>
public class LODManager : MonoBehaviour {
    static List<LODObjDecal> mDecalObjects = new List<LODObjDecal>();
    static List<SteinLODGroup> mGroupObjects = new List<SteinLODGroup>();
    static GameObject mObserver;

    public bool disableForDebug;

    void Start () {
	}

    /// <summary>
    /// LateUpdate runs after every Update, so this frame's movement is counted; because the lists
    /// are static, each enabled manager instance updates all objects.
    /// </summary>
    void LateUpdate()
    {
        if (disableForDebug)
            return;

        foreach (var decal in mDecalObjects)
        {
            decal.LODUpdate();
        }

        foreach (var grp in mGroupObjects)
        {
            grp.LODUpdate();
        }
    }

    public static void AddDecal(LODObject obj)
    {
        if (mObserver != null)
        {
            obj.SetObserver(mObserver.transform);
        }
        if (obj is LODObjDecal)
        {
            if (mDecalObjects.Contains(obj as LODObjDecal))
                return;

            mDecalObjects.Add(obj as LODObjDecal);
        }
        if (obj is SteinLODGroup)
        {
            if (mGroupObjects.Contains(obj as SteinLODGroup))
                return;

            mGroupObjects.Add(obj as SteinLODGroup);
        }
    }

    /// <summary>
    /// 动态加载的doodad调用次关联到group以供lod逻辑控制
    /// </summary>
    /// <param name="groupName"></param>
    /// <param name="doodad"></param>
    public static void AddDoodadToGroup(string groupName,GameObject doodad)
    {
        // Matches the group's GameObject name; the first match wins and an unknown name does
        // nothing.
        SteinLODGroup grp = mGroupObjects.Find(X => X.name == groupName);
        if (grp == null) return;
        grp.AddItem(doodad);

    }
    public static void SetObserver(GameObject observer)
    {
        mObserver = observer;
        foreach (var dchObj in mGroupObjects)
        {
            dchObj.SetObserver(mObserver == null ? null : mObserver.transform);
        }
        foreach (var decal in mDecalObjects)
        {
            decal.SetObserver(mObserver == null ? null : mObserver.transform);
        }
    }

    public static void Release()
    {
        if (mGroupObjects != null) mGroupObjects.Clear();
        if (mDecalObjects != null) mDecalObjects.Clear();
    }
}
