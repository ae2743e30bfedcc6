/*
 * Plain data holder for one navigation request: a destination, the kind of navigation as a
 * NavFlag, and optional map, NPC, task and shortcut details plus three untyped parameters. It has
 * no behaviour of its own, so callers either set the fields directly or use the constructor.
 */
using System;
using UnityEngine;

public class NavSession
{
    public enum NavFlag
    {
        None = 0,
        TaskTalk = 1,
        TaskKill = 2,
        TaskGather = 3,
        TaskSearch = 4,
        BattleField = 5,
        Chest = 6,
        AutoFight = 7,
        Npc = 8,
        KillDevilOrder = 9,
        Worship = 10,
        GiveExp = 11,
        Spellcaster = 12,
        Treasure = 13,
        Progress = 14,
        LifeSkillGather = 15,
        WorldTrans = 16,
        HallWorship = 17,
        UnionFight = 18,
        AutoFollow = 19,
        Fjdx = 20,
        Organ = 21,
        TaskJump = 22,
        GuideJump = 23,
        NpcRelation = 24,
        TaskCamera = 25,
        NormalGather = 26,
        SoulGather = 27,
        GotoActiveOrgan = 28,
        GotoPos = 29,
        SquareDance = 30,
        NpcGuard = 31,
        GotoChatPos = 32,
        GotoRideBus = 33,
        LearnSkill = 34
    }

    public int taskId;
    public NavSession.NavFlag flag;
    public NavSession.NavFlag rightFlag;
    public string npcid;
    public Vector3 dest;
    public Vector3 targetMapDest;
    public object param;
    public object param2;
    public object param3;
    public int shortCut;
    /// <summary>
    /// The default of "-1" applies to both constructors, so a session always carries "-1" unless a
    /// map id is supplied.
    /// </summary>
    public string mapid = "-1";

    public NavSession() {}

    /// <summary>
    /// Only dest, npcid, taskId, flag, shortCut, param and mapid are set here; rightFlag stays
    /// None, targetMapDest stays the zero vector, and param2 and param3 stay null.
    /// </summary>
    public NavSession(Vector3 dest, NavSession.NavFlag navFlag = NavSession.NavFlag.None, string mapid = "-1", string npcid = null, int taskid = 0, int shortCut = 0, object param = null)
    {
        this.dest = dest;
        this.npcid = npcid;
        this.taskId = taskid;
        this.flag = navFlag;
        this.shortCut = shortCut;
        this.param = param;
        this.mapid = mapid;
    }
}
