/*
 * Runs one skill cast for a character, from setup through the animator's events to applying the
 * server's hit results and then cleaning up. Setup works out an optional shift point for the local
 * role, subscribes to the caster's animator messages, plays the action and creates an empty result
 * container. Start records the start time, and when no animation can play it runs the whole skill
 * at once. After that, OnAnimatorEvent routes each animator event to a phase handler that advances
 * mState, spawns effects, registers the skill, sends the cast request and applies results. Results
 * that arrive through SetSkillResult are applied at once if the fire/hit point has passed, split
 * across hit steps until the last step. Interrupt, exception, motion finish and Dispose switch off
 * the camera, phantom, blur, indicator, progress and move side effects, each guarded by its flag
 * so it is undone only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class XBCastingSkillBase : IDisposable
    {
        /// <summary>
        /// The order of these values matters: IsCastingDone compares ordinals against
        /// MotionFinished, and OnAnimatorEvent accepts hits only while mState is from PreAttack up
        /// to, but not including, PostAttack.
        /// </summary>
        public enum XBSkillState
        {
            None = 0,
            PreAttack,
            FiredOrHit,
            PostAttack,
            MotionFinished,
            Done,
            // From the finished motion on, a result that arrives ends the skill (XBNormalCastingSkill
            // reads the same ordinal, 4).
            PostResultExecuted = MotionFinished
        }

        private XBActorCharacter _caster;
        /// <summary>
        /// May be null, and the code checks for that. With no target, Setup shifts forward, the
        /// request sends target 0, and OnFiredOrHit may use a fake target instead.
        /// </summary>
        public XBActorCharacter target;

        public XBSkillInfo skillInfo;

        /// <summary>
        /// Assigned only when the local role casts, from XBCastingSkillUIDGenerater, and sent as
        /// skillUID. Other casters keep the default 0.
        /// </summary>
        protected int mUID;

        /// <summary>
        /// Zero until Start or a state-enter event sets it. IsTimeout treats zero as not started.
        /// </summary>
        protected float mStartTime;

        protected XBSkillState mState;

        /// <summary>
        /// Created in Setup and set to null once the final result has been applied. Most readers
        /// therefore check for null first.
        /// </summary>
        protected XBSkillResult mSkillResult;
        /// <summary>
        /// Set when the fire/hit point is reached, or at once by the no-animation path in Start.
        /// SetSkillResult then applies results as soon as they arrive instead of waiting.
        /// </summary>
        protected bool mCanExecuteResult;
        /// <summary>
        /// Hit steps count from 0. Steps below mMaxHitStep - 1 apply a partial share of each
        /// result, and the last step applies what remains. Example: resultHits 3 gives partial hits
        /// at steps 0 and 1 and the final hit at step 2.
        /// </summary>
        protected int mCurHitStep;
        protected int mMaxHitStep;
        /// <summary>
        /// Number of fire/hit events handled so far. The partial branch of ExecuteSkillResult uses
        /// it to catch mCurHitStep up when results arrive late.
        /// </summary>
        protected int mCurAttackAnimCount;

        /// <summary>
        /// In seconds. IsDone becomes true after this even if mState never reaches Done.
        /// </summary>
        private float mMaxLifeTime = 12;

        /// <summary>
        /// These flags record which side effects are active, so each Disable method undoes its
        /// effect at most once and the cleanup paths can be called repeatedly.
        /// </summary>
        protected bool mPhantom;
        protected float mPhantomLastTime;
        protected bool mBlur;
        protected bool mFollowing;
        protected bool mShake;
        protected bool mIncator;
        protected bool mShowProgress;
        protected bool mExternalMoved;

        /// <summary>
        /// Effects spawned by this skill. HandleEffectViewEvent drops the ones that destroy
        /// themselves, and ReleaseEffect removes the rest through FXManager.
        /// </summary>
        protected HashSet<FXBase> effectList = new HashSet<FXBase>();
        /// <summary>
        /// Ground point the local role slides to. It is computed in Setup, sent in the cast request
        /// and used in OnEffectStart. For other casters OnEffectStart rebuilds it from the server's
        /// shift coordinates.
        /// </summary>
        protected Vector3 mShiftToTargetPos;

        /// <summary>
        /// Animator message subscription from Setup. It is disposed in OnStateExit or Dispose,
        /// whichever runs first.
        /// </summary>
        protected IDisposable subscription;
        /// <summary>
        /// True once the final result has been applied. It makes ExecuteSkillResult a no-op until
        /// SetSkillResult reopens it for newly arrived items.
        /// </summary>
        protected bool mResultExecuted;

        /// <summary>
        /// Raised by SetState on every call, even when the state does not change.
        /// </summary>
        public event SteinSimpleDele OnStateChange;

        protected bool IsRoleCastingSkill
        {
            // Compares with the singleton local role, so a skill cast by any other RoleCharacter
            // counts as not the role's own.
            get { return caster == RoleCharacter.GetInstance(); }
        }

        public XBActorCharacter caster
        {
            get { return _caster; }
            set { _caster = value; }
        }

        /// <summary>
        /// Returns null both before any container exists and after ExecuteSkillResult has discarded
        /// it.
        /// </summary>
        protected List<XBSkillResultItem> mSkillResultList
        {
            get
            {
                if (mSkillResult != null)
                {
                    return mSkillResult.resultList;
                }
                else
                {
                    return null;
                }
            }
        }

        public int UID
        {
            get { return mUID; }
        }

        public XBSkillState SkillState
        {
            get { return mState; }
        }

        public bool AllowCharacterMove
        {
            get { return skillInfo.canMove; }
        }

        public bool IsCastingDone
        {
            // True for MotionFinished (the same value as PostResultExecuted) and for Done.
            get { return (int) mState >= (int) XBSkillState.MotionFinished; }
        }

        public bool IsDone
        {
            // Counting a timeout as done lets a skill whose animation or result never completes
            // still be treated as finished.
            get { return mState == XBSkillState.Done || IsTimeout; }
        }

        public bool IsTimeout
        {
            // Example: started at 100.0, then at 112.1 the elapsed 12.1 is over 12, so this
            // returns true.
            get { return mStartTime > 0 && Time.time - mStartTime > mMaxLifeTime; }
        }

        /// <summary>
        /// Set by either SetSkillResult and cleared after the final result. OnFiredOrHit applies
        /// results only when this is true.
        /// </summary>
        private bool canGetSkillResult;
        /// <summary>
        /// Animator state id latched on the first state-enter or motion-start event. Later events
        /// from other states are ignored.
        /// </summary>
        protected string stateId;
        private bool bEntered;
        private bool bStarted;
        private bool disposed;

        /// <summary>
        /// Called once, right after the final result has been applied and before the result
        /// container is cleared.
        /// </summary>
        protected abstract void PostResultExecute();

        /// <summary>
        /// Must run before Start. It needs caster and skillInfo to be set, and it creates the
        /// result container that SetSkillResult appends to.
        /// </summary>
        public virtual void Setup(Hashtable args = null)
        {
            if (IsRoleCastingSkill)
            {
                mUID = XBCastingSkillUIDGenerater.GetUID();
                // A shift is only computed for skills without a special action type that are
                // flagged shiftToTarget, and only while the player is not moving manually.
                if (skillInfo.actionType == SKILL_ACTION_TYPE.INVALID && skillInfo.shiftToTarget && !caster.MoveController.IsManualMoving)
                {
                    mShiftToTargetPos = caster.GetTransform.position;
                    bool needShift = false;

                    if (target == null)
                    {
                        // With no target, the caster steps half a unit forward.
                        mShiftToTargetPos = caster.GetTransform.position + caster.GetTransform.forward * 0.5f;
                        needShift = true;
                    }
                    else
                    {
                        Vector3 casterToTarget = target.GetTransform.position - caster.GetTransform.position;
                        float distance = casterToTarget.magnitude;
                        // Closes the gap to 2 units, moving at most 0.5. Example: distance 2.3
                        // gives a 0.3 step, and distance 5 gives a 0.5 step. At 2 or less no shift
                        // is made.
                        if (distance > 2)
                        {
                            mShiftToTargetPos = caster.GetTransform.position +
                                                casterToTarget.normalized *
                                                (distance > 2.5 ? 0.5f : (distance - 2));
                            needShift = true;
                        }
                    }

                    if (needShift)
                    {
                        // An unwalkable point, or a ground hit more than 1 unit above or below,
                        // cancels the shift by falling back to the caster's position.
                        if (LormeZa.Move.MoveUtils.IsPosWalkable(mShiftToTargetPos))
                        {
                            Vector3 raycastPos = LormeZa.Move.MoveUtils.RaycastPosition(mShiftToTargetPos, mShiftToTargetPos.y);
                            if (Mathf.Abs((raycastPos - mShiftToTargetPos).y) < 1f)
                            {
                                mShiftToTargetPos = raycastPos;
                            }
                            else
                            {
                                mShiftToTargetPos = caster.GetTransform.position;
                            }
                        }
                        else
                        {
                            mShiftToTargetPos = caster.GetTransform.position;
                        }
                    }

                    // Snaps the result to the ground in every case, whether or not a shift was
                    // made.
                    mShiftToTargetPos = LormeZa.Move.MoveUtils.RaycastPosition(mShiftToTargetPos, mShiftToTargetPos.y);
                }
            }

            // A negative actionID means the skill has no animation. No subscription is made, and
            // Start runs the skill at once instead.
            if (skillInfo.actionID >= 0)
            {
                // Subscribing before AnimPlayAction lets the events of the action played next
                // reach OnAnimatorEvent.
                subscription = caster.CharacterView.Messenger.Subscribe<AnimatorEventMessage>(OnAnimatorEvent);
                this.SetState(XBSkillState.None);
                
                if (skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.ICECEPT)
                {
                    // For ICECEPT skills, only a RoleCharacter caster plays the skill's own
                    // action, and only when ChangeFlag is 0. Every other case plays action 0.
                    if (caster is RoleCharacter && RoleCharacter.GetInstance().ChangeFlag == 0)
                    {
                        caster.AnimPlayAction(skillInfo.actionID);
                    }
                    else
                    {
                        caster.AnimPlayAction(0);
                    }
                }
                else
                {
                    caster.AnimPlayAction(skillInfo.actionID);
                }
                
                EnableCameraFollow();
            }

            // Always replaces the container, so results from a previous cast are never carried
            // over.
            mSkillResult = new XBSkillResult();
            mSkillResult.resultList = new List<XBSkillResultItem>();
        }

        /// <summary>
        /// If the body is not ready or there is no animation, the whole skill runs synchronously:
        /// shift, effects, result, then Done. Results that arrive later still apply at once,
        /// because mCanExecuteResult is true.
        /// </summary>
        public virtual void Start()
        {
            mStartTime = Time.time;
            mMaxHitStep = skillInfo.resultHits;

            if (!caster.CharacterView.IsMainBipReady || skillInfo.actionID < 0)
            {
                SetState(XBSkillState.PostAttack);
                mCanExecuteResult = true;
                MoveToShiftPos();
                OnEffectStart();
                ExecuteSkillResult();
                SetState(XBSkillState.Done);
            }
        }

        /// <summary>
        /// Only these four subclasses teleport here. The position uses the server's X/Z at the
        /// caster's current height and is then snapped to the ground.
        /// </summary>
        private void MoveToShiftPos()
        {
            if (this is XBShiftSkill || this is XBAssaultSkill || this is XBJumpSkill || this is XBBackStabSkill)
            {
                Vector3 shiftPos = new Vector3(mSkillResult.shiftPosX, caster.GetTransform.position.y, mSkillResult.shiftPosZ);
                shiftPos = LormeZa.Move.MoveUtils.RaycastPosition(shiftPos, shiftPos.y);
                caster.CharacterView.transform.position = shiftPos;
            }
        }

        /// <summary>
        /// While the phantom is on, a new phantom is made at most once per phantomInterval.
        /// Example: interval 0.1 and the last one made at 5.00; at 5.05 nothing happens, at 5.12
        /// one is made.
        /// </summary>
        public virtual void Update()
        {
            if (mPhantom)
            {
                if (Time.time - mPhantomLastTime < skillInfo.phantomInterval)
                {
                    return;
                }
                mPhantomLastTime = Time.time;
                CreatePhantom(skillInfo.phantomDuration, skillInfo.phantomStyle);
            }
        }

        /// <summary>
        /// Bakes every skinned mesh under the character's BodyElementBoneInfo parts and merges them
        /// into one world-space mesh. The merged mesh goes on a new object with a glow material
        /// styled by PhantomStyleManager, and PhantomDestroy is given the duration. Any exception
        /// ends the method with no phantom made.
        /// </summary>
        protected virtual void CreatePhantom(float duration, int style)
        {
            try
            {
                BodyElementBoneInfo[] boneInfos = caster.CharacterView.transform.GetComponentsInChildren<BodyElementBoneInfo>();
                List<SkinnedMeshRenderer> temp = new List<SkinnedMeshRenderer>();
                for (int i = 0; i < boneInfos.Length; i++)
                {
                    temp.AddRange(boneInfos[i].GetComponentsInChildren<SkinnedMeshRenderer>());
                }
                // A null renderer leaves its CombineInstance slot empty.
                CombineInstance[] combindInstances = new CombineInstance[temp.Count];
                List<Mesh> tempMeshes = new List<Mesh>();
                for (int i = 0; i < temp.Count; i++)
                {
                    SkinnedMeshRenderer smr = temp[i];
                    if (smr != null)
                    {
                        //need clone the mesh separately
                        Mesh m = new Mesh();
                        smr.BakeMesh(m);
                        combindInstances[i].mesh = m;
                        // World matrices put each baked piece in world space, so the new object,
                        // left at the origin, lines up with the character.
                        combindInstances[i].transform = smr.transform.localToWorldMatrix;

                        tempMeshes.Add(m);
                    }
                }
                Mesh CombindMesh = new Mesh();
                CombindMesh.CombineMeshes(combindInstances);

                //clear the cloned meshes
                foreach (Mesh m in tempMeshes)
                {
                    UnityEngine.Object.DestroyImmediate(m);
                }

                GameObject phantom = new GameObject("Phantom");
                MeshFilter mf = phantom.AddComponent<MeshFilter>();
                mf.sharedMesh = CombindMesh;

                MeshRenderer mr = phantom.AddComponent<MeshRenderer>();
                Material material = new Material(Shader.Find("Stein/Transparent Inner Glow"));

                PhantomStyleData psd = PhantomStyleManager.GetInstance().GetStyle(style);
                material.SetColor("_RimColor", psd.rimColor);
                material.SetColor("_InnerColor", psd.innerColor);
                material.SetFloat("_RimColorPower", psd.rimColorPower);
                material.SetFloat("_InnerColorPower", psd.innerColorPower);
                material.SetFloat("_AlphaPower", psd.alphaPower);
                material.SetFloat("_AllPower", psd.allPower);

                mr.sharedMaterial = material;

                PhantomDestroy pd = phantom.AddComponent<PhantomDestroy>();
                pd.duration = duration;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ends the skill early without losing damage: if the final result has not been applied,
        /// the remaining partial hits and the final hit are applied at once. Then every side effect
        /// is switched off, the client cooldown flag is cleared and the state is set to Done.
        /// </summary>
        public virtual void OnSkillInterupt()
        {
            if (IsRoleCastingSkill)
            {
                Debug.LogWarningFormat("Skill Interrupt.Name:{0} StateID:{1}", skillInfo.Name, stateId);
            }

            if (caster != null)
            {
                caster.AnimTriggerAction(false);
            }
            DisableProgress();

            if (!mResultExecuted)
            {
                // With no results, this returns here, before the cleanup below and without setting
                // Done.
                if (mSkillResult == null || mSkillResultList == null)
                {
                    return;
                }
                // Example: mCurHitStep 0 and mMaxHitStep 3 apply partial hits for steps 0 and 1.
                // ExecuteSkillResult then applies the final step.
                if (mCurHitStep < mMaxHitStep - 1 && mSkillResultList != null)
                {
                    for (int i = mCurHitStep; i < mMaxHitStep - 1; i++)
                    {
                        ExecutePartialResult();
                        ++mCurHitStep;
                    }
                }
                ExecuteSkillResult();
            }
            DisableCameraFollow();
            DisablePhantom();
            DisableShake();
            DisableExternalMove();
            OnBlurEnd();
            DisableIncator();
            DisableProgress();
            // Clearing the client cooldown flag and the fire time releases the skill from its
            // client-side cooldown state.
            skillInfo.clientCdFlag = false;
            skillInfo.LastFiredTime = 0f;
            ReleaseEffect();
            SetState(XBSkillState.Done);
        }

        /// <summary>
        /// Same cleanup as an interrupt, but pending results are not applied. Setting
        /// mResultExecuted makes ExecuteSkillResult return early unless the list overload of
        /// SetSkillResult reopens it.
        /// </summary>
        public virtual void HandleException()
        {
            Debug.LogWarningFormat("Skill Exception.Name:{0} StateID:{1}", skillInfo.Name, stateId);
            if (caster != null)
            {
                caster.AnimTriggerAction(false);
            }
            SetState(XBSkillState.Done);
            mResultExecuted = true;
            DisableCameraFollow();
            DisablePhantom();
            DisableShake();
            DisableExternalMove();
            OnBlurEnd();
            DisableIncator();
            DisableProgress();
            skillInfo.clientCdFlag = false;
            skillInfo.LastFiredTime = 0f;
            ReleaseEffect();
        }

        /// <summary>
        /// Restarts the cooldown, appends the items and decides when to apply them. If the fire/hit
        /// point has passed, they are applied now. If the final result was already applied, it is
        /// reopened so the late items are applied too. Otherwise OnFiredOrHit applies them later.
        /// </summary>
        public virtual void SetSkillResult(List<XBSkillResultItem> result)
        {
            skillInfo.remainCdTime = skillInfo.cdTime;
            skillInfo.clientCdFlag = false;
            canGetSkillResult = true;
            // The container is null after a final execution, so a fresh one is made to take the
            // late items.
            if (mSkillResult == null)
            {
                mSkillResult = new XBSkillResult();
                mSkillResult.resultList = new List<XBSkillResultItem>();
            }
            if (mSkillResultList != null)
            {
                mSkillResult.resultList.AddRange(result);
            }
            else
            {
                // The caller's list is stored as it is, not copied.
                mSkillResult.resultList = result;
            }
            if (mCanExecuteResult)
            {
                ExecuteSkillResult();
            }
            else if (mResultExecuted)
            {
                mResultExecuted = false;
                ExecuteSkillResult();
            }
        }

        /// <summary>
        /// Also takes the shift coordinates and effect points. Unlike the list overload, it does
        /// not touch the cooldown and expects mSkillResult and its list to exist already.
        /// </summary>
        public virtual void SetSkillResult(XBSkillResult result)
        {
            canGetSkillResult = true;

            mSkillResult.resultList.AddRange(result.resultList);
            mSkillResult.shiftPosX = result.shiftPosX;
            mSkillResult.shiftPosZ = result.shiftPosZ;
            mSkillResult.skillFxPos = result.skillFxPos;
            if (mCanExecuteResult)
            {
                ExecuteSkillResult();
            }
        }

        protected void SetState(XBSkillState newState)
        {
            mState = newState;
            if (OnStateChange != null)
            {
                OnStateChange();
            }
        }

        /// <summary>
        /// Builds request 300 for the local role's cast. Enemy-target skills send the target only
        /// if it is an enemy. Self-target skills send the role's own id. Other skills send the
        /// target only if it is a player, monster or NPC. Otherwise the target id and type are 0.
        /// </summary>
        protected virtual void SendSkillMessage()
        {
            Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(300);
            ProtoSkill.C0300_SkillApplyReqMessage messageData = new ProtoSkill.C0300_SkillApplyReqMessage();
            
            if (this.skillInfo != null && this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
            {
                if (target != null && target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
                {
                    // int.Parse throws if CharacterId is not numeric.
                    messageData.targetRoleId = int.Parse(this.target.CharacterId);
                    messageData.targetRoleType = this.target.CharacterType;
                }
                else
                {
                    messageData.targetRoleId = 0;
                    messageData.targetRoleType = 0;
                }
            }
            else if (this.skillInfo != null && this.skillInfo.targetType == TARGET_TYPE.TARGET_TYPE_OWN)
            {
                messageData.targetRoleId = int.Parse(RoleCharacter.GetInstance().RolePlayer.RoleId);
                messageData.targetRoleType = 0;
            }
            else
            {
                if (target != null && (target.CharacterType == (int)XBActorType.Player || target.CharacterType == (int)XBActorType.Monster || target.CharacterType == (int)XBActorType.Npc))
                {
                    messageData.targetRoleId = int.Parse(target.CharacterId);
                    messageData.targetRoleType = target.CharacterType;
                }
                else
                {
                    messageData.targetRoleId = 0;
                    messageData.targetRoleType = 0;
                }
            }
            
            messageData.skillId = skillInfo.id;
            messageData.skillUID = UID;
            messageData.mapX = caster.ActorModel.transform.X;
            messageData.mapZ = caster.ActorModel.transform.Z;
            // Uses the same condition as Setup, so the reported position is the shift point Setup
            // computed, not the current one.
            if (skillInfo.shiftToTarget && skillInfo.actionType == SKILL_ACTION_TYPE.INVALID && !caster.MoveController.IsManualMoving)
            {
                messageData.mapX = mShiftToTargetPos.x;
                messageData.mapZ = mShiftToTargetPos.z;
            }
            messageData.mapDir = caster.ActorModel.transform.Dir;

            notification.SetData(messageData);
            GameServerHelper.GetInstance().SendMessage(notification);
        }

        protected virtual void HandleSkillTriggerAttackEvent()
        {
        }

        /// <summary>
        /// Dropping destroyed effects keeps ReleaseEffect from removing them a second time.
        /// </summary>
        private void HandleEffectViewEvent(EffectViewEventType eventType,FXBase effect)
        {
            if (eventType == EffectViewEventType.Destroy)
            {
                if (effectList.Contains(effect))
                {
                    effectList.Remove(effect);
                }
            }
        }
        
        protected virtual void TriggerAttackFX()
        {
        }

        /// <summary>
        /// Splits one result item into the share for hit step curStep. The last step returns the
        /// original item, which by then holds only what earlier steps left over. Fonts of the
        /// special color type are skipped, so they appear only in the final hit.
        /// </summary>
        protected XBSkillResultItem CreatePartialResultItem(XBSkillResultItem origin, int curStep, int maxStep)
        {
            if (curStep >= maxStep - 1)
            {
                return origin;
            }
            XBSkillResultItem item = new XBSkillResultItem();
            item.hitFxResId = origin.hitFxResId;
            item.behitSoundId = origin.behitSoundId;
            item.resultState = SkillResultItemState.Normal;
            item.hitType = origin.hitType;

            XBActorCharacter hurtedActor = XBCharacterManager.GetInstance().GetValidActor(origin.roleType, origin.roleId);

            foreach (XBSkillResultItem.DisplayFont origionFont in origin.fontList)
            {
                if (origionFont.type == XBSkillResultItem.COLOR_TYPE_SPECIAL)
                {
                    continue;
                }
                XBSkillResultItem.DisplayFont newFont = new XBSkillResultItem.DisplayFont();
                newFont.sizeType = origionFont.sizeType;
                newFont.type = origionFont.type;
                // Example: value 90 and maxStep 3. Step 0 takes 90/3 = 30 and leaves 60. Step 1
                // takes 60/2 = 30 and leaves 30. Step 2 returns the original with 30.
                newFont.value = origionFont.value / (maxStep - curStep);
                if (hurtedActor != null && maxStep - 1 - curStep > 0)
                {
                    // Moves the shown HP from the actor's current HP toward the final HP. Example:
                    // CurHp 1000, final 400, maxStep 3; step 0 uses t = 1/2 and shows 700.
                    newFont.curValue = Mathf.FloorToInt(Mathf.Lerp(hurtedActor.ActorModel.CurHp * 1f, origionFont.curValue * 1f, 1f / (maxStep - 1 - curStep)));
                }
                else
                {
                    newFont.curValue = origionFont.curValue;
                }
                origionFont.value -= newFont.value;
                // A share that leaves 0 HP marks this partial hit as a kill.
                if (newFont.curValue == 0)
                {
                    item.resultState = SkillResultItemState.Dead;
                }
                item.fontList.Add(newFont);
            }

            return item;
        }

        /// <summary>
        /// At the last hit step, every item is applied in full, with push distance and buffs, and
        /// then the results are discarded. At earlier steps, partial shares are applied instead,
        /// enough to catch up with the fire/hit events already seen.
        /// </summary>
        protected virtual void ExecuteSkillResult()
        {
            if (mResultExecuted)
            {
                return;
            }
            if (mCurHitStep >= mMaxHitStep - 1)
            {
                mResultExecuted = true;

                foreach (XBSkillResultItem item in mSkillResultList)
                {
                    bool isHurtedActorExist = false;
                    XBActorCharacter hurtedActor = XBCharacterManager.GetInstance().GetValidActor(item.roleType, item.roleId);
                    if (hurtedActor != null)
                    {
                        isHurtedActorExist = true;
                        item.pushDistance = skillInfo.skillMoveDistance;
                        hurtedActor.BeHit(caster, item, skillInfo);
                        // Buffs go only to actors still alive after the hit.
                        if (!hurtedActor.IsDead)
                        {
                            foreach (GameBuffData buffData in item.buffList)
                            {
                                AddSkillBuff(hurtedActor, buffData);
                            }
                        }
                    }

                    // A killed actor that is not in the scene has its entry dropped from the
                    // character manager's waiting list.
                    if (!isHurtedActorExist && item.resultState == SkillResultItemState.Dead)
                    {
                        int spriteId;
                        if (int.TryParse(item.roleId, out spriteId))
                        {
                            ProtoMap.SpriteViewDataItem waitingItem = XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)item.roleType, spriteId);
                            if (waitingItem != null)
                            {
                                XBCharacterManager.GetInstance().RemoveSpriteFromWaiting(spriteId);
                            }
                        }
                    }
                }

                PostResultExecute();

                // After this the container is null, so later SetSkillResult calls build a new one.
                if (mSkillResultList != null)
                {
                    canGetSkillResult = false;
                    mSkillResult.resultList.Clear();
                    mSkillResult = null;
                }
            }
            else
            {
                // Example: 3 fire/hit events seen and mCurHitStep 1 gives 2 partial hits, for
                // steps 1 and 2. With 2 events and step 1, the else branch applies one.
                if (mCurAttackAnimCount - 1 != mCurHitStep)
                {
                    int executeTimes = mCurAttackAnimCount - mCurHitStep;
                    for (int i = 0; i < executeTimes; i++)
                    {
                        ExecutePartialResult();
                        ++mCurHitStep;
                    }
                }
                else
                {
                    ExecutePartialResult();
                    ++mCurHitStep;
                }
            }
        }

        /// <summary>
        /// Iterates over an array snapshot, so changes to the list during BeHit do not break the
        /// loop. Partial hits carry no push distance and no buffs.
        /// </summary>
        private void ExecutePartialResult()
        {
            XBSkillResultItem[] resultItmes = mSkillResultList.ToArray();
            foreach (XBSkillResultItem item in resultItmes)
            {
                XBActorCharacter hurtedActor = XBCharacterManager.GetInstance().GetValidActor(item.roleType, item.roleId);
                if (hurtedActor != null)
                {
                    hurtedActor.BeHit(caster, CreatePartialResultItem(item, mCurHitStep, mMaxHitStep), skillInfo);
                }
            }
        }

        /// <summary>
        /// Spawns the area effect on the target if effects are allowed, then applies every item in
        /// full with buffs. It leaves the hit-step counters and mResultExecuted untouched.
        /// </summary>
        protected void ExecuteResultInternal()
        {
            if (target != null && caster.ActorModel.ShowCharacterFlag && CanShowEffect())
            {
                if (FXManager.GetInstance().CanAddBigEffect() || caster is RoleCharacter)
                {
                    FXBase effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.skillAreaFxRes, target, null,
                 9, default(Vector3), null, null);

                    if (effect != null)
                    {
                        effect.EffectViewEvent += HandleEffectViewEvent;

                        effectList.Add(effect);
                    }
                }
            }
            foreach (XBSkillResultItem item in mSkillResultList)
            {
                XBActorCharacter hurtedActor = XBCharacterManager.GetInstance().GetValidActor(item.roleType, item.roleId);
                if (hurtedActor != null)
                {
                    item.pushDistance = skillInfo.skillMoveDistance;
                    hurtedActor.BeHit(caster, item, skillInfo);
                    if (!hurtedActor.IsDead)
                    {
                        foreach (GameBuffData buffData in item.buffList)
                        {
                            AddSkillBuff(hurtedActor, buffData);
                        }
                    }
                }
            }
        }

        protected bool CanShowEffect()
        {
            // Effects show when the player's setting allows them. They always show for a
            // RoleCharacter caster.
            if (RoleCharacter.GetInstance().RolePlayer.settingsData.ShowEffect)
            {
                return true;
            }
            else
            {
                if (caster is RoleCharacter)
                {
                    return true;
                }
                else
                { 
                    return false;
                }
            }
        }

        /// <summary>
        /// If the buff names one to replace and the actor has it, that buff is swapped. Otherwise
        /// the new buff is added.
        /// </summary>
        public static void AddSkillBuff(XBActorCharacter actor, GameBuffData buffData)
        {
            if (actor == null)
            {
                Debug.LogWarning("cannot add buff to a actor which is not exist");
                return;
            }

            if (buffData.replaceBuffId != 0)
            {
                GameBuff gb = actor.GetBuffById(buffData.replaceBuffId);
                if (gb != null)
                {
                    actor.ReplaceBuff(buffData.replaceBuffId, buffData.buff);
                }
                else
                {
                    actor.AddBuff(buffData.buff);
                }
            }
            else
            {
                actor.AddBuff(buffData.buff);
            }
        }

        protected void ReleaseEffect()
        {
            if (effectList.Count <= 0)
            {
                return;
            }
            foreach (FXBase effect in effectList)
            {
                FXManager.GetInstance().RemoveEffect(effect);
            }
            effectList.Clear();
        }

        /// <summary>
        /// Until a state id is latched, only state-enter and motion-start events pass. After that,
        /// events from other states are dropped. A repeated motion start and an exit before any
        /// enter are then ignored.
        /// </summary>
        protected virtual void OnAnimatorEvent(AnimatorEventMessage eventArgs)
        {
            if ((string.IsNullOrEmpty(stateId) && (!eventArgs.EventID.Equals(((int)CharacterAnimEventID.AnimEventState_Enter).ToString()) // kStateEntrance
                                                  && !eventArgs.EventID.Equals(((int)CharacterAnimEventID.AnimEventMotion_Start).ToString()))) // kMotionStart
                || (!string.IsNullOrEmpty(stateId) && !eventArgs.StateID.Equals(stateId)))
            {
                return;
            }
            if (bStarted && int.Parse(eventArgs.EventID) == (int) CharacterAnimEventID.AnimEventMotion_Start)
            {
                return;
            }
            if (!bEntered && int.Parse(eventArgs.EventID) == (int) CharacterAnimEventID.AnimEventState_Exit)
            {
                return;
            }
            // EventID is parsed as an integer, so a non-numeric id throws here.
            switch ((CharacterAnimEventID) int.Parse(eventArgs.EventID))
            {
                case CharacterAnimEventID.AnimEventState_Enter:
                    bEntered = true;
                    mStartTime = Time.time;
                    stateId = eventArgs.StateID;
                    OnStateEnter();
                    break;
                case CharacterAnimEventID.AnimEventState_Exit:
                    OnStateExit();
                    break;
                case CharacterAnimEventID.AnimEventMotion_Start:
                    bStarted = true;
                    stateId = eventArgs.StateID;
                    OnMotionStart();
                    break;
                case CharacterAnimEventID.AnimEventEffect_Start:
                    OnEffectStart();
                    break;
                case CharacterAnimEventID.AnimEventMove_Start:
                    OnMoveStart();
                    break;
                case CharacterAnimEventID.AnimEventMove_End:
                    OnMoveEnd();
                    break;
                case CharacterAnimEventID.AnimEventFired_Hit:
                    // Jump skills take every fire/hit event. Other skills take them only from
                    // PreAttack up to PostAttack.
                    if (this is XBJumpSkill)
                    {
                        OnFiredOrHit();
                    }
                    else if (mState >= XBSkillState.PreAttack && mState < XBSkillState.PostAttack)
                    {
                        OnFiredOrHit();
                    }
                    break;
                case CharacterAnimEventID.AnimEventAttack_Effect:
                    if (mState >= XBSkillState.PreAttack && mState < XBSkillState.PostAttack)
                    {
                        OnAttackEffectTrigger();
                    }
                    break;
                case CharacterAnimEventID.AnimEventMotion_Unlocked:
                    // If the caster was moving when the motion unlocks, its move animation is
                    // resumed.
                    if (caster.IsMoving && caster.CharacterView != null)
                    {
                        caster.CharacterView.AnimBeginMove();
                    }
                    OnMotionUnlocked();
                    break;
                case CharacterAnimEventID.AnimEventMotion_Finished:
                    OnMotionFinished();
                    break;
                case CharacterAnimEventID.AnimEventStage_Transition:
                    OnShakeTrigger();
                    break;
                case CharacterAnimEventID.AnimEventBlur_Start:
                    OnBlurStart();
                    break;
                case CharacterAnimEventID.AnimEventBlur_End:
                    OnBlurEnd();
                    break;
            }
        }

        protected virtual void OnStateEnter()
        {
        }

        /// <summary>
        /// Finishes the motion, then unsubscribes, so this skill no longer receives events from the
        /// caster's animator.
        /// </summary>
        protected virtual void OnStateExit()
        {
            OnMotionFinished();
            if (subscription != null)
            {
                subscription.Dispose();
                subscription = null;
            }
        }

        /// <summary>
        /// Marks the real start of the cast: it enters PreAttack, starts the cooldowns, updates the
        /// UI, faces the target, plays the sound and registers the skill. The local role's cast
        /// also sends the request, after it is added to the role skill manager.
        /// </summary>
        protected virtual void OnMotionStart()
        {
            SetState(XBSkillState.PreAttack);
            // Starts the cooldown only if none is running.
            if (skillInfo.remainCdTime == 0)
            {
                skillInfo.remainCdTime = skillInfo.cdTime;
            }
            // Common attacks 1 to 4 of the local role also set the shared common-action cooldown.
            if (IsRoleCastingSkill && skillInfo.index >= (int)ROLE_QUICK_SKILL_INDEX.SKILL_INDEX_COMMONATTACK1 && skillInfo.index <= (int)ROLE_QUICK_SKILL_INDEX.SKILL_INDEX_COMMONATTACK4)
            {
                XBSkillInfo.commonActionRemainTime = XBSkillInfo.commonActionTotalTime = skillInfo.actionCdTime;
            }
            skillInfo.clientCdFlag = true;
            skillInfo.LastFiredTime = UnityEngine.Time.realtimeSinceStartup;
            if (IsRoleCastingSkill)
            {
                RoleCharacter.GetInstance().RoleCombatController.NotifyUIUpdate(skillInfo);
            }
            EnableExternalMove();
            
            // Faces the target unless the skill targets the caster itself or the scene is a fly
            // scene.
            if (skillInfo.needFaceTarget && target != null && target.CharacterId != caster.CharacterId && SteinSceneManager.GetInstance().sceneType != SceneType.FlyScene)
            {
                caster.FaceTo(target.GetTransform.position);
            }

            if (IsRoleCastingSkill)
            {
                AudioManager.GetInstance().PlayCombatSound(skillInfo.SoundID);
            }
            else if (caster is XBMonsterCharacter)
            {
                AudioManager.GetInstance().PlayCombatSound(skillInfo.SoundID, caster.ViewTrans);
            }

            if (IsRoleCastingSkill)
            {
                XBRolePlayerSkillManager.GetInstance().AddSkill(this);
                SendSkillMessage();
            }
            else
            {
                XBSkillManager.GetInstance().AddSkill(this);
            }
            EnableProgress();
            
        }

        /// <summary>
        /// The side effects are switched off every time. The state logic runs only once, because
        /// later calls return at the MotionFinished check. If results were applied, the skill is
        /// Done. If a container exists and this is not a bullet skill, the final hit is forced now.
        /// Otherwise the skill waits in MotionFinished for its result.
        /// </summary>
        protected virtual void OnMotionFinished()
        {
            DisableCameraFollow();
            DisablePhantom();
            DisableExternalMove();
            OnBlurEnd();
            DisableIncator();
            DisableProgress();
            skillInfo.clientCdFlag = false;
            if (mState >= XBSkillState.MotionFinished)
            {
                return;
            }
            if (mResultExecuted)
            {
                SetState(XBSkillState.Done);
            }
            else
            {
                if (mSkillResult != null && !(this is XBBulletSkill))
                {
                    // Jumping to the last step makes ExecuteSkillResult apply the remaining damage
                    // in one full hit. Example: mMaxHitStep 3 gives step 2.
                    mCurHitStep = mMaxHitStep - 1;
                    ExecuteSkillResult();
                    SetState(XBSkillState.Done);
                }
                else
                {
                    SetState(XBSkillState.MotionFinished);
                }
            }
        }

        /// <summary>
        /// Stops the trigger action for top-level animated skills. Then, for an animated skill with
        /// a ready body, it goes on only in PreAttack. The no-animation path from Start always goes
        /// on. It starts the shift move, the caster effect and the indicator.
        /// </summary>
        protected virtual void OnEffectStart()
        {
            if (skillInfo != null && skillInfo.parentSkill == null && skillInfo.actionID >= 0)
            {
                caster.AnimTriggerAction(false);
            }
            if (caster.CharacterView.IsMainBipReady && skillInfo.actionID >= 0 && mState != XBSkillState.PreAttack)
            {
                return;
            }

            if (skillInfo.shiftToTarget && skillInfo.actionType == SKILL_ACTION_TYPE.INVALID)
            {
                if (IsRoleCastingSkill)
                {
                    // The local role slides to the point from Setup. Other casters use the
                    // server's shift coordinates, and only when both coordinates are non-zero.
                    if (!caster.MoveController.IsManualMoving && mShiftToTargetPos != caster.GetTransform.position && mShiftToTargetPos != Vector3.zero)
                    {
                        Hashtable param = new Hashtable();
                        param.Add("targetPos", mShiftToTargetPos);
                        param.Add("totalTime", 350);
                        param.Add("speed", 3);
                        caster.StartExternMove(ExternalMoveType.Shift, param, false);
                    }
                }
                else
                {
                    if (mSkillResult.shiftPosX != 0 && mSkillResult.shiftPosZ != 0)
                    {
                        mShiftToTargetPos = new Vector3(mSkillResult.shiftPosX, caster.GetTransform.position.y, mSkillResult.shiftPosZ);
                        mShiftToTargetPos = LormeZa.Move.MoveUtils.RaycastPosition(mShiftToTargetPos, mShiftToTargetPos.y);
                        if (mShiftToTargetPos != Vector3.zero)
                        {
                            Hashtable param = new Hashtable();
                            param.Add("targetPos", mShiftToTargetPos);
                            param.Add("totalTime", 350);
                            param.Add("speed", 3);
                            caster.StartExternMove(ExternalMoveType.Shift, param, false);
                        }
                    }
                }
            }
            
            // The caster effect respects the small-effect limit except for a RoleCharacter caster.
            // Each spawned effect is tracked in effectList.
            if (caster.ActorModel.ShowCharacterFlag && CanShowEffect())
            {
                FXBase effect = null;
                if (FXManager.GetInstance().CanAddSmallEffect() || caster is RoleCharacter)
                {
                    // 所有开关施法前触发的fx和前摇结束fx都更正为头顶
                    if (caster is RoleCharacter && skillInfo != null && (skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.ICECEPT || skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.SHAPE))
                    {
                        effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.effectResName, caster, null, 9, default(Vector3), null, null);
                    }
                    else
                    {
                        effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.effectResName, caster, null, 9, default(Vector3), null, null);
                    }
                }

                if (effect != null)
                {
                    effect.EffectViewEvent += HandleEffectViewEvent;
                    effectList.Add(effect);
                }             
            }

            EnableIncator();
        }

        /// <summary>
        /// The phantom trail is on only between the move-start and move-end events.
        /// </summary>
        protected virtual void OnMoveStart()
        {
            Debug.LogFormat("OnMoveStart time:{0}  frame:{1} name:{2}", Time.time, Time.frameCount, caster.CharacterModel.Name);
            EnablePhantom();
        }

        protected virtual void OnMoveEnd()
        {
            Debug.LogFormat("OnMoveEnd time:{0}  frame:{1} name:{2}", Time.time, Time.frameCount, caster.CharacterModel.Name);
            DisablePhantom();
        }

        /// <summary>
        /// On the first fire/hit event only, the area effects are spawned. For other casters with
        /// server effect points, one effect goes at each point's ground height. Otherwise the
        /// effect goes on the target. With no target, physical or assault skills use a fake target.
        /// The hit counter then advances, and results are applied if they have arrived.
        /// </summary>
        protected virtual void OnFiredOrHit()
        {
            SetState(XBSkillState.FiredOrHit);
            if (mCurAttackAnimCount == 0)
            {
                if (!IsRoleCastingSkill && mSkillResult != null && mSkillResult.skillFxPos != null && mSkillResult.skillFxPos.Count > 0)
                {
                    for (int i = 0; i < mSkillResult.skillFxPos.Count; i++)
                    {
                        ProtoSkill.PointEffectItem item = mSkillResult.skillFxPos[i];
                        Vector3 pos = LormeZa.Move.MoveUtils.GetGroundPos(new Vector3(item.mapX, 0, item.mapZ), LayerMask.GetMask("RuntimeTerrain"));
                       
                        FXBase effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.skillAreaFxRes, null, null,
                                                9, pos, null, null);
                        if (effect != null)
                        {
                            effect.EffectViewEvent += HandleEffectViewEvent;
                            effectList.Add(effect);
                        }
                    }
                }
                else if (target != null && caster.ActorModel.ShowCharacterFlag && CanShowEffect())
                {
                    if (FXManager.GetInstance().CanAddBigEffect() || caster is RoleCharacter)
                    {
                        FXBase effect;
                        if (caster is RoleCharacter && skillInfo != null && (skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.ICECEPT || skillInfo.skillObtainMethod == SKILL_OBTAIN_TYPE.SHAPE))
                        {
                            effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.skillAreaFxRes, target, null, 9, default(Vector3), null, null);
                        }
                        else
                        {
                            effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.skillAreaFxRes, target, null, 9, default(Vector3), null, null);
                        }

                        if (effect != null)
                        {
                            effect.EffectViewEvent += HandleEffectViewEvent;
                            effectList.Add(effect);
                        }
                    }
                }
                else if (target == null)
                {
                    if (skillInfo.attackType == SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK || skillInfo.actionType == SKILL_ACTION_TYPE.ASSAULT)
                    {
                        if (caster.ActorModel.ShowCharacterFlag && CanShowEffect())
                        {
                            if (FXManager.GetInstance().CanAddBigEffect() || caster is RoleCharacter)
                            {
                                XBFakeTarget effectFakeTarget = caster.GetActorFakeTarget(false, skillInfo.actionType == SKILL_ACTION_TYPE.ASSAULT);
                                FXBase effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.skillAreaFxRes, effectFakeTarget, null,
                                    9, default(Vector3), null, null);

                                if (effect != null)
                                {
                                    effect.EffectViewEvent += HandleEffectViewEvent;
                                    effectList.Add(effect);
                                }

                                // The fake target object is given to
                                // ObjectPoolManager.DestroyPooled with a delay of 5, which leaves
                                // time for the effect attached to it.
                                ObjectPoolManager.DestroyPooled(effectFakeTarget.gameObject, 5);
                            }
                        }
                    }
                }
            }
            ++mCurAttackAnimCount;
            if (mSkillResult == null)
            {
                return;
            }
            // A container without a list lowers the hit step count by one.
            if (mSkillResultList == null)
            {
                --mMaxHitStep;
            }
            mCanExecuteResult = true;
            // Results are applied here only if SetSkillResult has already delivered them.
            // Otherwise SetSkillResult applies them, since mCanExecuteResult is now true.
            if (mSkillResultList != null && canGetSkillResult)
            {
                ExecuteSkillResult();
            }
        }

        protected virtual void OnAttackEffectTrigger()
        {
            // An empty, "0" or "-1" attackFx means no attack effect.
            if (!string.IsNullOrEmpty(skillInfo.attackFx) && skillInfo.attackFx != "0" && skillInfo.attackFx != "-1" && caster.ActorModel.ShowCharacterFlag && CanShowEffect())
            {
                if (FXManager.GetInstance().CanAddBigEffect() || caster is RoleCharacter)
                {
                    FXBase effect = FXManager.GetInstance().StartFX(FXType.Common, skillInfo.attackFx, caster, null,
                                        9, default(Vector3), null, null);

                    if (effect != null)
                    {
                        effect.EffectViewEvent += HandleEffectViewEvent;
                        effectList.Add(effect);
                    }
                }
            }
            // The subclass hook runs only between a fire/hit event and PostAttack.
            if (mState == XBSkillState.FiredOrHit)
            {
                HandleSkillTriggerAttackEvent();
            }
        }

        protected virtual void OnShakeTrigger()
        {
            if (IsRoleCastingSkill)
            {
                EnableShake();
            }
        }

        /// <summary>
        /// Leaving the PreAttack to FiredOrHit window stops later fire/hit and attack-effect events
        /// from acting.
        /// </summary>
        protected virtual void OnMotionUnlocked()
        {
            SetState(XBSkillState.PostAttack);
        }

        /// <summary>
        /// NPC casters get no blur. Jump skills also change the camera field of view.
        /// </summary>
        protected virtual void OnBlurStart()
        {
            if (caster.ActorModel.CharacterType != (int)XBActorType.Npc)
            {
                mBlur = true;
                SteinSceneCamManager.GetInstance().SetCameraFilter(true);
                if (skillInfo.actionType == SKILL_ACTION_TYPE.JUMP)
                {
                    SteinSceneCamManager.GetInstance().SetCameraFov();
                }
            }
        }

        protected virtual void OnBlurEnd()
        {
            if (!mBlur)
            {
                return;
            }
            mBlur = false;
            SteinSceneCamManager.GetInstance().SetCameraFilter(false);
        }

        /// <summary>
        /// Follows a named bone for the local role or a monster. A focused follow also opens the
        /// RoleHead module with the mask that hides screen UI.
        /// </summary>
        protected void EnableCameraFollow()
        {
            if (IsRoleCastingSkill || caster is XBMonsterCharacter)
            {
                if (!string.IsNullOrEmpty(skillInfo.followBoneName))
                {
                    mFollowing = true;
                    SteinSceneCamManager.GetInstance().ChangeView(caster, skillInfo.followBoneName, skillInfo.followBoneFocus);
                    if (skillInfo.followBoneFocus)
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.HideScreenUIMask);
                    }
                }
            }
        }

        /// <summary>
        /// Only the local role's view and UI are restored. For other casters this just clears the
        /// flag.
        /// </summary>
        protected void DisableCameraFollow()
        {
            if (!mFollowing)
            {
                return;
            }
            mFollowing = false;
            if (IsRoleCastingSkill)
            {
                SteinSceneCamManager.GetInstance().ChangeView(caster, string.Empty, false);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.HideScreenUIMask);
            }
        }

        protected void EnablePhantom()
        {
            if (skillInfo != null)
            {
                if (skillInfo.phantomEnable)
                {
                    mPhantom = true;
                }
            }
        }

        protected void DisablePhantom()
        {
            if (!mPhantom)
            {
                return;
            }
            mPhantom = false;
        }

        /// <summary>
        /// Plays unconditionally, with no guard, and marks the indicator so DisableIncator will
        /// remove it.
        /// </summary>
        protected void EnableIncator()
        {
            mIncator = true;
            SkillIndicatorManager.GetInstance().PlayIncatorFx(caster.ActorModel.RoleId);
        }

        protected void DisableIncator()
        {
            if (!mIncator)
            {
                return;
            }
            mIncator = false;
            if (caster.ActorModel != null)
            {
                SkillIndicatorManager.GetInstance().DestroyIncatorFx(caster.ActorModel.RoleId);
            }
        }

        /// <summary>
        /// Only interruptible Line, MAINTAIN or SEQUENCE skills of the local role show the progress
        /// UI, which is given the skill's duration.
        /// </summary>
        protected void EnableProgress()
        {
            if (skillInfo.canInterrupt)
            {
                if (skillInfo.actionType == SKILL_ACTION_TYPE.Line || skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN || skillInfo.actionType == SKILL_ACTION_TYPE.SEQUENCE)
                {
                    if (IsRoleCastingSkill)
                    {
                        mShowProgress = true;
                        NavSession session = new NavSession();
                        session.flag = NavSession.NavFlag.Spellcaster;
                        session.param = skillInfo.duration;
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, session);
                    }
                }
            }
        }

        protected void DisableProgress()
        {
            if (!mShowProgress)
            {
                return;
            }
            mShowProgress = false;
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
        }

        protected void EnableShake()
        {
            mShake = true;
            object param = null;
            switch (skillInfo.shakeType)
            {
                case CamShakeType.Horizontal:
                case CamShakeType.Vertical:
                case CamShakeType.Random:
                    // float.Parse throws if shakeParam is not numeric for these shake types.
                    param = float.Parse(skillInfo.shakeParam);
                    break;
                case CamShakeType.FollowBone:
                    param = RoleCharacter.GetInstance().FindBone(skillInfo.shakeParam);
                    break;
                default:
                    break;
            }

            SteinSceneCamManager.GetInstance().ShakeSceneCam(skillInfo.shakeType, skillInfo.shakeTime, param);
        }

        protected void DisableShake()
        {
            if (!mShake)
            {
                return;
            }
            Debug.LogFormat("震屏结束 type:{0} time:{1}", skillInfo.shakeType, Time.time);
            mShake = false;
            SteinSceneCamManager.GetInstance().MainCamera.StopShake(skillInfo.shakeType);
        }

        /// <summary>
        /// Subclass hook. The base does nothing and leaves mExternalMoved false.
        /// </summary>
        protected virtual void EnableExternalMove()
        {

        }

        /// <summary>
        /// Stops the external move only for skills that lock movement, using the jump move type for
        /// jump skills. Glide skills also stop the glide move whatever canMove is.
        /// </summary>
        protected virtual void DisableExternalMove()
        {
            if (!mExternalMoved)
            {
                return;
            }
            mExternalMoved = false;
            if (skillInfo != null && !skillInfo.canMove)
            {
                if (skillInfo.actionType == SKILL_ACTION_TYPE.JUMP)
                {
                    caster.StopExternMove(ExternalMoveType.Jump);
                }
                else
                {
                    caster.StopExternMove();
                }
            }
            if (skillInfo != null && skillInfo.actionType == SKILL_ACTION_TYPE.GLIDE)
            {
              caster.StopExternMove(ExternalMoveType.Glide);
            }
        }

        /// <summary>
        /// Runs once. It unsubscribes from the animator and switches off the side effects, doing
        /// the same work whether or not disposing is true. It does not stop the shake or release
        /// the effects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            if (subscription != null)
            {
                subscription.Dispose();
                subscription = null;
            }
            DisableCameraFollow();
            DisablePhantom();
            DisableExternalMove();
            OnBlurEnd();
            DisableIncator();
            DisableProgress();
        }

        /// <summary>
        /// Without an explicit Dispose, the finalizer still runs the same cleanup.
        /// </summary>
        ~XBCastingSkillBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
