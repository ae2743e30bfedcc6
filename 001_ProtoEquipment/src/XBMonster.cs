/*
 * Monster actor: adds spawn-position and camera fields, and overrides notSelect with scene and
 * timed rules.
 */
using UnityEngine;

public class XBMonster : XBActor
{
    public XBMonster(string id)
        : base(XBActorType.Monster,id)
    { }

    //出生位置
    public UnityEngine.Vector2 bornPos;
    public bool fakePatrol;
    public bool lockCamera;
    public float unSelectTime;
    public float unSelectTimeStart;

    /// <summary>
    /// Checked in order: the data flag, then any non-enemy monster in UnionCityMap scenes, then a
    /// timed window. The window keeps the monster unselectable while realtimeSinceStartup minus
    /// unSelectTimeStart is below unSelectTime (start 100, time 3: true at 101.5). The first read
    /// after expiry resets unSelectTime to 0.
    /// </summary>
    public override bool notSelect
    {
        get
        {
            if (characterData.notSelect) return true;

            //是单机版城战 自己派系的城门不能选中
            if (SteinSceneManager.GetInstance().sceneType == SceneType.UnionCityMap
                && this.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                return true;
            }

            if (unSelectTime == 0f)
            {
                return false;
            }
            if (UnityEngine.Time.realtimeSinceStartup - unSelectTimeStart < unSelectTime)
            {
                return true;
            }
            unSelectTime = 0f;

            return false;
        }
    }
}
