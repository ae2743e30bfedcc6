/*
 * CreateMapBufFx builds a node for each buff under the scene's effect node and plays its effect
 * there. UpdateMapBuff has to be called each frame with the elapsed seconds; it counts every buff
 * down and destroys the ones that run out. mBuffs, keyed by buff id, is the only lasting state,
 * and DestroyAllMapBuff empties it.
 */
using System.Collections.Generic;
using ProtoRole;
using UnityEngine;

/// <summary>
/// Buffs lying on the map (C0203 on entering a map, C0303 as they appear): each shows its effect at
/// its map position until its remaining time (milliseconds) runs out. A buff sent again under the
/// same id replaces the earlier one.
/// </summary>
public class MapBuffManager
{
    private class MapBuff
    {
        public GameObject node;
        public ParticleEffectProxy fx;
        /// <summary>
        /// Seconds, converted from the server's milliseconds.
        /// </summary>
        public float remainTime;
    }

    private static MapBuffManager mInstance;

    private readonly Dictionary<int, MapBuff> mBuffs = new Dictionary<int, MapBuff>();
    /// <summary>
    /// Ids are gathered here and removed after the loop, because removing from mBuffs while
    /// enumerating it would throw.
    /// </summary>
    private readonly List<int> mExpired = new List<int>();

    public static MapBuffManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new MapBuffManager();
        }
        return mInstance;
    }

    public void CreateMapBufFx(MapBuffItem item)
    {
        DestroyMapBuff(item.buffId);
        MapBuff buff = new MapBuff();
        buff.node = new GameObject("MapBuff_" + item.buffId);
        Transform effectNode = SceneViewObject.GetInstance().effectNode;
        // Without an effect node, the buff node stays at the scene root on its default layer.
        if (effectNode != null)
        {
            buff.node.transform.parent = effectNode;
            buff.node.layer = effectNode.gameObject.layer;
        }
        buff.node.transform.position = new Vector3(item.x, 0f, item.z);
        buff.fx = new ParticleEffectProxy(buff.node);
        buff.fx.Play(item.effectId.ToString(), true);
        // For example, 2500 ms gives 2.5 seconds.
        buff.remainTime = item.remainTime / 1000.0f;
        mBuffs[item.buffId] = buff;
    }

    public void UpdateMapBuff(float deltaTime)
    {
        foreach (KeyValuePair<int, MapBuff> pair in mBuffs)
        {
            pair.Value.remainTime -= deltaTime;
            // A buff sent with no time left is removed on the next update.
            if (pair.Value.remainTime <= 0f)
            {
                mExpired.Add(pair.Key);
            }
        }
        foreach (int id in mExpired)
        {
            DestroyMapBuff(id);
        }
        mExpired.Clear();
    }

    public void DestroyAllMapBuff()
    {
        foreach (MapBuff buff in mBuffs.Values)
        {
            Release(buff);
        }
        mBuffs.Clear();
    }

    private void DestroyMapBuff(int buffId)
    {
        MapBuff buff;
        if (mBuffs.TryGetValue(buffId, out buff))
        {
            Release(buff);
            mBuffs.Remove(buffId);
        }
    }

    private static void Release(MapBuff buff)
    {
        buff.fx.Terminate();
        Object.Destroy(buff.node);
    }
}
