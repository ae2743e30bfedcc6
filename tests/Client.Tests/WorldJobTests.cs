using System;
using System.Collections.Generic;
using ProtoAttri;
using ProtoCommon;
using ProtoMap;
using ProtoRole;
using ProtoSkill;
using UnityEngine;
using Xunit;
using static ClientHelpers;

[Collection("Client")]
public class WorldJobTests
{
    static bool settled;

    public WorldJobTests(ClientStartFixture client)
    {
        // The main menu's own scene load (a scene that is art, not shipped) ends first; then the role
        // joins the scene.
        for (int i = 0; !settled && i < 60; i++)
            PlayerLoopRunner.Frame();
        settled = true;
        RoleJoinsTheScene();
    }

    // A sprite entering view (204) waits in the character manager's queue, is created on its next
    // frame update, and leaving view (206) removes it.
    [Fact]
    public void MonsterEnteringViewIsQueuedThenCreatedAndLeavingRemovesIt()
    {
        SteinCharacterManager characters = SteinCharacterManager.GetInstance();
        SpriteViewDataItem monster = new SpriteViewDataItem { roleId = 5001, roleType = (int)XBActorType.Monster, roleName = "wolf", mapX = 300, mapZ = 400, level = 3 };
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = monster });
        Assert.Equal(monster.roleId, XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)XBActorType.Monster, 5001).roleId);
        PlayerLoopRunner.Frame();
        ASteinCharacterBase wolf = characters.FindCharacter((int)XBActorType.Monster, "5001");
        Assert.NotNull(wolf);
        Assert.Equal("wolf", wolf.CharacterModel.Name);

        Deliver(206, new C0206_SpriteViewLeaveNotifyMessage { spriteId = 5001, roleType = (int)XBActorType.Monster });
        Assert.False(characters.HaveCharacter((int)XBActorType.Monster, "5001"));
    }

    // Another player's battle pets (1372) all spawn beside it and are all kept for it, and they leave
    // the scene with it (206).
    [Fact]
    public void APlayersBattlePetsSpawnWithItAndLeaveWithIt()
    {
        SteinCharacterManager characters = SteinCharacterManager.GetInstance();
        ProtoImmortal.C1360_ImmortalBaseNotifyMessage catalogue = new ProtoImmortal.C1360_ImmortalBaseNotifyMessage();
        catalogue.baseItems.Add(new ProtoImmortal.ImmortalBaseItem { id = 1, shapeItem = new ShapeItem { bipId = 1001 } });
        Deliver(1360, catalogue);
        SteinSceneManager.GetInstance().CurSceneData.canImmortal = true;
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = 6001, roleType = (int)XBActorType.Player, roleName = "Ida" } });
        PlayerLoopRunner.Frame();
        ProtoImmortal.C1372_ImmortalBattleNotifyMessage battle = new ProtoImmortal.C1372_ImmortalBattleNotifyMessage { roleId = 6001 };
        battle.battleInfoItems.Add(new ProtoImmortal.ImmortalBattleInfoItem { immortalId = 1, instanceId = "a" });
        battle.battleInfoItems.Add(new ProtoImmortal.ImmortalBattleInfoItem { immortalId = 1, instanceId = "b" });
        Deliver(1372, battle);
        Assert.Equal(new[] { "a", "b" }, characters.FindCharacter((int)XBActorType.Player, "6001").CharacterModel.PetsIDList.Keys);
        Assert.True(characters.HaveCharacter((int)XBActorType.Pets, "6001_a"));

        Deliver(206, new C0206_SpriteViewLeaveNotifyMessage { spriteId = 6001, roleType = (int)XBActorType.Player });
        Assert.False(characters.HaveCharacter((int)XBActorType.Pets, "6001_a") || characters.HaveCharacter((int)XBActorType.Pets, "6001_b"));
        SteinSceneManager.GetInstance().CurSceneData.canImmortal = false;
    }

    static XBActorCharacter SpawnMonster(int id, float x, float z, ACTOR_RELATION relation = ACTOR_RELATION.ACTOR_RELATION_ENEMY)
    {
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = id, roleType = (int)XBActorType.Monster, roleName = "wolf", mapX = x, mapZ = z, moveSpeed = 60000, curHp = 100, maxHp = 100, forceRelation = (int)relation } });
        PlayerLoopRunner.Frame();
        return (XBActorCharacter)SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Monster, id.ToString());
    }

    static void Remove(int id)
    {
        Deliver(206, new C0206_SpriteViewLeaveNotifyMessage { spriteId = id, roleType = (int)XBActorType.Monster });
    }

    // Another sprite's walk (200) moves it towards the point over frames, its stop (213) ends it
    // where the server says (walking there when it is far off); a walk for a sprite still waiting
    // to spawn is kept and walked once it spawns.
    [Fact]
    public void WalkSyncMovesASpriteAndStopPlacesIt()
    {
        XBActorCharacter wolf = SpawnMonster(5002, 10f, 10f);
        Vector3 start = wolf.GetTransform.position;
        Deliver(200, new C0200_WalkSynchMoveRespMessage { roleId = 5002, roleType = (int)XBActorType.Monster, mapX = 20f, mapZ = 10f });
        for (int i = 0; i < 10; i++) PlayerLoopRunner.Frame();
        Vector3 now = wolf.GetTransform.position;
        Assert.True(now.x > start.x && now.x < 20f, "walking: " + start + now);
        Assert.True(wolf.IsMoving);

        Deliver(213, new C0213_WalkSynchStopRespMessage { roleId = 5002, roleType = (int)XBActorType.Monster, mapX = 15f, mapZ = 12f });
        for (int i = 0; i < 100 && wolf.IsMoving; i++) PlayerLoopRunner.Frame();
        Assert.False(wolf.IsMoving);
        // It stops at the last corner it passed, within one frame's step.
        Assert.True(Vector3.Distance(new Vector3(15f, 0f, 12f), wolf.GetTransform.position) < 0.25f, wolf.GetTransform.position.ToString());
        Remove(5002);

        // Queued and moved before it spawns: it spawns at its place and then walks to the end point.
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = 5003, roleType = (int)XBActorType.Monster, mapX = 0f, mapZ = 0f, moveSpeed = 60000 } });
        XBCharacterManager.GetInstance().Pause();
        Deliver(200, new C0200_WalkSynchMoveRespMessage { roleId = 5003, roleType = (int)XBActorType.Monster, mapX = 6.2f, mapZ = 0f });
        Assert.True(XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)XBActorType.Monster, 5003).moveToEnd);
        XBCharacterManager.GetInstance().Resume();
        PlayerLoopRunner.Frame();
        ASteinCharacterBase late = SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Monster, "5003");
        Assert.True(late.IsMoving);
        Remove(5003);
    }

    // A server-driven walk (211) carries the server time it must arrive by (the clock reply, 002, sets
    // the client's server clock): the speed is set from the distance and the time left.
    [Fact]
    public void TimedWalkArrivesByTheServersReachTime()
    {
        XBActorCharacter boar = SpawnMonster(5020, 0f, 40f);
        Deliver(2, new ProtoBase.C0002_ClockRespMessage { serverClock = 5000000 });
        Deliver(211, new C0211_NpcWalkSynchRespMessage { npcId = 5020, spriteType = (int)XBActorType.Monster,
            targetX = 6f, targetZ = 40f, curX = 0f, curY = 40f, reachClock = 5000000 + 2000 });
        for (int i = 0; i < 30; i++) PlayerLoopRunner.Frame();
        // 6 units in 2 s: 3 units a second, so about half way after a second.
        Assert.InRange(boar.GetTransform.position.x, 2.5f, 3.7f);
        for (int i = 0; i < 40 && boar.IsMoving; i++) PlayerLoopRunner.Frame();
        Assert.InRange(boar.GetTransform.position.x, 5.75f, 6.25f);
        Remove(5020);
    }

    // Attribute changes (400) land on the sprite; its death (601) kills it and clears the role's target.
    [Fact]
    public void AttributeChangeSetsHpAndDeathKillsTheSpriteAndDropsTheTarget()
    {
        XBActorCharacter wolf = SpawnMonster(5004, 3f, 3f);
        RoleCharacter.GetInstance().SetTarget(wolf);
        Deliver(400, new C0400_AttriChangeRespMessage { roleId = 5004, roleType = (int)XBActorType.Monster,
            attriList = { new AttriTypeValueItem { attriType = XBActorCommon.PropertyDefine.ATT_HP, attriValue = 40 } } });
        Assert.Equal(40, wolf.ActorModel.CurHp);

        Deliver(601, new C0601_DeathNotifyMessage { roleId = 5004, roleType = (int)XBActorType.Monster });
        Assert.True(wolf.IsDead);
        Assert.Null(RoleCharacter.GetInstance().Target);
        Remove(5004);
    }

    // A batch of deaths (402) kills the spawned sprites; a monster that died while still queued is
    // dropped so it never appears, while a queued sprite of another kind (a gather) stays.
    [Fact]
    public void DeathBatchKillsSpawnedAndDropsQueuedMonsters()
    {
        XBActorCharacter wolf = SpawnMonster(5021, 5f, 5f);
        XBCharacterManager.GetInstance().Pause();
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = 5022, roleType = (int)XBActorType.Monster } });
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = 5023, roleType = (int)XBActorType.Gather } });
        ProtoNPC.C0402_NpcDeadNotifyMessage deaths = new ProtoNPC.C0402_NpcDeadNotifyMessage();
        foreach (int[] dead in new[] { new[] { 5021, (int)XBActorType.Monster }, new[] { 5022, (int)XBActorType.Monster }, new[] { 5023, (int)XBActorType.Gather } })
            deaths.item.Add(new ProtoTml.UiItem { npcId = dead[0], roleType = dead[1] });
        Deliver(402, deaths);
        XBCharacterManager.GetInstance().Resume();
        Assert.True(wolf.IsDead);
        Assert.Null(XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)XBActorType.Monster, 5022));
        Assert.NotNull(XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)XBActorType.Gather, 5023));
        XBCharacterManager.GetInstance().RemoveSpriteFromWaiting(5023);
        Remove(5021);
    }

    // A skill's effect (301) shows each number on the sprite it hit; a zero is not shown.
    [Fact]
    public void SkillEffectShowsTheDamageNumbersOnTheSpriteHit()
    {
        XBActorCharacter wolf = SpawnMonster(5005, 4f, 4f);
        List<int> shown = new List<int>();
        wolf.OnAttChangeText += (type, size, value, caster) => shown.Add(value);
        Deliver(301, new C0301_SkillApplyEffectShowRespMessage { roleFontList = { new RoleAttributeFontItem { roleId = 5005, roleType = (int)XBActorType.Monster,
            fontList = { new FontItem { type = XBSkillResultItem.COLOR_TYPE_NORMAL, value = 37 }, new FontItem { type = XBSkillResultItem.COLOR_TYPE_NORMAL, value = 0 } } } } });
        Assert.Equal(new[] { 37 }, shown.ToArray());
        Remove(5005);
    }

    // Changing line (310, state 1) clears every other sprite, spawned or waiting, and keeps the role;
    // a refused change only tells why.
    [Fact]
    public void ChangingLineClearsEveryOtherSpriteButTheRole()
    {
        SpawnMonster(5006, 2f, 2f);
        Deliver(310, new C0310_ChangeMapLineRespMessage { state = 0, info = "busy" });
        Assert.True(SteinCharacterManager.GetInstance().HaveCharacter((int)XBActorType.Monster, "5006"));

        XBCharacterManager.GetInstance().Pause();
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = 5007, roleType = (int)XBActorType.Monster } });
        Deliver(310, new C0310_ChangeMapLineRespMessage { state = 1 });
        XBCharacterManager.GetInstance().Resume();
        PlayerLoopRunner.Frame();
        Assert.False(SteinCharacterManager.GetInstance().HaveCharacter((int)XBActorType.Monster, "5006"));
        Assert.False(SteinCharacterManager.GetInstance().HaveCharacter((int)XBActorType.Monster, "5007"));
        Assert.Same(RoleCharacter.GetInstance(), SteinCharacterManager.GetInstance().FindCharacter(RoleCharacter.GetInstance().CharacterId));
    }

    static MapJumpPointDataItem JumpPoint(string map, float x, params string[] targets)
    {
        MapJumpPointDataItem item = new MapJumpPointDataItem { mapId = map, pointMapX = x, pointMapZ = 1f };
        foreach (string t in targets) item.targetList.Add(new MapJumpPointTargetItem { targetMapId = t });
        return item;
    }

    // The jump points (207) are the world's map links: a trip to another map heads first for the
    // point on this map that starts a chain of links to it; no chain, or the same map, gives (-1,-1,-1).
    [Fact]
    public void JumpPointsGiveTheFirstPointOfTheRouteToAnotherMap()
    {
        C0207_MapJumpPointDataNotifyMessage points = new C0207_MapJumpPointDataNotifyMessage();
        points.mapJumpPointDataItemList.Add(JumpPoint("1", 10f, "9"));
        points.mapJumpPointDataItemList.Add(JumpPoint("1", 20f, "2"));
        points.mapJumpPointDataItemList.Add(JumpPoint("2", 30f, "1", "3"));
        points.mapJumpPointDataItemList.Add(JumpPoint("9", 40f, "1"));
        Deliver(207, points);
        TransformPointManager jumps = TransformPointManager.GetInstance();

        Assert.Equal(new Vector3(20f, 0f, 1f), jumps.GetMapJumpPointForCrossMap("1", "3"));
        Assert.Equal(2, jumps.GetCrossMapCount());
        Assert.Equal("2", jumps.GetNextTargetMap());
        Assert.Equal(new Vector3(30f, 0f, 1f), jumps.GetMapJumpPointForCrossMap("2", "9"));
        Assert.Equal(-Vector3.one, jumps.GetMapJumpPointForCrossMap("3", "1"));
        Assert.Equal(-Vector3.one, jumps.GetMapJumpPointForCrossMap("1", "1"));
    }

    // A path search (215) to a point on this map ("-1") makes the role walk there by itself after a
    // short delay, reporting its walk to the server (200) as it goes; on arrival the auto-walk ends
    // and the stop (213) is reported where it ended.
    [Fact]
    public void PathSearchWalksTheRoleToThePointAndReportsTheWalk()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        Vector3 start = role.GetTransform.position;
        Vector3 dest = start + new Vector3(8f, 0f, 6f);
        Deliver(215, new C0215_PathToPointSearchNotifyMessage { pointItem = new PathSearchPointItem { which = 29,
            point = new PointItem { mapId = "-1", x = dest.x, y = dest.z } } });
        Assert.False(role.IsAutoFindRoadState);
        for (int i = 0; i < 30 && !role.IsAutoFindRoadState; i++) PlayerLoopRunner.Frame();
        Assert.True(role.IsAutoFindRoadState);
        Assert.True(role.IsMoving);
        for (int i = 0; i < 40; i++) PlayerLoopRunner.Frame();
        C0200_WalkSynchMoveReqMessage walk = Sent<C0200_WalkSynchMoveReqMessage>(200);
        Assert.True(walk.mapX > start.x && walk.mapX < dest.x, walk.mapX.ToString());

        for (int i = 0; i < 300 && role.IsAutoFindRoadState; i++) PlayerLoopRunner.Frame();
        Assert.False(role.IsAutoFindRoadState);
        Assert.True(Vector3.Distance(dest, role.GetTransform.position) < 1.5f, role.GetTransform.position.ToString());
        C0213_WalkSynchStopReqMessage stop = Sent<C0213_WalkSynchStopReqMessage>(213);
        Assert.Equal(role.GetTransform.position.x, stop.mapX, 2);
        Assert.Equal(role.GetTransform.position.z, stop.mapZ, 2);
    }

    static SkillResultItem Hit(int roleId, int roleType, int damage, int buffId)
    {
        SkillResultItem hit = new SkillResultItem { roleId = roleId, roleType = roleType, targetCurHp = 50 };
        hit.fontList.Add(new FontItem { type = XBSkillResultItem.COLOR_TYPE_SKILL, value = damage });
        if (buffId != 0) hit.buffList.Add(new SkillBuffItem { buffId = buffId, remainTime = -1 });
        return hit;
    }

    // Another actor's cast (306) is played on it and its result lands on the target: the role shows
    // the damage and takes the buff. A buff-triggered cast skips the caster and hits at once.
    [Fact]
    public void OtherActorsCastHitsTheRoleWithItsDamageAndBuff()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        SpawnMonster(5009, 2f, 0f);
        List<int> shown = new List<int>();
        XBActorCharacter.AttChangeTextDele onText = (type, size, value, caster) => shown.Add(value);
        role.OnAttChangeText += onText;
        try
        {
            RoleSkillItem bite = new RoleSkillItem { skillId = 9001, skillHoldType = (int)SKILL_ACTION_TYPE.NORMAL, targetType = (int)TARGET_TYPE.TARGET_TYPE_ENEMY };
            C0306_OtherCastSkillRespMessage cast = new C0306_OtherCastSkillRespMessage { casterRoleId = "5009", casterRoleType = (int)XBActorType.Monster,
                targetRoleId = int.Parse(role.CharacterId), targetRoleType = (int)XBActorType.Role, castingSkill = bite, triggerType = (int)SKILL_TRIGGER_TYPE.NORMAL };
            cast.resultList.Add(Hit(int.Parse(role.CharacterId), (int)XBActorType.Role, 12, 77));
            Deliver(306, cast);
            for (int i = 0; i < 5; i++) PlayerLoopRunner.Frame();
            Assert.Equal(new[] { 12 }, shown.ToArray());
            Assert.NotNull(role.GetBuffById(77));

            C0306_OtherCastSkillRespMessage burn = new C0306_OtherCastSkillRespMessage { casterRoleId = "5009", casterRoleType = (int)XBActorType.Monster,
                castingSkill = bite, triggerType = (int)SKILL_TRIGGER_TYPE.TRIGGER_BY_BUFF };
            burn.resultList.Add(Hit(int.Parse(role.CharacterId), (int)XBActorType.Role, 3, 0));
            Deliver(306, burn);
            Assert.Equal(new[] { 12, 3 }, shown.ToArray());
        }
        finally
        {
            role.OnAttChangeText -= onText;
            role.RemoveBuff(77);
            Remove(5009);
        }
    }

    // The server's answer to the role's own cast (300): a cast no longer tracked by its uid still
    // hits its targets with the numbers and buffs. A cooldown reset (331) frees the skill at once.
    [Fact]
    public void OwnCastAnswerHitsTheTargetAndCooldownResetFreesTheSkill()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        XBActorCharacter wolf = SpawnMonster(5010, 2f, 0f);
        List<int> shown = new List<int>();
        wolf.OnAttChangeText += (type, size, value, caster) => shown.Add(value);
        C0300_SkillApplyRespMessage answer = new C0300_SkillApplyRespMessage { type = (int)XBRoleCombatController.SKILL_RESULT.OK, skillId = 1102, skillUID = 424242 };
        answer.resultList.Add(Hit(5010, (int)XBActorType.Monster, 31, 78));
        Deliver(300, answer);
        Assert.Equal(new[] { 31 }, shown.ToArray());
        Assert.NotNull(wolf.GetBuffById(78));
        Remove(5010);

        XBSkillInfo slash = new XBSkillInfo(new RoleSkillItem { skillId = 1103, index = 3, skillHoldType = (int)SKILL_ACTION_TYPE.NORMAL, remainTime = 4 });
        role.AddSkill(GameRolePlayer.SkillListType.NormalSkill, slash);
        role.RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.NormalSkill);
        Deliver(331, new C0331_SkillResetCdNotifyMessage { skillId = 1103 });
        Assert.Equal(0f, slash.remainCdTime);
    }

    static C0302_RoleBuffUpdateNotifyMessage Buff(int roleId, int buffId, int replaces)
    {
        C0302_RoleBuffUpdateNotifyMessage update = new C0302_RoleBuffUpdateNotifyMessage();
        update.buffItem.Add(new ProtoRole.BuffItem { versionNew = true, roleType = (int)XBActorType.Monster, roleId = roleId, buffId = buffId, replacedBuffId = replaces, remainTime = 4500 });
        return update;
    }

    // Buff updates (302) put the buff on the sprite (milliseconds left become seconds), replace the
    // buff they name, wait on a sprite that has not spawned yet; a removal (304) takes it off.
    [Fact]
    public void BuffUpdatesAddReplaceWaitForTheSpriteAndRemove()
    {
        XBActorCharacter wolf = SpawnMonster(5011, 2f, 2f);
        Deliver(302, Buff(5011, 81, 0));
        Assert.Equal(4.5f, wolf.GetBuffById(81).remainTime);
        Deliver(302, Buff(5011, 82, 81));
        Assert.Null(wolf.GetBuffById(81));
        Assert.NotNull(wolf.GetBuffById(82));
        Deliver(304, new C0304_RoleBuffRemoveRespMessage { versionNew = true, roleType = (int)XBActorType.Monster, roleId = 5011, buffId = 82 });
        Assert.Null(wolf.GetBuffById(82));
        Remove(5011);

        XBCharacterManager.GetInstance().Pause();
        Deliver(204, new C0204_SpriteViewEnterNotifyMessage { spriteData = new SpriteViewDataItem { roleId = 5012, roleType = (int)XBActorType.Monster } });
        Deliver(302, Buff(5012, 83, 0));
        XBCharacterManager.GetInstance().Resume();
        PlayerLoopRunner.Frame();
        Assert.NotNull(SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Monster, "5012").GetBuffById(83));
        Remove(5012);
    }

    // A buff batch (302) whose first entry is for a sprite not in view skips only that entry: the
    // next buff still reaches the sprite that is in view.
    [Fact]
    public void ABuffBatchSkipsASpriteNotInViewAndBuffsTheNextOne()
    {
        XBActorCharacter wolf = SpawnMonster(5015, 2f, 2f);
        C0302_RoleBuffUpdateNotifyMessage update = Buff(5016, 84, 0);
        update.buffItem.AddRange(Buff(5015, 85, 0).buffItem);
        Deliver(302, update);
        Assert.NotNull(wolf.GetBuffById(85));
        Remove(5015);
    }

    // Around the role a sprite within the select radius (20) becomes its target; turned on by hand,
    // auto-fight looks much further (65) and only ever picks an enemy, passing over a nearer friend,
    // and walks up to it within its skill's range before casting, reporting the stop (213).
    [Fact]
    public void AutoFightTargetsTheNearestEnemyNotANearerFriend()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        Vector3 at = role.GetTransform.position;
        role.AddSkill(GameRolePlayer.SkillListType.NormalSkill, new XBSkillInfo(new RoleSkillItem { skillId = 1101, index = 1,
            skillHoldType = (int)SKILL_ACTION_TYPE.NORMAL, targetType = (int)TARGET_TYPE.TARGET_TYPE_ENEMY, maxDistance = 3 }));
        role.RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.NormalSkill);
        XBActorCharacter friend = SpawnMonster(5013, at.x + 1f, at.z, ACTOR_RELATION.ACTOR_RELATION_FRIEND);
        XBActorCharacter enemy = SpawnMonster(5014, at.x + 30f, at.z);
        try
        {
            for (int i = 0; i < 10; i++) PlayerLoopRunner.Frame();
            Assert.Same(friend, role.Target);

            AutoFightManager.GetInst().SetAutoFightState(true, true);
            for (int i = 0; i < 10; i++) PlayerLoopRunner.Frame();
            Assert.True(AutoFightManager.GetInst().IsAutoFight);
            Assert.Same(enemy, role.Target);
            Assert.True(role.RoleCombatController.approacher.Active);
            for (int i = 0; i < 300 && role.RoleCombatController.approacher.Active; i++) PlayerLoopRunner.Frame();
            Assert.InRange(Vector3.Distance(role.GetTransform.position, enemy.GetTransform.position), 0f, 3f);
            Assert.Equal(role.GetTransform.position.x, Sent<C0213_WalkSynchStopReqMessage>(213).mapX, 2);

            AutoFightManager.GetInst().SetAutoFightState(false);
            Assert.False(AutoFightManager.GetInst().IsAutoFight);
        }
        finally
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
            role.RoleCombatController.combatSkillList.RemoveSkill(1101);
            role.SetTarget(null);
            Remove(5013);
            Remove(5014);
        }
    }

    // A path type change (233) swaps the sprite's mover: type 1 walks straight (DirectMoveController),
    // and the next walk sync goes through it.
    [Fact]
    public void PathTypeChangeSwapsTheSpritesMover()
    {
        XBActorCharacter wolf = SpawnMonster(5015, 0f, 20f);
        Assert.IsType<LormeZa.Move.NpcMoveController>(wolf.MoveController);
        C0233_SpritePathFindTypeNotifyMessage change = new C0233_SpritePathFindTypeNotifyMessage();
        change.pathFindTypeItem.Add(new PathFindTypeItem { roleId = 5015, roleType = (int)XBActorType.Monster, pathFindType = 1 });
        Deliver(233, change);
        Assert.IsType<LormeZa.Move.DirectMoveController>(wolf.MoveController);

        Deliver(200, new C0200_WalkSynchMoveRespMessage { roleId = 5015, roleType = (int)XBActorType.Monster, mapX = 3f, mapZ = 20f });
        for (int i = 0; i < 60 && wolf.IsMoving; i++) PlayerLoopRunner.Frame();
        Assert.Equal(new Vector3(3f, 0f, 20f), wolf.GetTransform.position);
        Remove(5015);
    }

    // A side change (404) makes a friendly sprite an enemy, which auto-fight then picks.
    [Fact]
    public void SideChangeMakesAFriendAnAutoFightTarget()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        Vector3 at = role.GetTransform.position;
        XBActorCharacter sprite = SpawnMonster(5016, at.x + 3f, at.z, ACTOR_RELATION.ACTOR_RELATION_FRIEND);
        AutoFightManager.GetInst().SetAutoFightState(true, true);
        try
        {
            for (int i = 0; i < 10; i++) PlayerLoopRunner.Frame();
            Assert.NotSame(sprite, role.Target);

            C0404_SpriteRelationNotifyMessage side = new C0404_SpriteRelationNotifyMessage();
            side.item.Add(new SpriteRelationItem { spriteId = 5016, roleType = (int)XBActorType.Monster, relation = (int)ACTOR_RELATION.ACTOR_RELATION_ENEMY });
            Deliver(404, side);
            for (int i = 0; i < 10; i++) PlayerLoopRunner.Frame();
            Assert.Same(sprite, role.Target);
        }
        finally
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
            role.SetTarget(null);
            Remove(5016);
        }
    }

    // A map the server names (role enter 104, map switch 205) becomes the scene data the scene load
    // and the scene's rules read: ids as text, the scene type from the map type, forbid flags turned
    // into can-flags, the skip flag into a bool, and its own copy of the menu list.
    [Fact]
    public void MapItemBecomesTheSceneDataTheSceneRulesRead()
    {
        MapBaseItem map = new MapBaseItem { mapId = "1001", mapName = "Vale", mapType = (int)SceneType.MainCity, mapResId = 8001,
            skipFlag = 2, forbidBag = true, forbidAutoBattle = false, canMount = true };
        map.menuIdList.Add(7);
        ClientSceneData scene = GameMainSceneManager.GetInstance().GetSceneData(map);
        Assert.Equal("1001", scene.sceneId);
        Assert.Equal("8001", scene.sceneRes);
        Assert.Equal(SceneType.MainCity, scene.sceneType);
        Assert.True(scene.skip);
        Assert.False(scene.canUseBag);
        Assert.True(scene.canAutoFight);
        Assert.True(scene.canMount);
        Assert.Null(scene.mapWeather);
        map.menuIdList.Add(8);
        Assert.Equal(new[] { 7 }, scene.specialFunctionList.ToArray());
    }

    // A boss's new owner (231) and its shout (227, as a bubble) reach the sprite's head display
    // through its model's events.
    [Fact]
    public void BossOwnerAndShoutReachTheSpritesHeadDisplay()
    {
        XBActorCharacter boss = SpawnMonster(5017, 6f, 6f);
        List<string> heard = new List<string>();
        boss.ActorModel.OnBossOwnerChange += owner => heard.Add("owner " + owner);
        boss.ActorModel.OnShoutChange += text => heard.Add("shout " + text);
        Deliver(231, new C0231_NpcOwnerChangedNotifyMessage { roleId = 5017, roleType = (int)XBActorType.Monster, ownerName = "Ayla" });
        Deliver(227, new C0227_MonsterTalkUINotifyMessage { monsterId = 5017, talkType = 1, content = "Begone" });
        Assert.Equal(new[] { "owner Ayla", "shout Begone" }, heard.ToArray());
        Assert.Equal("Ayla", boss.ActorModel.getBossOwner);
        Remove(5017);
    }

    // The role's death (602) keeps who killed it and stops it moving; a refused rebirth (2001) leaves
    // it dead, an accepted one brings it back.
    [Fact]
    public void RoleDiesAndIsRebornOnlyWhenTheServerAgrees()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        try
        {
            Deliver(602, new ProtoPlayer.C0602_PlayerDeathNotifyMessage { msg = "slain by a wolf" });
            Assert.True(role.IsDead);
            Assert.False(role.CanMove());
            Assert.Equal("slain by a wolf", ReLiveData.GetInstance().killerInfo);

            Deliver(2001, new C2001_RoleRebornRespMessage { result = (int)EResultType.ResultFailed, info = "no" });
            Assert.True(role.IsDead);
            Deliver(2001, new C2001_RoleRebornRespMessage { result = (int)EResultType.ResultOK });
            Assert.False(role.IsDead);
            Assert.True(role.CanMove());
        }
        finally
        {
            role.Revive();
        }
    }

    // An NPC born in view (202) is queued, then spawned as an NPC found by its template id; the
    // scene keeps its data for navigation even after its destruction (218) removes it.
    [Fact]
    public void NpcBornIsSpawnedFoundByTemplateAndDestroyed()
    {
        Deliver(202, new C0202_NpcBornNotifyMessage { npc = new NpcSpriteViewDataItem { roleId = 7001, roleType = (int)XBActorType.Npc,
            roleName = "smith", spriteTempletId = "npc_smith", mapX = 12f, mapZ = 3f } });
        PlayerLoopRunner.Frame();
        XBActorCharacter smith = XBCharacterManager.GetInstance().FindNpcBySpriteId("npc_smith");
        Assert.IsType<XBNpcCharacter>(smith);
        Assert.Equal("7001", smith.CharacterId);

        Deliver(218, new C0218_NpcDestroyNotifyMessage { npcId = "7001" });
        Assert.False(SteinCharacterManager.GetInstance().HaveCharacter((int)XBActorType.Npc, "7001"));
        Assert.Null(XBCharacterManager.GetInstance().FindNpcBySpriteId("npc_smith"));
        Assert.Equal(12f, XBCharacterManager.GetInstance().FindNpcInfoBySpriteId("npc_smith").mapX);
    }

    // A drop (307) pops its goods out of the sprite at once; a drop sent before the kill (flag 1)
    // waits and pops when the sprite dies (601).
    [Fact]
    public void DropPopsItsGoodsAtOnceOrWhenTheSpriteDies()
    {
        List<string> popped = new List<string>();
        LootItemDele onAdd = loot => popped.Add(loot.transform.position.x.ToString());
        XBSceneLootManager.GetInstance().OnAddLootItem += onAdd;
        try
        {
            SpawnMonster(5018, 8f, 1f);
            SpawnMonster(5019, 9f, 1f);
            C0307_DropGoodsRespMessage now = new C0307_DropGoodsRespMessage { roleId = 5018, roleType = (int)XBActorType.Monster, flag = 0 };
            now.dropList.Add(new ProtoMap.DropEffectItem { dropType = 1, goodsName = "hide" });
            now.dropList.Add(new ProtoMap.DropEffectItem { dropType = 1, goodsName = "fang" });
            Deliver(307, now);
            Assert.Equal(new[] { "8", "8" }, popped.ToArray());

            C0307_DropGoodsRespMessage later = new C0307_DropGoodsRespMessage { roleId = 5019, roleType = (int)XBActorType.Monster, flag = 1 };
            later.dropList.Add(new ProtoMap.DropEffectItem { dropType = 1, goodsName = "claw" });
            Deliver(307, later);
            Assert.Equal(2, popped.Count);
            Deliver(601, new C0601_DeathNotifyMessage { roleId = 5019, roleType = (int)XBActorType.Monster });
            Assert.Equal(new[] { "8", "8", "9" }, popped.ToArray());
        }
        finally
        {
            XBSceneLootManager.GetInstance().OnAddLootItem -= onAdd;
            XBSceneLootManager.GetInstance().ClearLootList();
            Remove(5018);
            Remove(5019);
        }
    }

    // The answer to the fashion panel's show/hide switches (603): "open" on the equipment switch hides
    // the equipment (and tells the panel), on the wing switch shows the wing.
    [Fact]
    public void BodyPartSwitchesHideTheEquipmentAndShowTheWing()
    {
        RoleCharacter role = RoleCharacter.GetInstance();
        int told = 0;
        SteinSimpleDele onChange = () => told++;
        XBCharacterManager.GetInstance().OnShowEquipMentChange += onChange;
        try
        {
            Deliver(603, new C0603_RoleChangeBodyPartRespMessage { type = ChangeBodyType.ROLE_BODY_EQUIPMENT, open = true });
            Assert.False(role.showEquipment);
            Assert.Equal(1, told);
            Deliver(603, new C0603_RoleChangeBodyPartRespMessage { type = ChangeBodyType.ROLE_BODY_WING, open = true });
            Assert.True(role.showWing);
            Assert.False(role.showEquipment);
            Assert.Equal(1, told);
        }
        finally
        {
            XBCharacterManager.GetInstance().OnShowEquipMentChange -= onChange;
            Deliver(603, new C0603_RoleChangeBodyPartRespMessage { type = ChangeBodyType.ROLE_BODY_EQUIPMENT, open = false });
        }
    }
}
