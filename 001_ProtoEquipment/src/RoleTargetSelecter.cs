/*
 * Picks and keeps the character's current target from nearby actors, and drives the selection
 * ring, click-to-walk navigation and gather or chest prompts. On throttled frames Update runs one
 * scan: Scan in manual play, AutoFightScan while auto fight is on. The scan fills the mScan*
 * buffers with candidates ranked by a camera-weighted squared distance plus a scene- and
 * type-dependent weight. It then copies each buffer's winner into the matching mMost* buffer, and
 * SelectMostClose and the skill selectors read those. A lock flag stops automatic retargeting
 * until the locked target becomes invalid for locking or is removed. Setup must run before Update,
 * and Release undoes its event subscription.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoleTargetSelecter : ITargetSelecter
{
    /// <summary>
    /// Half-width of the square scan area for manual play. Its square, 400, is the rejection
    /// threshold for scores and for plain horizontal distance, so 20 units. SQR_LOCK_RADIUS is 784,
    /// so a lock holds out to 28 units.
    /// </summary>
    const float MAD_SELECT_RADIUS = 20f;
    const float SQR_MAX_SELECT_RADIUS = 20f * 20f;
    const int SQR_LOCK_RADIUS = 28 * 28;

    /// <summary>
    /// Effect ids are mapped through EffectChannelReplace with the current language index before
    /// StartFX. Boss targets get the second id.
    /// </summary>
    const string SELECTION_FX_RES = "21597"; //"uisfx_hit_target";
    const string SELECTION_FX_BOSSRES = "21596";

    /// <summary>
    /// Write-only. Sets the radius and its squared threshold together, e.g. 50 gives 50 and 2500.
    /// The field defaults below are assigned on their own.
    /// </summary>
    public int AutoFightDis
    {
        set { AUTO_FIGHT_MAX_SELECT_RADIUS = value; AUTO_FIGHT_SQR_MAX_SELECT_RADIUS = value * value; }
    }
    public float AUTO_FIGHT_MAX_SELECT_RADIUS = 65f;
    public int AUTO_FIGHT_SQR_MAX_SELECT_RADIUS = 4000;

    /// <summary>
    /// Candidate buffer. mActors[0] always holds the lowest score added since the last Reset, and
    /// actor and sqrDistance mirror it. The other entries stay in insertion order until
    /// GetNextCloseActor sorts them.
    /// </summary>
    protected class SelectResult
    {
        public XBActorCharacter actor;
        public float sqrDistance;
        public List<XBActorCharacter> mActors = new List<XBActorCharacter>();

        /// <summary>
        /// Writes the raw distance into the actor's own mDistToRole. That field lives on the actor,
        /// so a later write by any buffer changes what every buffer holding that actor compares
        /// against.
        /// </summary>
        public void UpdateResult(XBActorCharacter pActor, float nDistance)
        {
            pActor.mDistToRole = nDistance;
            if (mActors.Count > 0)
            {
                // Only a strictly smaller score moves to the front. Ties and larger scores are
                // appended. Adding A(50), B(30), C(30) gives [B, A, C], and B stays the winner
                // over the tied C.
                if (mActors[0].mDistToRole > nDistance)
                    mActors.Insert(0, pActor);
                else
                    mActors.Add(pActor);
            }
            else
                mActors.Add(pActor);
            actor = mActors[0];
            sqrDistance = mActors[0].mDistToRole;
        }

        //不同的场景重新排序
        public void UpdateResultByTypeAndScene(XBActorCharacter pActor, float nDistance)
        {
            // Adds a band weight to the distance, so a lower total wins and the band outranks
            // distance while squared distances stay below 10000. In the default scene an enemy
            // player at 300 scores 300 and beats a non-boss enemy monster at 50, which scores
            // 20050.
            int weight = 10000;
            switch (SteinSceneManager.GetInstance().sceneType)
            {
                case SceneType.FactionCopyLogic:     //帮会副本
                case SceneType.AngleChest:           //摇一摇
                case SceneType.UnionCityMap:         //同盟利刃之门活动
                case SceneType.UnionResFight:        //利刃之门
                case SceneType.SANXIAO:
                case SceneType.MarryParty:         //情缘活动
                    // In this scene group the order is: chests 0, then non-boss non-friend
                    // monsters 10000, bosses 20000, non-friend players 30000, friendly players and
                    // friendly monsters 40000, NPCs 45000, other types 50000.
                    switch (pActor.CharacterType)
                    {
                        case (int)XBActorType.Chest:
                            weight = 0;
                            break;

                        case (int)XBActorType.Npc:
                            weight = 45000;
                            break;
                        case (int)XBActorType.Player:
                            if (pActor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                            {
                                weight = 40000;
                            }
                            else
                            {
                                weight = 30000;
                            }
                            break;
                        case (int)XBActorType.Monster:
                            if (pActor.ActorModel.IsBoss)
                            {
                                weight = 20000;
                            }
                            else if (pActor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                            {
                                weight = 40000;
                            }
                            else
                            {
                                weight = 10000;
                            }
                            break;
                        default:
                            weight = 50000;
                            break;
                    }
                    break;
                case SceneType.Siega: //威望之战
                    //这个场景中的普通怪物是不能选中的，故选择普通npc时直接是领地战什么的，威望战中只能选择玩家、士兵或者指挥官
                case SceneType.DPS:  //据点站
                case SceneType.UnionAlionKillMonsterMap://联盟试练副本
                case SceneType.UnionResPointFight:  //据点战
                case SceneType.CopyLogic:
                case SceneType.TowerLogic:
                    // In this scene group: bosses 0, then non-friend players 10000, non-boss
                    // non-friend monsters 20000, NPCs 30000, friendly players, friendly monsters
                    // and other types 40000.
                    switch (pActor.CharacterType)
                    {
                        case (int)XBActorType.Npc:
                            weight = 30000;
                            break;
                        case (int)XBActorType.Player:
                            if (pActor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                            {
                                weight = 40000;
                            }
                            else
                            {
                                weight = 10000;
                            }
                            break;
                        case (int)XBActorType.Monster:
                            if (pActor.ActorModel.IsBoss)
                            {
                                weight = 0;
                            }
                            else if (pActor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                            {
                                weight = 40000;
                            }
                            else
                            {
                                weight = 20000;
                            }
                            break;
                        default:
                            weight = 40000;
                            break;
                    }
                    break;
                default:
                    // Default scenes: non-friend players 0, bosses outside Town 10000, other
                    // non-friend monsters 20000 (including Town bosses), friendly players and
                    // other types 30000, NPCs and friendly non-boss monsters 40000.
                    switch (pActor.CharacterType)
                    {
                        case (int)XBActorType.Npc:
                            weight = 40000;
                            break;
                        case (int)XBActorType.Player:
                            if (pActor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                            {
                                weight = 30000;
                            }
                            else
                            {
                                weight = 0;
                            }
                            break;
                        case (int)XBActorType.Monster:
                            if (pActor.ActorModel.IsBoss && SteinSceneManager.GetInstance().sceneType != SceneType.Town)
                            {
                                weight = 10000;
                            }
                            else if (pActor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                            {
                                weight = 40000;
                            }
                            else
                            {
                                weight = 20000;
                            }
                            break;
                        default:
                            weight = 30000;
                            break;
                    }
                    break;
            }
            
            // The weighted total is what gets stored on the actor. GetNextCloseActor recovers the
            // raw part with % 10000.
            nDistance += weight;
            pActor.mDistToRole = nDistance;
            if (mActors.Count > 0)
            {
                if (mActors[0].mDistToRole > nDistance)
                    mActors.Insert(0, pActor);
                else
                    mActors.Add(pActor);
            }
            else
                mActors.Add(pActor);
            actor = mActors[0];
            sqrDistance = mActors[0].mDistToRole;
        }

        /// <summary>
        /// Copies only actor and score, not mActors. The mMost* buffers and mTarget therefore keep
        /// empty lists, and only the mScan* buffers can be cycled.
        /// </summary>
        public void Copy(SelectResult source)
        {
            actor = source.actor;
            sqrDistance = source.sqrDistance;
        }

        public void Reset()
        {
            actor = null;
            sqrDistance = 0f;
            mActors.Clear();
        }

        /// <summary>
        /// Ascending comparer on mDistToRole. It returns -1 whenever either argument is null.
        /// </summary>
        int ActorDistSort(XBActorCharacter a, XBActorCharacter b)
        {
            if (a != null && b != null)
            {
                if (a.mDistToRole > b.mDistToRole)
                    return 1;
                if (a.mDistToRole == b.mDistToRole)
                    return 0;
            }
            return -1;
        }

        /// <summary>
        /// Returns the candidate after the given one among those whose raw distance falls in a
        /// window around the closest candidate, wrapping to that closest one. An actor not in the
        /// list also gets the closest one.
        /// </summary>
        public XBActorCharacter GetNextCloseActor(XBActorCharacter actor)
        {
            if (mActors.Count == 0)
                return null;

            mActors.Sort(ActorDistSort);

            // Skips entries without a model. Records whether the list mixes non-enemy players with
            // enemies, because only then are non-enemy players left out of cycling.
            bool bHavePlayer = false;
            bool bHaveEnemy = false;
            for (int i = 0; i < mActors.Count; i++)
            {
                if (mActors[i].ActorModel == null)
                    continue;
                if (mActors[i].CharacterType == (int)XBActorType.Player && mActors[i].Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
                {
                    bHavePlayer = true;
                }
                if (mActors[i].Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
                {
                    bHaveEnemy = true;
                }
            }

            bool bHavePlayerAndEnemy = bHavePlayer && bHaveEnemy;

            // The baseline is the first sorted entry with a model that passes the player filter.
            // If none does, mActors[0] stays the baseline.
            XBActorCharacter mMostCloseActorExceptPlayerSelf = mActors[0];
            if (bHavePlayerAndEnemy)
            {
                for (int i = 0; i < mActors.Count; i++)
                {
                    if (mActors[i].ActorModel == null)
                        continue;
                    if (mActors[i].CharacterType == (int)XBActorType.Player && mActors[i].Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
                        continue;
                    mMostCloseActorExceptPlayerSelf = mActors[i];
                    break;
                }
            }

            //2 循环玩家或者怪物的时候 按距离远近来循环 离玩家较近的会被认为相等 循环第一个 然后在下一个范围相近的怪中循环
            float mostCloseActorDis = mMostCloseActorExceptPlayerSelf.mDistToRole;
            // Mathf.Lerp clamps t, so any score of 60 or more gives 0.2. A score of 300 gives a
            // window of 300 × 1.2 = 360. A score of 15 gives t ≈ 0.707 and a factor ≈ 11.86, so 15
            // × 12.86 ≈ 193, which the floor below raises to 250.
            float ramdomContrast = Mathf.Lerp(40f, 0.2f, Mathf.Sqrt(Mathf.Sqrt(mostCloseActorDis / 60f)));

            float contrast = (mostCloseActorDis % 10000f) * (1 + ramdomContrast);
            // The floor is 140 in Town and 250 elsewhere, so very close candidates still leave
            // room to cycle.
            contrast = Mathf.Max(contrast, (int)SteinSceneManager.GetInstance().sceneType == (int)SceneType.Town ? 140f : 2.5f * 100);

            if (mActors.IndexOf(actor) == -1)
            {
                return mMostCloseActorExceptPlayerSelf;
            }

            XBActorCharacter rst = null;
            bool bHitflag = false;
            for (int i = 0; i < mActors.Count; i++)
            {
                if (mActors[i].ActorModel == null)
                    continue;
                if (bHavePlayerAndEnemy && mActors[i].CharacterType == (int)XBActorType.Player && mActors[i].Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
                    continue;
                // Compares only the raw part after % 10000, so candidates from different weight
                // bands share one window.
                if ((mActors[i].mDistToRole % 10000f) > contrast)//循环玩家或者怪物的时候 按距离远近来循环 离玩家较近的会被认为多次选中
                    continue;
                // Returns the first eligible entry after the current one. The current actor must
                // itself pass the filters above for the flag to be set. Otherwise the search falls
                // through to the baseline.
                if (bHitflag)
                {
                    rst = mActors[i];
                    break;
                }
                if (mActors[i] == actor)
                {
                    bHitflag = true;
                }
            }

            // Past the end of the window the cycle wraps to the baseline.
            if (rst == null)
                rst = mMostCloseActorExceptPlayerSelf;

            return rst;
        }
    }


    /// <summary>
    /// mSelectionFx is the ring shown on the current target. It is removed before each new ring is
    /// started.
    /// </summary>
    FXBase mSelectionFx;
    UnityEngine.GameObject mSelectionFxRes;
    XBActorCharacter mOwner;

    /// <summary>
    /// mTarget holds the current target. Only its actor and sqrDistance are used.
    /// </summary>
    SelectResult mTarget = new SelectResult();
    SelectResult mMostCloseActor = new SelectResult();                  //最近的Actor
    SelectResult mMostClosePlayer = new SelectResult();                 //最近的玩家(包括敌对，友好)
    SelectResult mMostClostEnemyPlayer = new SelectResult();            //最近的敌方玩家
    SelectResult mMostCloseFriendNPC = new SelectResult();              //最近的友方NPC
    SelectResult mMostCloseEnemyNPC = new SelectResult();               //最近的敌方NPC
    /// <summary>
    /// The mScan* buffers are rebuilt on each scan and then published into the mMost* buffers.
    /// mScanMostCloseActor also keeps its full list for SelectNextClose.
    /// </summary>
    SelectResult mScanMostCloseActor = new SelectResult();
    SelectResult mScanMostClosePlayer = new SelectResult();
    SelectResult mScanMostClostEnemyPlayer = new SelectResult();
    SelectResult mScanMostCloseFriendNPC = new SelectResult();
    SelectResult mScanMostCloseEnemyNPC = new SelectResult();
    SelectResult mScanMostCloseBoss = new SelectResult();
    SelectResult mScanMostGather = new SelectResult();
    /// <summary>
    /// Reused lists that FindCharacterListByType refills, so no list is allocated per scan.
    /// </summary>
    List<XBActorCharacter> monsters = new List<XBActorCharacter>();
    List<XBActorCharacter> players = new List<XBActorCharacter>();
    List<XBActorCharacter> npcs = new List<XBActorCharacter>();
    List<XBActorCharacter> gathers = new List<XBActorCharacter>();
    List<XBActorCharacter> chests = new List<XBActorCharacter>();

    /// <summary>
    /// While set, SelectMostClose does nothing. Unlock, Update (when the target fails
    /// IsTargetValidForLock) and AutoFightScan (when the target is not an enemy) clear it.
    /// </summary>
    bool mLock;

    /// <summary>
    /// Scores an actor by squared horizontal distance, scaled by where it lies relative to the
    /// camera's view direction.
    /// </summary>
    float SqrDistanceXZInSelectRadius(XBActorCharacter character, float nRadius = MAD_SELECT_RADIUS)
    {
        // Friendly actors get a third of the radius, e.g. 20 becomes about 6.67 units.
        if (character.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
            nRadius = nRadius / 3f;

        Vector3 dis =  character.GetTransform.position - mOwner.GetTransform.position;
        // Rejects by a square box, not a circle. It returns 400 for radii up to 20 and radius²
        // above that, e.g. 4225 for 65, so callers comparing against the matching threshold drop
        // the actor.
        if (Mathf.Abs(dis.x) > nRadius || Mathf.Abs(dis.z) > nRadius)
            return nRadius <= MAD_SELECT_RADIUS ? SQR_MAX_SELECT_RADIUS : nRadius * nRadius;

        // The camera forward has y zeroed but is not renormalized, so a pitched camera gives a dot
        // product below 1 even straight ahead.
        Vector3 cam_Forward = SteinSceneCamManager.GetInstance().mainCamera.transform.forward;
        Vector3 CharacterRoleVector =  (character.GetTransform.position - mOwner.GetTransform.position);
        cam_Forward.y = 0;
        CharacterRoleVector.y = 0;
        CharacterRoleVector.Normalize();

        float fAngle = Vector3.Dot(cam_Forward, CharacterRoleVector);
        //坐标差除以半径比值和Dot的结果 得到比值乘以lerp计算的系数加1 再乘以平方长度给Vector的平方长度放大缩小 加上原有的值 返回
        dis.y = 0;
        float fDistance = dis.sqrMagnitude;
        // The factor runs from -0.6 straight ahead through 0.45 to the side to 1.5 behind. With a
        // level camera, an actor 10 units away scores 40 in front, 145 to the side and 250 behind.
        float fFixlength = fDistance + fDistance * Mathf.Lerp(-0.6f, 1.5f, (1 - fAngle) * 0.5f);
        return fFixlength;
    }

    /// <summary>
    /// Plain squared horizontal distance. It gives 0 when either actor is null, and also 0 after a
    /// logged exception while reading positions.
    /// </summary>
    float SqrDistanceXZ(XBActorCharacter character)
    {
        Vector3 dis = Vector3.zero;

        try
        {
            if (character != null && mOwner != null)
            {
                dis = (character.GetTransform.position - mOwner.GetTransform.position);
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
        }

        dis.y = 0;
        return dis.sqrMagnitude;
    }

    /// <summary>
    /// Checks that a candidate exists, is initialized, alive and selectable, and lies within 20
    /// units.
    /// </summary>
    bool IsTargetValidForScan(XBActorCharacter actor)
    {
        if (actor == null)
            return false;

        if (!actor.Inited)
            return false;

        // A player with zero or less HP counts as dead even when IsDead is false.
        if (actor.IsDead || (actor.CharacterType == (int)XBActorType.Player && actor.ActorModel.CurHp <= 0))
            return false;

        if (actor.ActorModel.notSelect == true)
            return false;

        // This plain-distance cap applies even to callers that skip the score threshold, so
        // scanned targets never lie 20 units or more away.
        if (SqrDistanceXZ(actor) >= SQR_MAX_SELECT_RADIUS)
            return false;

        return true;
    }

    /// <summary>
    /// Decides whether a locked target may stay locked. Update unlocks when this returns false.
    /// </summary>
    bool IsTargetValidForLock(XBActorCharacter actor)
    {
        if (actor == null)
            return false;

        if (actor.GetTransform == null)
            return false;

        if (!actor.Inited)
            return false;

        if (actor.IsDead)
            return false;

		// Friendly targets lose the lock at 14 units, except in SANXIAO.
		if (actor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND && SqrDistanceXZ(actor) >= 14f * 14f && SteinSceneManager.GetInstance().sceneType != SceneType.SANXIAO)
            return false;

		// Any target loses the lock at 28 units, except in FactionWar and SANXIAO.
		if (SqrDistanceXZ(actor) >= SQR_LOCK_RADIUS && SteinSceneManager.GetInstance().sceneType != SceneType.FactionWar && SteinSceneManager.GetInstance().sceneType != SceneType.SANXIAO)
            return false;

        return true;
    }

    /// <summary>
    /// Applies a buffer's winner as the target. It shows the ring and raises the target-change
    /// event only when the actor actually changes.
    /// </summary>
    void SetTarget(SelectResult target)
    {
        //防止目标是角色自身
        if (target.actor != null && target.actor.CharacterModel == null) {
            // This writes into the buffer passed in, e.g. mMostCloseActor, so that buffer loses
            // its actor too.
            target.actor = null;
            target.sqrDistance = 0;
        }
        // Same actor: only the distance is refreshed, with no ring and no event.
        if(mTarget.actor == target.actor)
        {
            mTarget.Copy(target);
            return;
        }

        // In auto fight, gaining a target after having none locks it at once.
        if (AutoFightManager.GetInst().IsAutoFight && mTarget.actor == null && target.actor != null)
        {
            Lock();
        }
        
        // The copy must come before ShowSelectFx, because it checks mTarget.actor.
        mTarget.Copy(target);
        ShowSelectFx(target.actor);
        mOwner.InvokeActorTargetChange();
    }

    /// <summary>
    /// Replaces the selection ring and tells the gather or chest listener about the new target.
    /// </summary>
    void ShowSelectFx(XBActorCharacter actor)
    {
        if (mSelectionFx != null)
        {
            FXManager.GetInstance().RemoveEffect(mSelectionFx);
            mSelectionFx = null;
        }
        // A ring is shown only when both mTarget.actor and the given actor have a model. Callers
        // therefore update mTarget first.
        if (mTarget != null && mTarget.actor != null  && mTarget.actor.ActorModel != null && actor != null && actor.ActorModel != null)
        {
            if (actor.ActorModel.IsBoss)
            {
                string effectId = EffectChannelReplace.GetInstance().GetEffectChannelReplaceID(SELECTION_FX_BOSSRES, GameLangDataForm.sCurLanguageIndex);
                mSelectionFx = FXManager.GetInstance().StartFX(FXType.Common, effectId, actor, null, actor.Layer, default(Vector3), null, null);
            }
            else
            {
                string effectId = EffectChannelReplace.GetInstance().GetEffectChannelReplaceID(SELECTION_FX_RES, GameLangDataForm.sCurLanguageIndex);
                mSelectionFx = FXManager.GetInstance().StartFX(FXType.Common, effectId, actor, null, actor.Layer, default(Vector3), null, null);
            }
            
        }

        // With no listener nothing is reported. A null actor reports false.
        if (IsSelectGatherOrChest == null || actor == null)
        {
            if (IsSelectGatherOrChest != null)
                IsSelectGatherOrChest(false);
            return;
        }

        if (actor != null && actor.ActorModel != null)
        {
            // Reports true for a gather or chest within Radius + 1 horizontally, e.g. Radius 2
            // means within 3 units. This path never reports false.
            if ((actor.CharacterType == (int)XBActorType.Chest || actor.CharacterType == (int)XBActorType.Gather) && SqrDistanceXZ(actor) < (actor.ActorModel.Radius + 1) * (actor.ActorModel.Radius + 1))
            {
                IsSelectGatherOrChest(true);
            }

            actor.OnBeSelected();
        }
    }

    /// <summary>
    /// Applies a chosen actor. Click navigation runs every time, even when the actor is already the
    /// target, but the ring changes only on a new actor. The actor must not be null.
    /// </summary>
    void SetTarget(XBActorCharacter actor)
    {

        if (mTarget.actor == actor)
        {
            mTarget.actor = actor;
            mTarget.sqrDistance = SqrDistanceXZ(actor);
            ProcessActorClick(actor);
        }
        else
        {
            mTarget.actor = actor;
            mTarget.sqrDistance = SqrDistanceXZ(actor);
            ShowSelectFx(actor);
            ProcessActorClick(actor);
        }
        mOwner.InvokeActorTargetChange();
    }

    NavSession nav;

    /// <summary>
    /// Starts walking toward the clicked actor, with a nav mode chosen by its type.
    /// </summary>
    void ProcessActorClick(XBActorCharacter actor)
    {
        // One NavSession is reused, so fields a branch does not set keep values from earlier
        // clicks.
        if (nav == null)
            nav = new NavSession();

        switch (actor.CharacterType)
        {
            case (int)XBActorType.Npc:
                // Reads CurSceneData.sceneType, while the rest of this class reads sceneType on
                // the manager.
                if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.BattleLogic)
                {
                    nav.flag = NavSession.NavFlag.BattleField;
                    nav.param = actor.CharacterModel.RoleId;
                }
                else
                {
                    nav.flag = NavSession.NavFlag.TaskTalk;
                }
                nav.mapid = "-1";
                nav.taskId = 0;
                nav.npcid = actor.CharacterId;
                nav.dest = RoleCharacter.GetInstance().GetTransform.position;
                // If CommonTools.IsArrive accepts the two positions with arguments 2 and 0, the
                // role is sent to its own position with 0.5. Otherwise it walks to the NPC with
                // its radius.
                if (CommonTools.IsArrive(actor.GetTransform.position, RoleCharacter.GetInstance().GetTransform.position, 2f, 0f))
                {
                    RoleCharacter.GetInstance().AutoGotoPos(nav, 0.5f);
                }
                else
                {
                    nav.dest = actor.GetTransform.position;
                    RoleCharacter.GetInstance().AutoGotoPos(nav, actor.ActorModel.Radius);
                }
                break;
            case (int)XBActorType.Gather:
                XBGatherCharacter gatherCharacter = actor as XBGatherCharacter;
                XBGather xBGather = gatherCharacter.CharacterModel as XBGather;
                // Gathers that cannot be selected are ignored on click.
                if (!xBGather.CanBeSelected)
                    break;
                ProcessGatherClick(gatherCharacter);
                break;
            case (int)XBActorType.Chest:
                XBChestCharacter chestChar = actor as XBChestCharacter;
                // Chests get a fresh NavSession at the flattened chest position, carrying the
                // chest RoleId converted to int and its collect time.
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(actor.GetTransform.position.x, 0, actor.GetTransform.position.z),
                    NavSession.NavFlag.Chest, "-1", null, System.Convert.ToInt32(chestChar.ActorModel.RoleId), 0, chestChar.collectTime), actor.ActorModel.Radius);
                break;
        }
    }

    /// <summary>
    /// Maps spriteType to a nav mode: 3 UnionFight, 6 NormalGather, 7 SoulGather, 1 or 2
    /// LifeSkillGather. Anything else is looked up as a quest gather.
    /// </summary>
    void ProcessGatherClick(XBGatherCharacter gatherCharacter)
    {
        XBGather xBGather = gatherCharacter.CharacterModel as XBGather;
        if (xBGather.spriteType == 3)
        {
            nav.flag = NavSession.NavFlag.UnionFight;
            nav.mapid = SteinSceneManager.GetInstance().CurSceneId;
            nav.param = gatherCharacter.ActorModel.RoleId;
            nav.dest = new Vector3(gatherCharacter.GetTransform.position.x, 0, gatherCharacter.GetTransform.position.z);
        }
        else if (xBGather.spriteType == 6)
        {
            nav.flag = NavSession.NavFlag.NormalGather;
            nav.mapid = SteinSceneManager.GetInstance().CurSceneId;
            nav.param = gatherCharacter.ActorModel.RoleId;
            nav.dest = new Vector3(gatherCharacter.GetTransform.position.x, 0, gatherCharacter.GetTransform.position.z);
        }
        else if (xBGather.spriteType == 7)
        {
            nav.flag = NavSession.NavFlag.SoulGather;
            nav.mapid = SteinSceneManager.GetInstance().CurSceneId;
            nav.npcid = gatherCharacter.ActorModel.RoleId;

            // SoulGather puts progressTime in param, the auto-fight flag in param2 and the RoleId
            // in npcid. Its destination keeps the gather's y, unlike the other modes.
            nav.param = xBGather.progressTime;

            nav.dest = gatherCharacter.GetTransform.position;
            nav.param2 = AutoFightManager.GetInst().IsAutoFight;
        }
        else if (xBGather.spriteType == 1 || xBGather.spriteType == 2)
        {
            nav.flag = NavSession.NavFlag.LifeSkillGather;
            nav.mapid = SteinSceneManager.GetInstance().CurSceneId;
            nav.param = gatherCharacter.ActorModel.RoleId;
            nav.dest = new Vector3(gatherCharacter.GetTransform.position.x, 0, gatherCharacter.GetTransform.position.z);
        }
        else
        {
            // No matching quest (id 0) returns without moving.
            int TaskId = RoleCharacter.GetInstance().RolePlayer.questManager.FindGatherQuestByTemplateId(gatherCharacter.CharacterModel.getSpriteTempleteId);
            if (TaskId == 0) return;
            nav.flag = NavSession.NavFlag.TaskGather;
            nav.taskId = TaskId;
            nav.mapid = SteinSceneManager.GetInstance().CurSceneId;
            nav.dest = gatherCharacter.GetTransform.position;
        }

        // Arrival distance is the gather's radius.
        RoleCharacter.GetInstance().AutoGotoPos(nav, xBGather.Radius);
    }
    public XBActorCharacter CurTarget
    {
        get
        {
            return mTarget.actor;
        }
    }

    public bool IsLock
    {
        get
        {
            return mLock;
        }
    }

    /// <summary>
    /// Read straight from the scan buffer, so it reflects the latest scan.
    /// </summary>
    public XBActorCharacter CurGatherTarget
    {
        get
        {
            return mScanMostGather.actor;
        }
    }
    public XBActorCharacter EnemyNpc
    {
        get
        {
            return mMostCloseEnemyNPC.actor;
        }
    }

    /// <summary>
    /// Listener told whether a gather or chest prompt should show. Each scan calls it once, and
    /// ShowSelectFx may call it again.
    /// </summary>
    public System.Action<bool> IsSelectGatherOrChest;


    /// <summary>
    /// Stores the owner and subscribes to character removal. Release removes that subscription.
    /// </summary>
    public void Setup(XBActorCharacter owner)
    {
        mOwner = owner;

        SteinCharacterManager.GetInstance().OnCharacterRemove += HandleOnCharacterRemove;
        
        // Loads the ring prefab asynchronously. On error it logs and leaves mSelectionFxRes null.
        Albenor.Commons.Bundles.IAsyncResult<GameObject> FxItem = Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.PREFAB_FX + "/" + SELECTION_FX_RES);
        FxItem.OnCallback((r) => {
            if (!string.IsNullOrEmpty(r.Error))
            {
                UnityEngine.Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", SELECTION_FX_RES, FxItem.Error);
                return;
            }
            mSelectionFxRes = r.Result;
        });

    }

    /// <summary>
    /// Applies the last scan's overall winner unless a lock is held.
    /// </summary>
    public void SelectMostClose()
    {
        if (mLock)
            return;

        SetTarget(mMostCloseActor);
    }

    /// <summary>
    /// Cycles the target through mScanMostCloseActor's list. It bypasses SetTarget, so no click
    /// navigation runs, and it always locks. A non-empty list means the result is non-null.
    /// </summary>
    public void SelectNextClose()
    {
        if (mScanMostCloseActor.actor != null)
        {
            XBActorCharacter temp = mScanMostCloseActor.GetNextCloseActor(mTarget.actor);
            mTarget.actor = temp;
            mTarget.sqrDistance = SqrDistanceXZ(temp);
            // No ring is drawn on the owner itself.
            if (mOwner != temp)
            {
                ShowSelectFx(temp);
            }
            mOwner.InvokeActorTargetChange();
            Lock();
        }
    }

    /// <summary>
    /// Mixes the published enemy player with the scan buffer's enemy NPC. Both come from the same
    /// scan, so they agree after any scan.
    /// </summary>
    public bool HaveEnemyNear()
    {
        return (mMostClostEnemyPlayer != null && mMostClostEnemyPlayer.actor != null) ||
               (mScanMostCloseEnemyNPC != null && mScanMostCloseEnemyNPC.actor != null);
    }

    /// <summary>
    /// Picks the nearest enemy for skills, keeping a held lock while its target still passes the
    /// scan checks, or always in FactionWar.
    /// </summary>
    public void SelectSkillTarget()
    {
        if (mLock && (IsTargetValidForScan(mTarget.actor) || SteinSceneManager.GetInstance().sceneType == SceneType.FactionWar))
            return;

        // Without an enemy player the NPC result is applied even if empty, which clears the
        // target.
        if (mMostClostEnemyPlayer == null || mMostClostEnemyPlayer.actor == null)
        {
            SetTarget(mMostCloseEnemyNPC);
            return;
        }

        if (mScanMostCloseEnemyNPC == null || mScanMostCloseEnemyNPC.actor == null)
        {
            SetTarget(mMostClostEnemyPlayer);
            return;
        }

        // Compares weighted scores, and ties go to the player. In default scenes an enemy player
        // at 300 (300) beats a non-boss monster at 10 (20010).
        SetTarget(mMostClostEnemyPlayer.sqrDistance > mMostCloseEnemyNPC.sqrDistance ? mMostCloseEnemyNPC : mMostClostEnemyPlayer);
    }

    /// <summary>
    /// Same as SelectSkillTarget but considers enemy NPCs only, and here a lock is kept only while
    /// its target passes the scan checks.
    /// </summary>
    public void SelectSkillTargetNpcOnly()
    {
        if (mLock && IsTargetValidForScan(mTarget.actor))
            return;

        SetTarget(mMostCloseEnemyNPC);
    }

    public void ManualSelect(XBActorCharacter target)
    {
        if (target == mOwner)
        {
            return;
        }

        // Forced clear: it drops the target and ring and raises the event without touching mLock
        // or the gather listener.
        if (target == null)
        {
            //这儿是强制情况
            mTarget.actor = target;
            mTarget.sqrDistance = 0f;
            if (mSelectionFx != null)
            {
                FXManager.GetInstance().RemoveEffect(mSelectionFx);
                mSelectionFx = null;
            }
            mOwner.InvokeActorTargetChange();
        }
        else
        {
            // A real selection goes through SetTarget(actor), so it may start navigation, and then
            // locks.
            SetTarget(target);
            Lock();
        }
    }

    /// <summary>
    /// Target taken from a hit. When locked it replaces only a current target that is not an enemy.
    /// When unlocked it takes any target other than the owner.
    /// </summary>
    public void AutoSelectByHit(XBActorCharacter target)
    {
        if (mLock)
        {
            if (target != null && mTarget.actor != null && mTarget.actor.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                SetTarget(target);
                Lock();
            }
        }
        else
        {
            if (target != null && target != mOwner)
            {
                SetTarget(target);
                Lock();
            }
        }

    }

    public void Lock()
    {
        mLock = true;
    }

    public void Unlock()
    {
        mLock = false;
    }

    /// <summary>
    /// Runs every 2nd frame in combat and every 5th frame otherwise.
    /// </summary>
    public void Update()
    {
        if (RoleCharacter.GetInstance().InCombat)
        {
            //roletargetselecter和cameracontroller中的计算虽然不会发生更新冲洗，但由于使用了update中更新的position和forward，仍然会发生不一致的情况（导致mLock失效）
            if (Time.frameCount % 2 != 0)
                return;
        }
        else
        {
            if (Time.frameCount % 5 != 0)
                return;
        }
       

        // Exactly one scan mode runs, and each publishes into the mMost* buffers.
        if (AutoFightManager.GetInst().IsAutoFight)
        {
            AutoFightScan();
        }
        else
        {
            Scan();
        }

        // The lock check runs after the scan, so when a locked target walks past 28 units it is
        // unlocked and the nearest actor is picked on the same frame.
        if (mLock && !IsTargetValidForLock(mTarget.actor))
            Unlock();

        SelectMostClose();
    }

    /// <summary>
    /// Auto-fight scan: it considers non-friend monsters and enemy players within the auto-fight
    /// radius, plus soul gathers when enabled.
    /// </summary>
    void AutoFightScan()
    {
        // A locked friendly or neutral target does not hold the lock in auto fight.
        if (mLock && mTarget.actor != null && mTarget.actor.ActorModel != null && mTarget.actor.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
        {
            Unlock();
        }

        // mScanMostClosePlayer and mScanMostCloseFriendNPC are not rebuilt here, so
        // mMostClosePlayer and mMostCloseFriendNPC keep their last manual-scan values.
        mScanMostCloseActor.Reset();
        mMostCloseActor.Reset();
        mScanMostCloseBoss.Reset();
        mScanMostCloseEnemyNPC.Reset();

        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Monster, monsters);
        for (int i = 0; i < monsters.Count; i++)
        {
            if (monsters[i].ActorModel.notSelect == true)
                continue;

            // Uses the auto-fight box (65 by default) and threshold (4000 by default).
            float fDis = SqrDistanceXZInSelectRadius(monsters[i], AUTO_FIGHT_MAX_SELECT_RADIUS);
            if (fDis >= AUTO_FIGHT_SQR_MAX_SELECT_RADIUS)
                continue;

            if (!monsters[i].Inited)
                continue;

            if (monsters[i].IsDead)
                continue;

            if (monsters[i].Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                continue;

            // Bosses also go into their own buffer.
            if (monsters[i].ActorModel.IsBoss)
                mScanMostCloseBoss.UpdateResultByTypeAndScene(monsters[i], fDis);

            // Every non-friend monster enters both the combined buffer and the enemy NPC buffer.
            mScanMostCloseActor.UpdateResultByTypeAndScene(monsters[i], fDis);
            mScanMostCloseEnemyNPC.UpdateResultByTypeAndScene(monsters[i], fDis);
        }

        if (mScanMostCloseActor.actor != null)
            mMostCloseActor.Copy(mScanMostCloseActor);

        if (mScanMostCloseBoss.actor != null)
            mMostCloseActor.Copy(mScanMostCloseBoss);

        mScanMostClostEnemyPlayer.Reset();
        // Players are appended to the same combined buffer without a reset, so monsters and enemy
        // players compete by weighted score.
        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Player, players);
        for (int i = 0; i < players.Count; i++)
        {
            float fDis = SqrDistanceXZInSelectRadius(players[i], AUTO_FIGHT_MAX_SELECT_RADIUS);
            if (fDis >= AUTO_FIGHT_SQR_MAX_SELECT_RADIUS)
                continue;

            if (!PlayerIsEnemy(players[i]))
                continue;

            mScanMostCloseActor.UpdateResultByTypeAndScene(players[i], fDis);
                mScanMostClostEnemyPlayer.UpdateResultByTypeAndScene(players[i], fDis);
        }

        // Publishes the combined monster-and-player winner as the nearest actor.
        mMostCloseActor.Copy(mScanMostCloseActor);

        mScanMostGather.Reset();
        // Gathers are scanned only when auto soul gathering is on or the current quest's first
        // condition is GATHER.
        if (RoleCharacter.GetInstance().RolePlayer.settingsData.AutoGatherSoul
            || (RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest != null 
                && RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList.Count > 0 
                && RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList[0].condType == (int)ProtoQuest.QuestCondType.GATHER)
            )
        {
            XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Gather, gathers);
            for (int i = 0; i < gathers.Count; ++i)
            {
                XBActorCharacter character = gathers[i];
                if (!character.mInView)
                    continue;

                // Only selectable gathers with spriteType 7 at or above the minimum level and not
                // in the failure list count.
                if (!(character.ActorModel as XBGather).CanBeSelected
                || (character.ActorModel as XBGather).spriteType != 7
                || (character.ActorModel as XBGather).Level < RoleCharacter.GetInstance().RolePlayer.settingsData.AutoGatherSoulMinLevel
                || SoulManager.GetInstance().GatherFailContains((character.ActorModel as XBGather).RoleId))
                    continue;

                // With an active gather quest every score is 0 plus the band, so the first gather
                // found stays in front. IsTargetValidForScan still limits them to 20 units.
                float fDis = 0f;
                if ((RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest != null
                    && RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList.Count > 0 
                    && RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList[0].condType == (int)ProtoQuest.QuestCondType.GATHER))
                {
                    //不需要其他计算
                }
                else
                {
                    fDis = SqrDistanceXZInSelectRadius(character);
                    if (fDis >= SQR_MAX_SELECT_RADIUS)
                        continue;
                }

                if (!IsTargetValidForScan(character))
                    continue;

                mScanMostGather.UpdateResultByTypeAndScene(character, fDis);
            }

            // A found gather replaces the nearest actor, so auto fight heads for it.
            if (mScanMostGather.actor != null)
                mMostCloseActor.Copy(mScanMostGather);
        }
        // Reports every scan whether a gather was found.
        if (IsSelectGatherOrChest != null)
            IsSelectGatherOrChest(mScanMostGather.actor != null);
        mMostClostEnemyPlayer.Copy(mScanMostClostEnemyPlayer);
        mMostCloseEnemyNPC.Copy(mScanMostCloseEnemyNPC);
    }

    /// <summary>
    /// True only for an initialized, living actor whose relation is enemy.
    /// </summary>
    bool PlayerIsEnemy(XBActorCharacter actor)
    {
        if (actor == null)
            return false;

        if (!actor.Inited)
            return false;

        if (actor.IsDead)
            return false;

        if (actor.Relation != ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            return false;
        return true;
    }

    /// <summary>
    /// Squared horizontal distance capped at the auto-fight threshold, e.g. 70 units with 4000
    /// gives 4000.
    /// </summary>
    float IsTooFarAway(XBActorCharacter actor)
    {
        Vector3 dis = (actor.GetTransform.position - mOwner.GetTransform.position);
        dis.y = 0;
        float fdst = dis.sqrMagnitude;
        if (fdst >= AUTO_FIGHT_SQR_MAX_SELECT_RADIUS)
        {
            return AUTO_FIGHT_SQR_MAX_SELECT_RADIUS;
        }
        return fdst;
    }

    /// <summary>
    /// Manual scan: it ranks players, monsters, in-view friendly NPCs and, in some scenes, chests
    /// into one combined buffer plus per-kind buffers.
    /// </summary>
    void Scan()
    {
        mScanMostCloseActor.Reset();

        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Player, players);
        mScanMostClosePlayer.Reset();
        mScanMostClostEnemyPlayer.Reset();
        for (int i = 0; i < players.Count; i++)
        {
            XBActorCharacter actor = players[i];
            //非大乱斗
            if (SteinSceneManager.GetInstance().CurSceneData.NoSelectFriend && actor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                continue;

            // Uses the default 20-unit box, a third of that for friends.
            float fDis = SqrDistanceXZInSelectRadius(actor);
            if (fDis >= SQR_MAX_SELECT_RADIUS)
                continue;

            if (!IsTargetValidForScan(actor))
                continue;

            mScanMostCloseActor.UpdateResultByTypeAndScene(actor, fDis);
            // Every non-friend relation goes into the enemy player buffer.
            if (actor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                mScanMostClosePlayer.UpdateResultByTypeAndScene(actor, fDis);
            else
                mScanMostClostEnemyPlayer.UpdateResultByTypeAndScene(actor, fDis);
        }

        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Monster, monsters);
        mScanMostCloseFriendNPC.Reset();
        mScanMostCloseEnemyNPC.Reset();
        for (int i = 0; i < monsters.Count; i++)
        {
            XBActorCharacter actor = monsters[i];
            if (actor.ActorModel.notSelect == true)
                continue;

            float fDis = SqrDistanceXZInSelectRadius(actor);
            // StartGameInst skips the score threshold, but IsTargetValidForScan still drops
            // anything 20 units or more away.
            if (fDis >= SQR_MAX_SELECT_RADIUS && SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
                continue;

            if (!IsTargetValidForScan(actor))
                continue;

            mScanMostCloseActor.UpdateResultByTypeAndScene(actor, fDis);

            // Non-friend monsters fill the enemy NPC buffer that the skill selectors read.
            if (actor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
                mScanMostCloseFriendNPC.UpdateResultByTypeAndScene(actor, fDis);
            else
                mScanMostCloseEnemyNPC.UpdateResultByTypeAndScene(actor, fDis);
        }

        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Npc, npcs);
        for (int i = 0; i < npcs.Count; i++)
        {
            XBActorCharacter actor = npcs[i];
            // Only NPCs that are in view and friendly are considered.
            if (!actor.mInView)
                continue;

            float fDis = SqrDistanceXZInSelectRadius(actor);
            if (fDis >= SQR_MAX_SELECT_RADIUS)
                continue;

            if (!IsTargetValidForScan(actor))
                continue;

            if (actor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
            {
                mScanMostCloseActor.UpdateResultByTypeAndScene(actor, fDis);
                mScanMostCloseFriendNPC.UpdateResultByTypeAndScene(actor, fDis);
            }
        }

        //宝箱
        if (SteinSceneManager.GetInstance().sceneType == SceneType.AngleChest || SteinSceneManager.GetInstance().sceneType == SceneType.OpenBoxNew || SteinSceneManager.GetInstance().sceneType == SceneType.MarryParty || SteinSceneManager.GetInstance().sceneType == SceneType.FactionCopyLogic)
        {
            // Chests are scanned only in AngleChest, OpenBoxNew, MarryParty and FactionCopyLogic.
            XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Chest, chests);
            for (int i = 0; i < chests.Count; i++)
            {
                XBActorCharacter actor = chests[i];
                // In MarryParty and FactionCopyLogic every chest is added by full 3D squared
                // distance, with no view, range or validity check.
                if (SteinSceneManager.GetInstance().sceneType == SceneType.MarryParty || SteinSceneManager.GetInstance().sceneType == SceneType.FactionCopyLogic)
                {
                    float fDis = (actor.GetTransform.position - mOwner.GetTransform.position).sqrMagnitude;
                    mScanMostCloseActor.UpdateResultByTypeAndScene(actor, fDis);
                    continue;
                }
                if (!actor.mInView)
                    continue;

                float fdiff = SqrDistanceXZInSelectRadius(actor);
                if (fdiff >= SQR_MAX_SELECT_RADIUS)
                    continue;

                if (!IsTargetValidForScan(actor))
                    continue;

                mScanMostCloseActor.UpdateResultByTypeAndScene(actor, fdiff);
            }
        }

        //采集物
        mScanMostGather.Reset();
        // Gathers fill only their own buffer, so in manual play mMostCloseActor is never a gather.
        XBCharacterManager.GetInstance().FindCharacterListByType(XBActorType.Gather, gathers);
        for (int i = 0; i < gathers.Count; i++)
        {
            XBActorCharacter character = gathers[i];
            if (!character.mInView)
                continue;

            Vector3 gatherDis = character.GetTransform.position - mOwner.GetTransform.position;
            // Gathers farther than Radius + 1 on x or z are skipped, e.g. Radius 2 keeps those
            // within 3 units per axis.
            if (Mathf.Abs(gatherDis.x) > character.ActorModel.Radius + 1 || Mathf.Abs(gatherDis.z) > character.ActorModel.Radius + 1)
                continue;
            float fDis = SqrDistanceXZInSelectRadius(character);
            if (!IsTargetValidForScan(character))
                continue;

            if (!(character.ActorModel as XBGather).CanBeSelected)
                continue;

            mScanMostGather.UpdateResultByTypeAndScene(character, fDis);
        }
        bool aaa = false;
        // Shows the prompt when a gather is in reach, or when the combined winner is a chest that
        // is the role's Target and is either in MarryParty or FactionCopyLogic or within 3 units
        // (squared 9).
        if (mScanMostGather.actor != null || (mScanMostCloseActor.actor != null && mScanMostCloseActor.actor == RoleCharacter.GetInstance().Target
            && (SteinSceneManager.GetInstance().sceneType == SceneType.MarryParty || SteinSceneManager.GetInstance().sceneType == SceneType.FactionCopyLogic || SqrDistanceXZ(mScanMostCloseActor.actor) < 9f) && mScanMostCloseActor.actor.CharacterType == (int)XBActorType.Chest))
        {
            if (IsSelectGatherOrChest != null)
            {
                aaa = true;
                IsSelectGatherOrChest(true);
            }
        }
        // Ensures the listener gets exactly one true or false per scan.
        if (!aaa && IsSelectGatherOrChest != null)
            IsSelectGatherOrChest(false);
        // Publishes this scan's winners. Only actor and score are copied.
        mMostCloseActor.Copy(mScanMostCloseActor);
        mMostClosePlayer.Copy(mScanMostClosePlayer);
        mMostClostEnemyPlayer.Copy(mScanMostClostEnemyPlayer);
        mMostCloseFriendNPC.Copy(mScanMostCloseFriendNPC);
        mMostCloseEnemyNPC.Copy(mScanMostCloseEnemyNPC);
    }



    /// <summary>
    /// Unsubscribes, removes the ring, drops the owner and resets the buffers. Setup has to run
    /// again before Update.
    /// </summary>
    public void Release()
    {
        SteinCharacterManager.GetInstance().OnCharacterRemove -= HandleOnCharacterRemove;

        if (mSelectionFx != null)
            FXManager.GetInstance().RemoveEffect(mSelectionFx);
        if (mSelectionFxRes != null)
        {
            mSelectionFxRes = null;
        }
        mOwner = null;

        mTarget.Reset();
        mMostCloseActor.Reset();
        mMostClosePlayer.Reset();
        mMostClostEnemyPlayer.Reset();
        mMostCloseFriendNPC.Reset();
        mMostCloseEnemyNPC.Reset();
        mScanMostCloseActor.Reset();
        mScanMostClosePlayer.Reset();
        mScanMostClostEnemyPlayer.Reset();
        mScanMostCloseFriendNPC.Reset();
        mScanMostCloseEnemyNPC.Reset();
    }

    /// <summary>
    /// Clears the target when the actor being removed is the current target.
    /// </summary>
    void HandleOnCharacterRemove(ASteinCharacterBase character)
    {
        if (character == null)
            return;

        // Unlock comes first because ManualSelect(null) leaves mLock untouched. While still
        // locked, SelectMostClose would not pick a replacement.
        if (mTarget.actor == character as XBActorCharacter)
        {
            //解除锁定
            Unlock();
            ManualSelect(null);
        }
    }
}
