/*
 * Drives the local player's own character as a lazily built singleton: it wires up the player
 * model, a target selector and a combat controller, and it talks to the game server for movement,
 * mounting, gathering and quests. Auto-pathing starts in AutoGotoPos, which turns a NavSession
 * into a destination on the current map or a map jump point and hands it to the third-person move
 * controller. The controller then calls back into AutoGotoPosArrived, AutoGotoPosCancle and
 * PlayerMoveByDir, and AutoGotoPosArrived runs the action chosen by the session's flag. Scripted
 * jumps and flights run as coroutines that complete an async result, and the QuestJump flag blocks
 * pathing and slot casts while they run. FrameUpdate (registered with SDevidedUpdater) and Update
 * handle auto-mounting, searching, idle animation, sound, water checks and target attribute
 * polling. Effect prefabs are preloaded into name-keyed dictionaries whose pools are destroyed on
 * release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;
using System.Text.RegularExpressions;
using LormeZa.Move;
using Albenor.Commons.Execution;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;
 
/**
 * 自己的角色对象
 * 含有和网络通讯所需要的服务方法
 * */
public class RoleCharacter : XBPlayerCharacter,IHFUpdateListener
{
    // Skill slot of the mount skill, beside the roll (30) and fly (40) slots; a mount cast may
    // interrupt a skill that has not started yet (XBRoleCombatController).
    public const int MOUNT_SKILL_INDEX = 50;
    /// <summary>
    /// Sprite template id of the monster a TaskKill or AutoFight route is heading for. AutoGotoPos
    /// copies it from nav.npcid, and FrameUpdate compares the nearest enemy's template id against
    /// it to end pathing early and start fighting.
    /// </summary>
    public string TaskKillMonstId;
    //时间控制

    public float speedUpInterval;
    //是否是跨地图寻路
    public bool IsCrossMap;
    /// <summary>
    /// Session of a route whose target lies on another map: targetMapDest keeps the final point
    /// while dest holds the map jump point. ContinueCrossMapGoToPos resumes from it, and a joystick
    /// move clears it.
    /// </summary>
    public NavSession crossMapNav;
    /// <summary>
    /// Session waiting for the 0.5 second timer started by DelayAutoGotoPos; a newer call replaces
    /// it before the timer fires.
    /// </summary>
    NavSession delayNav;
    SteinTimer delayAutoGotoTimer;

    /// <summary>
    /// True from the moment AutoGotoPos hands a point to the move controller until arrival or a
    /// manual move; both of those also send role head command 1 with false to undo the command 1
    /// true sent when the route began.
    /// </summary>
    public bool IsAutoFindRoadState;
    /// <summary>
    /// Armed by AutoGotoPos for TaskKill and AutoFight routes and checked every FrameUpdate.
    /// Arrival, a manual move, any other route, or a monster match clears it.
    /// </summary>
    private bool IsTaskKill;
	/// <summary>
	/// Single shared instance, created on the first GetInstance call.
	/// </summary>
	private static RoleCharacter mInstance = null;

	/// <summary>
	/// Private so that GetInstance is the only way to create the object.
	/// </summary>
	private RoleCharacter ()
	{
	}

	/// <summary>
	/// Creates the instance on first use, and also reruns Init whenever mCharacterModel is null.
	/// Any code that leaves the model reference null therefore triggers setup again on the next
	/// access instead of returning a half-built object.
	/// </summary>
	public static RoleCharacter GetInstance ()
	{
		if (mInstance == null) {
			mInstance = new RoleCharacter ();
		} 
		if (mInstance.mCharacterModel == null) {
			mInstance.Init ();
		}
		return mInstance;
	}

	/// <summary>
	/// Null when the combat controller is not an XBRoleCombatController, because of the as cast.
	/// </summary>
	public XBRoleCombatController RoleCombatController {
        get { return mCombatController as XBRoleCombatController; }
    }

    /// <summary>
    /// Builds the model, then the target selector, then the combat controller. The selector has to
    /// exist first because the combat controller receives a reference to it before Startup runs.
    /// Registering with SDevidedUpdater is what makes FrameUpdate run, and Release removes that
    /// registration again.
    /// </summary>
    protected override void CustomSetup()
    {
        mCharacterModel = new GameRolePlayer(this);
        mTargetSelecter = new RoleTargetSelecter();
        ((RoleTargetSelecter)mTargetSelecter).Setup(this);
        mCombatController = new XBRoleCombatController();
        mCombatController.ownerCharacter = this;
        mCombatController.mTargetSelecter = mTargetSelecter;
		mCombatController.Startup();
        InitTrails();
        SDevidedUpdater.AddUpdateListener(this);

    }


    /// <summary>
    /// Raised on every assignment to hasMount, even when the value does not change.
    /// </summary>
    public event SteinBoolDele RoleHasMountInvoke;

    private bool _hasMount;
    /// <summary>
    /// SendMountRideReq refuses to send unless this is true or the role is a passenger.
    /// </summary>
    public bool hasMount
    {
        get { return _hasMount; }
        set
        {
            _hasMount = value;
            if( RoleHasMountInvoke != null)
            {
                RoleHasMountInvoke(value);
            }
        }
    }

    private bool _showEquipment;
    public bool showEquipment
    {
        get { return _showEquipment; }
        set { _showEquipment = value; }
    }

    private bool _showWing;
    public bool showWing
    {
        get { return _showWing; }
        set { _showWing = value; }
    }

    /// <summary>
    /// A passenger has no movement of its own, so it counts as moving on every fifth frame (frames
    /// 100, 105, 110 and so on). Per-frame checks such as CheckMoveSound and UpdateIdleAnim see an
    /// intermittent moving state instead of a constant idle one.
    /// </summary>
    public override bool IsMoving
    {
        get { return base.IsMoving || (IsPassenger && Time.frameCount % 5 == 0); }
    }

    /// <summary>
    /// Does nothing until CustomSetup has created the selector; after that it assumes the selector
    /// is a RoleTargetSelecter.
    /// </summary>
    public void SetTargeSelecterEvent(Action<bool> showOrHideGatherTip)
    {
        if (mTargetSelecter != null)
        {
            ((RoleTargetSelecter)mTargetSelecter).IsSelectGatherOrChest = showOrHideGatherTip;
        }
    }

    /// <summary>
    /// Forwards the auto-fight distance to the selector; it has no effect before setup.
    /// </summary>
    public void SetAutoFightDis(int dis)
    {
        if (mTargetSelecter != null)
        {
            ((RoleTargetSelecter)mTargetSelecter).AutoFightDis = dis;
        }
    }

    /// <summary>
    /// Returns the gather target the selector currently holds, or null before setup.
    /// LifeSkillGather arrival uses it when no gather target is selected.
    /// </summary>
    public XBActorCharacter GetNearestGatherActor()
    {
        if (mTargetSelecter != null)
        {
            return ((RoleTargetSelecter)mTargetSelecter).CurGatherTarget;
        }
        return null;
    }

    /// <summary>
    /// Returns the selector's enemy NPC, or null before setup. FrameUpdate polls it several times
    /// per frame for the task-kill check.
    /// </summary>
    public XBActorCharacter GetNearestEnemyMonster()
    {
        if (mTargetSelecter != null)
        {
            return ((RoleTargetSelecter)mTargetSelecter).EnemyNpc;
        }
        return null;
    }
    /// <summary>
    /// The model cast to GameRolePlayer; skill, quest and mount data are all reached through it.
    /// </summary>
    public GameRolePlayer RolePlayer
    {
        get { return mCharacterModel as GameRolePlayer; }
    }

    /// <summary>
    /// The move controller cast to SteinTPMoveController, which CreateMoveController makes sure is
    /// the concrete type.
    /// </summary>
    public SteinTPMoveController TpMoveController
    {
        get { return mMoveController as SteinTPMoveController; }
    }


    /// <summary>
    /// Resumes the stored cross-map route. Npc routes look the NPC up again on the now-current map;
    /// the three gather flags do nothing. Any other flag with no stored final point but a task id
    /// goes to the quest manager; otherwise it walks to targetMapDest. AutoGotoPos is called with
    /// radius 0, so for Npc routes it resolves the radius again itself.
    /// </summary>
    public void ContinueCrossMapGoToPos()
    {
        if (crossMapNav != null)
        {
            switch (crossMapNav.flag)
             {
                 case NavSession.NavFlag.Npc:
                        float tarRadis = 1f;
                        crossMapNav.targetMapDest = GetPosBySpriteId(crossMapNav.npcid, ref tarRadis, XBActorType.Npc);
                        crossMapNav.dest = crossMapNav.targetMapDest;
                        AutoGotoPos(crossMapNav, 0);
                     break;
                 case NavSession.NavFlag.LifeSkillGather:
                 case NavSession.NavFlag.UnionFight:
                 case NavSession.NavFlag.NormalGather:
                     break;
                 default:
                        // Vector3.zero here means no final point was stored, so the quest manager
                        // decides where to go next.
                        if (crossMapNav.targetMapDest == Vector3.zero && crossMapNav.taskId > 0)
                        {
                            RolePlayer.questManager.ProcessQuest(crossMapNav.taskId);
                        }
                        else
                        {
                            crossMapNav.dest = crossMapNav.targetMapDest;
                            AutoGotoPos(crossMapNav, 0);
                        }

                     break;
             }
        }
    }
    //NPC,任务点
    private Vector3 GetPosBySpriteId(string npcid, ref float radius, XBActorType type = XBActorType.Npc)
    {
        // Three-level lookup. A live actor gives its transform and, if it has a model, its radius.
        // A missing actor falls back to the map's view data (map X/Z with y 0 and the sprite
        // radius). If neither exists, the role's own position comes back and radius is left as it
        // was, so the caller gets a zero-distance destination.
        XBActorCharacter npc = XBCharacterManager.GetInstance().FindNpcBySpriteId(npcid, type);
        if (npc == null)
        {
            //若场景上没创建
            ProtoMap.NpcSpriteViewDataItem npcInfo = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(npcid);
            if (npcInfo != null)
            {
                radius = npcInfo.spriteRadius;
                return new Vector3(npcInfo.mapX, 0, npcInfo.mapZ);
            }
            else
                return GetTransform.position;
        }
        else
        {
            if(npc.ActorModel != null)
                radius = npc.ActorModel.Radius;
            return npc.GetTransform.position;
        }
    }

    //玩家
    private Vector3 GetPosByPlayerId(string playerId)
    {
        // Same fallback order as GetPosBySpriteId but without a radius: live player, then the
        // player's view data at y 0, then the role's own position.
        XBActorCharacter player = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, playerId);
        if (player == null)
        {
            //若场景上没创建
            ProtoMap.SpriteViewDataItem npcInfo = XBCharacterManager.GetInstance().FindPlayerInfoBySpriteId(playerId);
            if (npcInfo != null)
                return new Vector3(npcInfo.mapX, 0, npcInfo.mapZ);
            else
                return GetTransform.position;
        }
        else
        {
            return player.GetTransform.position;
        }
    }

    //生活技能采集点
    private Vector3 GetLifeSkillGather(string roleid)
    {
        // Looks up a valid gather actor by role id. Without one, the role's own position is
        // returned, because there is no view data fallback for gather points.
        XBActorCharacter gatherActor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Gather, roleid);
        if (gatherActor == null)
        {
            return GetTransform.position;
        }
        else
        {
            return gatherActor.GetTransform.position;
        }
    }

    /// <summary>
    /// Stores the session and starts a one-shot 0.5 second countdown; the result is decided in
    /// DelayAutoGotoPosEvent.
    /// </summary>
    public void DelayAutoGotoPos(NavSession nav)
    {
        delayNav = nav;
        delayAutoGotoTimer = SteinTimer.GenerateCountDownTimer();
        delayAutoGotoTimer.OnSteinTimerEvent += new TimerEvent(DelayAutoGotoPosEvent);
        delayAutoGotoTimer.StartTimer(0.5f,0f);
    }

    private void DelayAutoGotoPosEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        // The handler unsubscribes itself first, so each timer fires into it at most once.
        delayAutoGotoTimer.OnSteinTimerEvent -= DelayAutoGotoPosEvent;
        if (CinemaManager.instance.IsPlaying())
        {
            return;
        }

        // A delayed route is dropped while a cinematic plays or while either of these two UIs is
        // open, instead of being queued.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, 0) || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN))
        {
            return;
        }

        // Quest routes are not walked directly; the quest manager rebuilds the route from the task
        // id.
        if (delayNav.taskId > 0)
        {
            RolePlayer.questManager.ProcessQuest(delayNav.taskId);
            return;
        }

        // AutoFight routes whose NPC is in the map data become plain Npc routes to the NPC's map
        // X/Z. With no data, no destination and the same map, there is nowhere to go, so nothing
        // happens.
        if (delayNav.flag == NavSession.NavFlag.AutoFight)
        {
            ProtoMap.NpcSpriteViewDataItem npcInfo = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(delayNav.npcid);
            if (npcInfo != null)
            {
                delayNav.dest = new Vector3(npcInfo.mapX, 0, npcInfo.mapZ);
                delayNav.flag = NavSession.NavFlag.Npc;
            }
            else if (delayNav.dest == Vector3.zero && delayNav.mapid.ToString() == SteinSceneManager.GetInstance().CurSceneId)
            {
                return;
            }
        }

        AutoGotoPos(delayNav,0f);
    }
    //寻径到某点
    /*
     * nav 寻路所需信息:
     * state 寻路类型 param 额外参数说明：HallWorship(0是给别人杯子加持，1是自己杯子加持)
     * */
    public void AutoGotoPos(NavSession nav, float targetRadius = 0)
    {
        // Main entry for auto-pathing. It rejects the request during scripted jumps and for
        // passengers, stops other automation, resolves nav.dest for the current map, or replaces
        // it with a map jump point when the map differs. It then either finishes at once or starts
        // the move controller, whose arrival callback is AutoGotoPosArrived.
        if (QuestJump)
        {
            return;
        }
        if (IsPassenger)
        {
            // Passengers cannot path on their own; they get alert text 1122 for 3 seconds.
            AlertHelper.Text(ManualLangCommon.GetString(1122), 3);
            return;
        }
        // Role head command 36 is sent before the remaining guards, so it goes out even when a
        // later check aborts the route.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, 36, true));
        // Any route except a follow route ends active team following.
        if (AutoFollowManager.GetInst().IsAutoFollow && nav.flag != NavSession.NavFlag.AutoFollow)
        { AutoFollowManager.GetInst().StopAutoFollowState(); }

        // These fields are set before the null and state guards below, so they change even when
        // the route is then rejected.
        if (nav.flag == NavSession.NavFlag.TaskKill || nav.flag == NavSession.NavFlag.AutoFight)
        {
            IsTaskKill = true;
            TaskKillMonstId = nav.npcid;
        }
        else
        {
            IsTaskKill = false;
        }

        // Aborts when there is no move controller, a jump skill is running, the role has any bit
        // of state mask 266240, or the session is null.
        if (mMoveController == null || XBRolePlayerSkillManager.GetInstance().IsJump || HaveState(266240) || nav == null)
        {
            return;
        }

        // Every accepted route turns auto fight off; TaskKill and AutoFight arrivals turn it back
        // on.
        AutoFightManager.GetInst().SetAutoFightState(false);
        if (nav.flag != NavSession.NavFlag.AutoFollow) { AutoFollowManager.GetInst().SetAutoFollowState(false); }
        IsCrossMap = false;

        // Interrupts any running quest progress bar before the new route begins.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatBreakProgress);

        //如果是同场景同地图
        if (nav.mapid.ToString().Equals(SteinSceneManager.GetInstance().CurSceneId) || nav.mapid.Equals("-1"))
        {
            // On the current map (or mapid "-1"), the destination is resolved from live data by
            // flag: NPC position, gather actor, or player. Flags not listed keep the dest they
            // came with. LifeSkillGather keeps a dest it was given and looks one up only when dest
            // is zero.
            switch (nav.flag)
            {
                case NavSession.NavFlag.HallWorship:
                case NavSession.NavFlag.Npc:
                case NavSession.NavFlag.Worship:
                    nav.dest = GetPosBySpriteId(nav.npcid, ref targetRadius, XBActorType.Npc);
                    break;
                case NavSession.NavFlag.LifeSkillGather:
                    if (nav.dest == Vector3.zero)
                    {
                        // nav.param must hold the gather role id as a string; the cast fails for
                        // any other type.
                        nav.dest = GetLifeSkillGather((string)nav.param);
                    }
                    break;
                case NavSession.NavFlag.UnionFight:
                case NavSession.NavFlag.NormalGather:
                    nav.dest = GetLifeSkillGather((string)nav.param);
                    break;
                case NavSession.NavFlag.SoulGather:
                    nav.dest = GetLifeSkillGather(nav.npcid);
                    break;
                case NavSession.NavFlag.AutoFollow:
                    nav.dest = GetPosByPlayerId(nav.npcid);
                    break;
            }
        }
        if (nav == null)
            return;
        // The target is on another map. The real destination moves into targetMapDest and dest
        // becomes the jump point from the current scene toward nav.mapid, so the walk first leads
        // to the map exit.
        if ((nav.mapid != "-1") && (nav.mapid.ToString() != SteinSceneManager.GetInstance().CurSceneId))
        {
            nav.targetMapDest = nav.dest;
            nav.dest = TransformPointManager.GetInstance().GetMapJumpPointForCrossMap(SteinSceneManager.GetInstance().CurSceneId, nav.mapid.ToString());

            // 没有联通点,不能到达目标地图
            if (nav.dest == -Vector3.one)
            {
                // -Vector3.one marks that no connecting point exists. Following is stopped, the
                // original flag is kept in rightFlag, and the session is shown in the progress UI
                // as a WorldTrans transfer instead.
                Debug.Log("跨地图寻径失败，没有联通点,不能到达目标地图" + nav.mapid);
                if (nav.flag == NavSession.NavFlag.AutoFollow) { AutoFollowManager.GetInst().StopAutoFollowState(); }
				nav.rightFlag = nav.flag;
				nav.flag = NavSession.NavFlag.WorldTrans;
				SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
                return;
            }
            // Remembered so that ContinueCrossMapGoToPos can finish the route on the next map.
            crossMapNav = nav;
            IsCrossMap = true;
        }
        else
        {
            //是否已到达终点
            if (CommonTools.IsArrive(GetTransform.position, nav.dest, 1f, 0f))
            {
                //已经到达终点
                StopMove();
                // Within 1 unit of the destination the role counts as already there, so the
                // arrival handling runs now without starting a move.
                AutoGotoPosArrived(nav);
                return;
            }
            else if (nav.flag == NavSession.NavFlag.TaskJump && CommonTools.IsArrive(GetTransform.position, nav.dest, 3f, 0f))
            {
                // TaskJump routes accept a looser 3 unit radius; for example, standing 2.5 units
                // away goes straight to the jump sequence.
                StopMove();
                AutoGotoPosArrived(nav);
                return;
            } 
        }

        //任务漫游中点击，不经过世界传送点
        if (nav.shortCut== 1 &&nav.mapid != "-1" && nav.mapid != SteinSceneManager.GetInstance().CurSceneId)
        {
            // For shortcut routes to another map, walking is replaced by the world transfer UI
            // when more than one map hop is needed or the jump point is over 50 units away. The
            // distance is measured to dest, which is the jump point by now. If the UI is already
            // open, the request is dropped.
            if (TransformPointManager.GetInstance().GetCrossMapCount() > 1 || !CommonTools.IsArrive(GetTransform.position, nav.dest, 50, 0f))
            {
                if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress))
                {
                    return;
                }

                IsCrossMap = false;
				nav.rightFlag = nav.flag;
				nav.flag = NavSession.NavFlag.WorldTrans;
				SteinModuleManager.GetInstance().OpenUI ( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
                return;
            }
        }

        // The stop radius comes from the caller when it is non-zero. Otherwise a session with an
        // NPC id uses the NPC's sprite radius from map data, or 1 if there is none. For example,
        // radius 0 with an NPC whose spriteRadius is 2 stops 2 units away.
        if (targetRadius == 0 && !string.IsNullOrEmpty(nav.npcid))
        {
            
            ProtoMap.NpcSpriteViewDataItem npcInfo = XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(nav.npcid);
            if (npcInfo != null)

                TpMoveController.AutoMoveToPoint(nav.dest, nav, npcInfo.spriteRadius);
            else
                TpMoveController.AutoMoveToPoint(nav.dest, nav, 1);
            
        }
        else
            TpMoveController.AutoMoveToPoint(nav.dest, nav, targetRadius);

        // Command 1 true is the counterpart of the command 1 false sent on arrival and on manual
        // movement.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 1, true);
        IsAutoFindRoadState = true;
        
		// Treasure routes skip role head command 26 with value 3; on arrival they send command 26
		// with value 2 instead.
		if (nav.flag != NavSession.NavFlag.Treasure)
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 26, 3);
		}

    }

    //取消寻路
    public void AutoGotoPosCancle(object navSession)
    {
        // Cancel callback from the move controller. Only a GuideJump route does anything: it
        // restores the view angle and removes the jump skill guide if that guide is showing.
        if (navSession == null)
        {
            return;
        }
        NavSession nav = navSession as NavSession;
        switch (nav.flag)
        {
            case NavSession.NavFlag.GuideJump:
                {
                    //Recover the view
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.ViewAngleChange, true);
                    //Close the panel
                    if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.JumpSkill, 1))
                    {
                        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(XBModuleDefine.DefinePlayerGuide.JumpSkill);
                    }

                    return;
                }
        }
    }

	/// <summary>
	/// 寻找目标点到达的回调
	/// </summary>
	/// <param name="navSession">NavSession.</param>
	public void AutoGotoPosArrived(object navSession)
	{
		// Arrival callback from the move controller, also called directly by AutoGotoPos when
		// already at the target and by StopPathMove with null. The route flags and the role head
		// indicator are reset before the null check, so a null call only clears state. Any
		// exception in the flag handling is caught and logged.
		try {
			IsCrossMap = false;
			IsAutoFindRoadState = false;
			IsTaskKill = false;
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 1, false);
			if (navSession == null)
			{
				return;
			}
			NavSession nav = navSession as NavSession;
			
			//验证是否到达终点
			Vector3 bePos = MoveUtils.RaycastPosition(nav.dest, 0f);
			// RaycastPosition finds the ground height at the destination; a result of y 0 takes
			// the role's own height, so only horizontal distance counts in the check below.
			if (bePos.y == 0)
			{
				bePos.y = GetTransform.position.y;
			}
			
			// More than 10 units from the resolved destination means the controller stopped
			// without really reaching it, so no arrival action runs.
			if (Vector3.Distance(bePos, GetTransform.position) > 10)
			{
				if (nav.flag == NavSession.NavFlag.AutoFollow)
				{
				//取消自动跟随
					AlertHelper.Text(ManualLangCommon.GetString(1000579), 3f);
				// A failed follow route tells the server to stop team following (follow = 0) after
				// showing alert 1000579.
				ProtoTeam.C2615_TeamFollowReqMessage request = new ProtoTeam.C2615_TeamFollowReqMessage();
					request.follow = 0;
					var msg = GameServerHelper.GetInstance().GetMessage(2615);
					msg.SetData(request);
					GameServerHelper.GetInstance().SendMessage(msg);
				}
				else
				{
					// Except for TaskKill and Chest routes, a failed arrival in a Dungeon or
					// MainCity scene tries a hop forward. The target is 5 units ahead along the
					// facing direction; for example, standing at (10,0,10) facing +Z gives
					// (10,0,15).
					if (nav.flag != NavSession.NavFlag.TaskKill && nav.flag != NavSession.NavFlag.Chest)
					{
						//这两层的判定，场景类型必须在这两个类型内才进行TaskJump操作
						if (SteinSceneManager.GetInstance().sceneType == SceneType.Dungeon || (SteinSceneManager.GetInstance().sceneType == SceneType.MainCity))
						{
							Vector3 pNewPos = GetTransform.forward.normalized*5 + GetTransform.position;

							// The ray starts at height 3000 and goes straight down, so the hit on
							// layer 11 is the highest surface of that layer at that X/Z.
							var pRay = new Ray(new Vector3(pNewPos.x,3000f,pNewPos.z),Vector3.down);
							//寻到不可行走点的点在可行走点时，对其进行 Z 轴跳跃
							RaycastHit result;
							if (Physics.Raycast(pRay, out result, float.PositiveInfinity, 1 << 11)) {
								pNewPos = result.point;
								// Set before the jump so that AutoGotoPos and CastSkillByIndex
								// refuse while the hop plays; the callback clears it.
								QuestJump = true;

								var jumpPoints = new List<Vector3>() { pNewPos };
								List<int> actions = new List<int>() { 501 };
								// After the hop, QuestJump is cleared. On an exception the role
								// snaps to the hop point with X/Z truncated to int (12.7 becomes
								// 12). Either way the original route is requested again.
								GetInstance().JumpTo(actions, jumpPoints).Callbackable().OnCallback(ar => {
									try
									{
										QuestJump = false;
										if (ar.Exception != null)
											throw ar.Exception;
									}
									catch (Exception)
									{
										RoleCharacter.GetInstance().SetPos((int)pNewPos.x, (int)pNewPos.z);
									}
									AutoGotoPos(nav, 0);
								});
							}
							else
							{
								AlertHelper.Text(ManualLangCommon.GetString(1000580), 3f);
							}
							return;
						}
					}
					// Reached outside the two scene types, or for TaskKill and Chest routes.
					AlertHelper.Text(ManualLangCommon.GetString(1000580), 3);
				}
				return;
			}
			
			// From here the arrival is confirmed, and the action depends on the session flag.
			switch (nav.flag)
			{
				case NavSession.NavFlag.TaskTalk:
					RolePlayer.questManager.ProcessArrived(nav.taskId);
					break;
			// Arriving at a kill target starts auto fight and shows the quest as in progress.
			case NavSession.NavFlag.TaskKill:
				AutoFightManager.GetInst().SetAutoFightState(true);
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_ShowQuestDoing, nav.taskId);
				break;
				case NavSession.NavFlag.TaskCamera:
					// Camera tasks dismount the role before opening the share UI.
					SendMountRideReq(false);
					SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineShare.MODULE_ID,XBModuleDefine.DefineShare.UI_MAIN);
					break;
				case NavSession.NavFlag.TaskGather:
					// Gather tasks dismount and force the idle move state, then pass the session
					// itself to the progress UI.
					SendMountRideReq(false);
					TpMoveController.SetMoveState(SteinMoveState.Idle);
					SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, navSession);
					break;
                case NavSession.NavFlag.TaskSearch:
                {
                // When the movie guide check for the task returns true, the search is left to it
                // and nothing else happens.
                if (PlayerGuideManager.GetInstance().CheckMovieGuideTask(nav.taskId))
                {
                    break;
                }
                // The StartSearch setter starts the search animation and resets the timers that
                // UpdateSearchState counts down.
                StartSearch = true;
					nav.param2 = 3f;
					SendMountRideReq(false);
					
					SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
					break;
                }
				case NavSession.NavFlag.BattleField:
					// The progress UI opens only when the battle field manager finds a crystal
					// owner for nav.param, which must be a string.
					if (BattleFieldManager.GetInst().FindCryStoalOwner((string)nav.param))
					{
						SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, navSession);
					}
					break;
				case NavSession.NavFlag.Chest:
					//打开宝箱
					TpMoveController.SetMoveState(SteinMoveState.Gather);

					// For chests, the session's taskId carries the chest instance id; start = true
					// begins opening on the server.
					ProtoChest.C2371_ChestOpenReqMessage chestOpenReqMessage = new ProtoChest.C2371_ChestOpenReqMessage();
					chestOpenReqMessage.chestInstanceId = nav.taskId;  
					chestOpenReqMessage.start = true;
					var message = GameServerHelper.GetInstance().GetMessage(2371);
					message.SetData(chestOpenReqMessage);
					GameServerHelper.GetInstance().SendMessage(message);
					break;
				case NavSession.NavFlag.AutoFight:
					//处理白城副本 进入副本战斗
					if (nav.npcid != null)
					{
						RolePlayer.questManager.SetQuestRuning(nav.npcid);
		                if (XBCharacterManager.GetInstance().FindNpcInfoBySpriteId(nav.npcid) != null)
		                {
		                    RolePlayer.questManager.ProcessArrived(nav.taskId,nav.npcid);
                            return;
		                }
					}
					if (nav.taskId > 0)
					{
						SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.Opt_ShowQuestDoing, nav.taskId);
					}
					AutoFightManager.GetInst().SetAutoFightState(true);
					break;
				case NavSession.NavFlag.AutoFollow:
					AutoFollowManager.GetInst().SetAutoFollowState(true);
					break;
				case NavSession.NavFlag.Npc:
					RolePlayer.questManager.ProcessArrived(nav.taskId, nav.npcid);
					break;
				case NavSession.NavFlag.KillDevilOrder:
					SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, navSession);
					break;
				case NavSession.NavFlag.Worship:
				case NavSession.NavFlag.HallWorship:
					// Worship arrivals only select the NPC as target; a null lookup passes null to
					// SetTarget.
					RoleCharacter.GetInstance().SetTarget(XBCharacterManager.GetInstance().FindNpcBySpriteId(nav.npcid, XBActorType.Npc));
					break;
				case NavSession.NavFlag.Treasure:
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 26, 2);
					break;
				case NavSession.NavFlag.UnionFight:
				case NavSession.NavFlag.NormalGather:
                case NavSession.NavFlag.SoulGather:
					//晶石
					 SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, navSession);
					break;
				case NavSession.NavFlag.LifeSkillGather:
					//生活技能
					XBActorCharacter actor = null;
					// The gather actor is the current target when its character type is 3,
					// otherwise the selector's nearest gather actor. Nothing is sent unless that
					// actor is still valid.
					if (Target != null && Target.ActorModel != null && Target.CharacterType == 3)
					{
						actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Gather, Target.ActorModel.RoleId);
					}
					else
					{
						XBActorCharacter nearActor = GetNearestGatherActor();
						if (nearActor != null)
						{
							actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Gather, nearActor.ActorModel.RoleId);
						}
					}
					if (actor != null)
					{
						SendMountRideReq(false);
						SendGatherLifeThings(actor.CharacterModel.RoleId,actor.CharacterModel.getSpriteTempleteId);
					}
					break;
				case NavSession.NavFlag.Fjdx:
					//移动到特定的地方
					int instanceId = GetInstance().RolePlayer.questManager.curExecuteQuest.roleQuestConditionItemList[0].value;
					if (instanceId != 0 )
					{
						ProtoInstance.C0623_InstanceEnterReqMessage enterInstanceRequest = new ProtoInstance.C0623_InstanceEnterReqMessage();
						enterInstanceRequest.instanceId = instanceId;
						var enterInstanceMessage = GameServerHelper.GetInstance().GetMessage(623);
						enterInstanceMessage.SetData(enterInstanceRequest);
						GameServerHelper.GetInstance().SendMessage(enterInstanceMessage);
						//重置寻径状态
						GetInstance().RolePlayer.questManager.ClearCurQuestInfo();
					}
					else
					{
						GetInstance().RolePlayer.questManager.sendSearchMessage(GetInstance().RolePlayer.questManager.curExecuteQuest.questId);
					}
					
					break;
				case NavSession.NavFlag.GuideJump:
					// Entering the jump guide stops auto fight and closes every UI registered to
					// close on instance entry before the role head guide commands run.
					AutoFightManager.GetInst().SetAutoFightState(false);
					
					//跳跃时，关闭所有声明的，需要关闭的 Ui
					SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
					
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 37);
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.ViewAngleChange, true);
					SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 15, XBModuleDefine.DefinePlayerGuide.JumpSkill);
					break;
				case NavSession.NavFlag.TaskJump:
					// Jump points come from the first condition's targetPointItems, with the
					// item's z used as height and y as depth; for example, x=10, y=20, z=3 becomes
					// (10,3,20).
					var questItem = RolePlayer.questManager.FindQuestById(nav.taskId);
					int jumpCount = 0;
					// If the first point is more than 5 units away, the first point within 5 units
					// becomes the starting index. Points up to and including jumpCount are
					// skipped: with four points and the role near index 2, only index 3 is jumped
					// to, and with no match only index 0 is skipped.
					if (Vector3.Distance(new Vector3(questItem.roleQuestConditionItemList[0].targetPointItems[0].x, questItem.roleQuestConditionItemList[0].targetPointItems[0].z, questItem.roleQuestConditionItemList[0].targetPointItems[0].y), GetTransform.position) > 5)
					{
						for (int count = 0; count < questItem.roleQuestConditionItemList[0].targetPointItems.Count ; count++)
						{
							if (Vector3.Distance(new Vector3(questItem.roleQuestConditionItemList[0].targetPointItems[count].x, questItem.roleQuestConditionItemList[0].targetPointItems[count].z, questItem.roleQuestConditionItemList[0].targetPointItems[count].y), GetTransform.position) < 5)
							{
								jumpCount = count;
								break;
							}
						}
					}
					var jumpPoints = new List<Vector3>();
					List<int> actions = new List<int>();
					for ( int i = 0; i < questItem.roleQuestConditionItemList[0].targetPointItems.Count; i++)
					{
						if ( i <= jumpCount)
						{
							continue;
						}
						actions.Add(questItem.roleQuestConditionItemList[0].targetPointItems[i].actionId);
						jumpPoints.Add(new Vector3(questItem.roleQuestConditionItemList[0].targetPointItems[i].x, questItem.roleQuestConditionItemList[0].targetPointItems[i].z, questItem.roleQuestConditionItemList[0].targetPointItems[i].y));
					}
					// Held for the whole sequence so that other routes and slot casts are refused
					// and DoFlyTo keeps moving.
					QuestJump = true;
					//飞行接口
					if (questItem.roleQuestConditionItemList[0].flyMountItem != null)
					{
						// With a flying mount, the search message goes out before the flight. The
						// callback acts only if QuestJump is still set; on an exception it snaps
						// to the last point's X/Z and syncs position.
						RolePlayer.questManager.sendSearchMessage(nav.taskId);
						FlyTo(questItem.roleQuestConditionItemList[0].flyMountItem, jumpPoints).Callbackable().OnCallback(ar => {
							try
							{
								if(RoleCharacter.GetInstance().QuestJump)
								{
									RoleCharacter.GetInstance().QuestJump = false;
									RoleCharacter.GetInstance().HandleOnNeedPosSync();
									if (ar.Exception != null)
										throw ar.Exception;
								}
							}
							catch (Exception e)
							{
								UnityEngine.Debug.LogError(e);
								RoleCharacter.GetInstance().SetPos((int)jumpPoints[jumpPoints.Count-1].x, (int)jumpPoints[jumpPoints.Count-1].z);
								RoleCharacter.GetInstance().HandleOnNeedPosSync();
							}
						});
					}
					else
					{
						// Without a mount, the points are jumped with their own action ids. The
						// search message is sent after the position sync, both on success and on
						// failure.
						JumpTo(actions, jumpPoints).Callbackable().OnCallback(ar => {
							try
							{
								QuestJump = false;
								if (ar.Exception != null)
									throw ar.Exception;
								RoleCharacter.GetInstance().HandleOnNeedPosSync();
								RolePlayer.questManager.sendSearchMessage(nav.taskId);
							}
							catch (Exception e)
							{
								UnityEngine.Debug.LogError(e);
								RoleCharacter.GetInstance().SetPos((int)jumpPoints[jumpPoints.Count - 1].x, (int)jumpPoints[jumpPoints.Count - 1].z);
								RoleCharacter.GetInstance().HandleOnNeedPosSync();
								RolePlayer.questManager.sendSearchMessage(nav.taskId);
							}
						});
					}
					break;
				case NavSession.NavFlag.NpcRelation:
					// Relation tasks need the quest, the NPC character, a positive relationShipID
					// and its relation data; a missing relation shows alert 26914. The first
					// condition's type then picks the dialog UI (26) or the gift UI (27).
					var item = RolePlayer.questManager.FindQuestById(nav.taskId);
					if (item != null)
					{
						var actorChar = XBCharacterManager.GetInstance().FindNpcBySpriteId(nav.npcid, XBActorType.Npc) as XBNpcCharacter;
						if (actorChar != null)
						{
							XBNpc npc = actorChar.NpcModel;
							if (npc.relationShipID <= 0)
							{
								AlertHelper.Text(ManualLangCommon.GetString(26914), 3);
								return;
							}
							
							ProtoRelationship.RelationshipValueItem relation = NpcRelationManager.GetInstance().GetNpc(npc.relationShipID);
							if (relation == null)
							{
								AlertHelper.Text(ManualLangCommon.GetString(26914), 3);
								return;
							}
							
							if (item.roleQuestConditionItemList[0].condType == 26)
							{
								//打开赠送礼物
								SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG, npc);
							}
							else if (item.roleQuestConditionItemList[0].condType == 27)
							{
								//打开完成任务给予NPC
								SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT, npc);
							}
						}
					}
					break;
				case NavSession.NavFlag.GotoActiveOrgan:
					// Activates the organ named by the first condition's value, but only when the
					// quest has at least one condition.
					var quest = RolePlayer.questManager.FindQuestById(nav.taskId);
					if (quest != null && quest.roleQuestConditionItemList != null && quest.roleQuestConditionItemList.Count > 0)
					{
						XBCharacterManager.GetInstance().ActiveOtherOrgan(quest.roleQuestConditionItemList[0].value);
					}
					break;
				case NavSession.NavFlag.GotoPos:
					break;
				case NavSession.NavFlag.NpcGuard:
					AutoFollowNpcManager.GetInst().StartFellow(nav.npcid);
					break;
				case NavSession.NavFlag.GotoChatPos:
					AlertHelper.Text(ManualLangCommon.GetString(1001006));
					break;
				case NavSession.NavFlag.GotoRideBus:
				// nav.npcid must parse as an integer role id; if it does not, nothing is sent. The
				// bus request goes out 0.2 seconds later through DelayRideBus.
				int roleId = 0;
				if (int.TryParse(nav.npcid,out roleId))
				{
					ProtoMount.C0758_MountBusReqMessage request = new ProtoMount.C0758_MountBusReqMessage();
					var req = GameServerHelper.GetInstance().GetMessage(758);
					request.invite = false;
					request.roleId = roleId;
					req.SetData(request);

					Albenor.Commons.Execution.Executors.RunOnCoroutineNoReturn(DelayRideBus(req));
				}
					break;
				
				
			}
		} catch (Exception e) {
			Debug.LogError (e.ToString());
		}

	}

    /// <summary>
    /// Coroutine that waits 0.2 seconds of scaled time before sending the prepared message.
    /// </summary>
    IEnumerator DelayRideBus(Notification pMsg)
    {
        yield return new WaitForSeconds(0.2f);
        GameServerHelper.GetInstance().SendMessage(pMsg);
    }

    void OnWinViewComplete()
    {
    }

    /// <summary>
    /// Turns the camera 45 before starting DoJumpTo on a coroutine, and returns a result that
    /// DoJumpTo completes from its finally block.
    /// </summary>
    public Albenor.Commons.Asynchronous.IAsyncResult<bool> JumpTo(List<int> skillActionList, List<Vector3> wayPoints)
    {
        SteinSceneCamManager.GetInstance().AutoRotateCamera(45);
        var result = new Albenor.Commons.Asynchronous.AsyncResult<bool>();
        Executors.RunOnCoroutine(DoJumpTo(result, skillActionList, wayPoints));
        return result;
    }

    /// <summary>
    /// Leaves any bus and cancels soul transformation first, then waits for the transformation to
    /// end. It jumps to each waypoint with skill 500, waiting for a "Jump" message naming that
    /// point or for 1.5 seconds, whichever comes first. The UI, effect and subscription are
    /// restored in finally, and the promise is completed there too.
    /// </summary>
    protected IEnumerator DoJumpTo(IPromise<bool> promise, List<int> skillIdActionList, List<Vector3> wayPoints)
    {
        GameMainManager.GetInstance().SendBusAllOff();
        //块化玩家退出
        SoulManager.GetInstance().CancleChangeSoul();
        // Up to 10 waits of 0.1 seconds, so at most about one second before jumping goes ahead
        // regardless.
        int tryCount = 10;//块化退出等待超时
        while (SoulManager.GetInstance().InTransform && tryCount > 0)
        {
            tryCount--;
            yield return new WaitForSeconds(0.1f);
        }

        // Keyed by destination, so two identical waypoints share one entry; each is reset to false
        // just before its own jump.
        var cache = new Dictionary<Vector3, bool>();
        var subscription = Messenger.Default.Subscribe("Jump", (XBSkillMessageArgs messageArgs) =>
        {
            var destination = messageArgs.Get<Vector3>("destination");
            cache[destination] = true;
        });
        // The same skill info object is reused for every waypoint, and actionID is written onto
        // it. A waypoint with action 0 therefore keeps the action id of the previous one.
        XBSkillInfo skillInfo = RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(500);
        //加载飞行道具特效
        var pJumpEffect = FXManager.GetInstance().StartFX(FXType.Common, "22950", this, null, 9, default(Vector3), null, null);
        try
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, false);
            for (int i = 0; i < wayPoints.Count; i++)
            {
                var jumpTime = Time.realtimeSinceStartup;

                var destination = wayPoints[i];
                cache[destination] = false;
                var skillUse = new XBSkillUseData();
                if (skillIdActionList[i] > 0)
                {
                    skillInfo.actionID = skillIdActionList[i];
                }
                skillUse.skillInfo = skillInfo;
                Hashtable args = new Hashtable();
                args.Add("destination", destination);
                skillUse.skillArgs = args;
                GetInstance().UseSkill(skillUse);

                //在终点时才进行转动处理
                if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst && i == wayPoints.Count - 1)
                {
                    SteinSceneCamManager.GetInstance().RoleCamera.AutoManualRotate(45);
                }

                // Polled once per frame; the real-time check below forces completion after 1.5
                // seconds if no "Jump" message names this destination.
                while (!cache[destination])
                {
                    if (Time.realtimeSinceStartup - jumpTime > 1.5f)
                    {
                        cache[destination] = true;

                    }
                    yield return null;
                }
            }
        }
        finally
        {
            if (pJumpEffect != null)
            {
                FXManager.GetInstance().RemoveEffect(pJumpEffect);
            }
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, true);
            subscription.Dispose();
            promise.SetResult(true, true);
        }
    }

    /// <summary>
    /// Starts DoFlyTo on a coroutine and returns the result it completes from its finally block.
    /// </summary>
    public Albenor.Commons.Asynchronous.IAsyncResult<bool> FlyTo(ProtoCommon.ShapeItem shapeItem, List<Vector3> wayPoints)
    {
        var result = new Albenor.Commons.Asynchronous.AsyncResult<bool>();
        Executors.RunOnCoroutine(DoFlyTo(result, shapeItem, wayPoints));
        return result;
    }

    /// <summary>
    /// Like DoJumpTo, it leaves any bus and waits up to about one second for soul transformation to
    /// end, then mounts the given shape and tweens the view transform through each waypoint. It
    /// stops early when QuestJump is cleared from outside.
    /// </summary>
    protected IEnumerator DoFlyTo(IPromise<bool> promise, ProtoCommon.ShapeItem shapeItem, List<Vector3> wayPoints)
    {
        GameMainManager.GetInstance().SendBusAllOff();
        //块化玩家退出
        SoulManager.GetInstance().CancleChangeSoul();
        int tryCount = 10;//块化退出等待超时
        while (SoulManager.GetInstance().InTransform && tryCount > 0)
        {
            tryCount--;
            yield return new WaitForSeconds(0.1f);
        }

        // Whether the role was riding before the flight decides, in finally, if a dismount request
        // is sent.
        var isRide = isRiding;
        var cache = new Dictionary<Vector3, bool>();
        RolePlayer.SetMount(shapeItem);
        RideOn(shapeItem);
        //加载飞行道具特效
        var pJumpEffect = FXManager.GetInstance().StartFX(FXType.Common, "22951", this, null, 9, new Vector3());
        var subscription = Messenger.Default.Subscribe("Jump", (XBSkillMessageArgs messageArgs) =>
        {
            var destination = messageArgs.Get<Vector3>("destination");
            cache[destination] = true;
        });
        try
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SHOW_HIDE_ROLE_HEAD, false);
            SteinSceneCamManager.GetInstance().RoleCamera.AutoManualRotate(45);
            for (int i = 0; i < wayPoints.Count; i++)
            {
                var destination = wayPoints[i];
                cache[destination] = false;
                var destVex = destination - ViewTrans.position;
                // Flight time is distance divided by 1.7 times move speed; for example, 34 units
                // at speed 10 takes 2 seconds.
                var time = destVex.magnitude / (RolePlayer.MoveSpeed * 1.7f);
                //transform控制模式
                if (i == 0)
                {
                    // The first leg turns instantly, keeping the current height so the model does
                    // not tilt.
                    var nextPos = destination;
                    nextPos.y = ViewTrans.position.y;
                    ViewTrans.LookAt(nextPos);
                }
                else
                {
                    var lookatPos = destination;
                    lookatPos.y = ViewTrans.position.y;
                    // Later legs turn with an iTween rotation capped at 1.3 seconds even when the
                    // leg takes longer.
                    iTween.LookTo(ViewTrans.gameObject, iTween.Hash("looktarget", lookatPos, "time", time > 1.3f ? 1.3f : time, "easetype", iTween.EaseType.easeInOutQuad));
                }

                // The tween's finish callback marks the destination as reached, which ends the
                // wait loop below.
                var pTweenPos = TweenPosition.Begin(ViewTrans.gameObject, time, destination);
                pTweenPos.SetOnFinished(() =>
                {
                    cache[destination] = true;
                });

                // Leaves the wait when the tween finishes or when QuestJump has been cleared; in
                // the latter case the tween is disabled and the remaining points are skipped.
                while (!cache[destination])
                {
                    if(!QuestJump)
                    {
                        break;
                    }

                    yield return null;
                }

                if(!QuestJump)
                {
                    if(pTweenPos != null)
                    {
                        pTweenPos.enabled = false;
                    }
                    break;
                }

            }
        }
        finally
        {
            if (pJumpEffect != null)
            {
                FXManager.GetInstance().RemoveEffect(pJumpEffect);
            }
            if (isRide)
            {
                SendMountRideReq(false);
            }
            RideOff();
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SHOW_HIDE_ROLE_HEAD, true);
            SteinSceneCamManager.GetInstance().StopAutoRotateCamera();
            subscription.Dispose();
            promise.SetResult(true, true);
            // Unless the loading screen is open, an external JumpDown move with MoveToFall takes
            // the role down from flight height after the promise has been completed.
            if(!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN))
            {
                var pData = new Hashtable();
                pData.Add("MoveToFall",true);
                StartExternMove(ExternalMoveType.JumpDown, pData, false);
            }
        }
    }

    /// <summary>
    /// Asks the server to get a life-skill mine ready, identified by the gather actor's role id and
    /// its sprite template id.
    /// </summary>
    private void SendGatherLifeThings(string roleid, string spriteid)
    {
        ProtoLife.C0972_LifeMineReadyReqMessage arg = new ProtoLife.C0972_LifeMineReadyReqMessage();
        arg.roleId = roleid;
        arg.spriteId = spriteid;
        var msg = GameServerHelper.GetInstance().GetMessage(972);
        msg.SetData(arg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Counts down in UpdateSearchState; when it first reaches zero, the map effect for the search
    /// target is added. StartSearch sets it to 2.
    /// </summary>
    [NonSerialized]
    private float endTime = 3;

    /// <summary>
    /// Seconds left before the search completes and the search message is sent; StartSearch sets it
    /// to 3.
    /// </summary>
    [NonSerialized]
    private float searchTime = 3;
    [NonSerialized]
    private bool startSearch;
    float searchDistance = 3;
    /// <summary>
    /// Only a false-to-true change starts the search animation and resets both timers. Setting true
    /// while already true keeps the timers running. Setting false always stops the animation.
    /// </summary>
    private bool StartSearch
    {
        get
        {
            return startSearch;
        }
        set
        {
            if (value && startSearch != value)
            {
                AnimSearch(true);
                searchTime = 3;
                endTime = 2;
            }
            startSearch = value;
            if (!value)
            {
                AnimSearch(false);
            }
        }
    }
    /// <summary>
    /// Allows non-joystick moves in PlayerMoveByDir to check whether the role is close enough to
    /// start a search.
    /// </summary>
    public bool HaveSearchQuest;

    /// <summary>
    /// Set during scripted jumps and flights. While it is true, AutoGotoPos and CastSkillByIndex
    /// return at once, and clearing it from outside makes DoFlyTo stop.
    /// </summary>
    public bool QuestJump;

    /// <summary>
    /// Quest id found by the last distance check in UpdateSearchState; 0 means no search quest is
    /// in range.
    /// </summary>
    int searchQuestId =0;
    private Vector3 searchPos;
    /// <summary>
    /// Only whether this is null is checked here; when it is set, joystick moves and server
    /// position updates interrupt the quest progress bar.
    /// </summary>
    public RolePlayerMoveByDir rolePlayerMoveByDir;

    public delegate void RolePlayerMoveByDir();
    /// <summary>
    /// Move controller callback for direction moves; isJoyStick separates player input from other
    /// direction moves. Player input updates the guided stage, pauses auto fight, stops all
    /// following and drops cross-map routes. Other moves may start a quest search. Both kinds end
    /// the pathing indicator and clear mNeedAutoFight and IsTaskKill.
    /// </summary>
    private void PlayerMoveByDir(bool isJoyStick)
    {
        if(isJoyStick)
        {
            bool isFinishCondition = false;
            var pCurQuest = GetInstance().RolePlayer.questManager.curExecuteQuest;
            // A current quest whose first condition has type 20 and state 3, on that condition's
            // map, with the quest manager's guided logic active, keeps the guided stage on
            // Continue; any other joystick move sets it to Close.
            if(pCurQuest != null && pCurQuest.roleQuestConditionItemList.Count > 0
                                && pCurQuest.roleQuestConditionItemList[0].condType == 20
                                && pCurQuest.state == 3)
            {
                string pMapName = pCurQuest.roleQuestConditionItemList[0].targetPointItems[0].mapId;
                if(SteinSceneManager.GetInstance().CurSceneId.Equals(pMapName)
                        && GetInstance().RolePlayer.questManager.isExeFjdxLogic )
                {
                    isFinishCondition = true;
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 61
                        ,EnumFjdxStage.Continue);
                }
            }

            if(!isFinishCondition)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 61
                        ,EnumFjdxStage.Close);
            }
        }

        if (rolePlayerMoveByDir != null &&isJoyStick)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatBreakProgress);
        }
        //自动战斗暂停
        if (AutoFightManager.GetInst().IsAutoFight&&isJoyStick)
        {
            AutoFightManager.GetInst().SetPause();
        }
        //自动跟随状态取消
        if (AutoFollowManager.GetInst().IsAutoFollow&&isJoyStick)
        {
            AutoFollowManager.GetInst().StopAutoFollowState();
        }
        //跟随NPC取消
        if (AutoFollowNpcManager.GetInst().IsAutoFollow && isJoyStick)
        {
            AutoFollowNpcManager.GetInst().StopFollow();
        }

        // Any direction move, joystick or not, ends the auto-pathing indicator.
        if (IsAutoFindRoadState)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 1, false);
            IsAutoFindRoadState = false;
        }
        if (IsCrossMap &&isJoyStick)
        {
            IsCrossMap = false;
            crossMapNav = null;
        }
        //手动寻径将自动选择功能打开支持跨地图漫游
        if (isJoyStick)
        {
            // Clears the stored multi-map jump path, so OnEnterArea no longer picks the next map
            // by itself.
            TransformPointManager.GetInstance().ClearMapJumpPath();
        }


        // CheckSearchDistanceEnough returns a quest id when the role is close enough to a search
        // target, or 0 when none is.
        if (!isJoyStick && HaveSearchQuest)
        {
            int questId = RolePlayer.questManager.CheckSearchDistanceEnough(GetTransform.position);
            if (questId != 0)
            {

                StartSearch = true;
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress))
                {
                    //寻找任务现在的目标点，开始寻找动画
                    ProtoQuest.RoleQuestItem questItem = GetInstance().RolePlayer.questManager.FindQuestById(questId);
                    ProtoQuest.RoleQuestConditionItem conditionItem = questItem.roleQuestConditionItemList[0];
                    ProtoCommon.PointItem point = GetInstance().RolePlayer.questManager.GetTargetSearchEffectPointItem(conditionItem);

                    // The search session targets the effect point's X and Y as world X/Z, with the
                    // quest id as taskId and the point's shortcut value.
                    NavSession nav = new NavSession(new Vector3(point.x, 0, point.y), NavSession.NavFlag.TaskSearch, point.mapId, null, questItem.questBaseItem.questId, point.shortcut);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
                }
            }
        }

        mNeedAutoFight = false;
        IsTaskKill = false;
    }

	public void SetRoleId(string id)
	{
		RolePlayer.SetRoleId (id);
	}
    /// <summary>
    /// 0 means no idle period is being timed, a positive value is the real time idling began, and
    /// -1 means the idle animation has already played for this idle period.
    /// </summary>
    private float mIldeFrame = 0;
    public bool JumpSkillGuideOcc;

    /// <summary>
    /// Run by SDevidedUpdater after CustomSetup registers it. It does nothing until the role player
    /// model exists, then advances the model and the three automation managers before the role's
    /// own checks.
    /// </summary>
    public void FrameUpdate(float deltaTime)
    {
		if (RolePlayer == null)
		{
			return ;
		}
        RolePlayer.FrameUpdate(deltaTime);
        AutoFightManager.GetInst().Update(deltaTime);
        AutoFollowManager.GetInst().Update(deltaTime);
        AutoFollowNpcManager.GetInst().Update(deltaTime);
        // Auto-mount: out of combat, in a scene that shows mounts, not riding, not swimming, not
        // shape-changed, and more than 2 seconds since lastMoveTime. A path move with _isMoving
        // set then sends a ride request.
        if (!InCombat && SteinSceneManager.GetInstance().showMount && !isRiding && !InSwim && ChangeFlag == 0 && RealTime.time - lastMoveTime > 2)
        {
            SteinTPMoveController moveCtrl = (SteinTPMoveController)mMoveController;
            if (_isMoving && moveCtrl.IsPathMove && !isRiding)
            {
                SendMountRideReq(true);
            }
        }
        if (StartSearch)
        {
            UpdateSearchState(deltaTime);
        }
        //满足条件寻找Task
        if(IsTaskKill && GetNearestEnemyMonster() != null && GetNearestEnemyMonster().CharacterModel != null && GetNearestEnemyMonster().CharacterModel.getSpriteTempleteId == TaskKillMonstId
            && CommonTools.IsArrive(GetTransform.position, GetNearestEnemyMonster().GetTransform.position, 1f, 4f))
        {
            // The nearest enemy has the task's template id and is within IsArrive's 1 and 4
            // distances, so the path is cut short and auto fight takes over on that target.
            GetInstance().StopPathMove();
            SetTarget(GetNearestEnemyMonster());
            AutoFightManager.GetInst().SetAutoFightState(true);
            IsTaskKill = false;
        }
        UpdateIdleAnim();
    }

    void UpdateIdleAnim()
    {

        // Idle handling runs only while the game core is in its IN_COMBAT state; other core states
        // leave the counter untouched.
        if (SteinGameCore.GetInstance().CurState.stateId != SteinGameCore.CORE_STATE.IN_COMBAT)
        {
            return;
        }
        // Any busy condition resets the idle counter and plays ROLE_SNOW with arguments 0 and 0,
        // before the timer starts again.
        if (mInCombat || IsMoving || isRiding || ChangeFlag != 0|| IsDead || AutoFightManager.GetInst().IsAutoFight || XBRolePlayerSkillManager.GetInstance().IsJump||mCombatController.IsCasting)
        {
            mIldeFrame = 0;
            AnimPlayActionWithStr(SteinAnimName.ROLE_SNOW, 0, 0);
            return;
        }



        if (mIldeFrame < 0)
        {
            return;
        }

        // The first idle frame stores the start time. More than 5 seconds later the counter is set
        // to -1, so the snow animation (argument 1) plays only once, and only when the scene's
        // weather value is 3. For example, idle from t=100 plays at t just over 105.
        if (mIldeFrame == 0 )
        {
            mIldeFrame = Time.realtimeSinceStartup;
        }
        else if ( Time.realtimeSinceStartup - mIldeFrame > 5)
        {
            mIldeFrame = -1;
            if(SteinSceneManager.GetInstance().CurSceneData.mapWeather != null
               && SteinSceneManager.GetInstance().CurSceneData.mapWeather.weather == 3)
            {
                AnimPlayActionWithStr(SteinAnimName.ROLE_SNOW, 0, 1);
            }
        }
    }
    /// <summary>
    /// The water height is read before the base update. When the role is swimming now and the
    /// earlier height was at or below swimWaterHeight, a dismount is requested and soul
    /// transformation is cancelled.
    /// </summary>
    protected override void UpdateInWater()
    {
		float lastBeInWater = PreInWaterHeight;
        base.UpdateInWater();
		if(InSwim && lastBeInWater <= swimWaterHeight)
		{
			//上了船
			GetInstance().SendMountRideReq(false);
			//取消变身
			SoulManager.GetInstance().CancleChangeSoul();
		}
    }

	/// <summary>
	/// Casts down from 5 units above the role over 10 units against layers 30 and 4; the highest
	/// hit wins, and the result is true only when that hit is on layer 4, Unity's built-in Water
	/// layer. For example, hits at y=1 on layer 30 and y=2 on layer 4 give true.
	/// </summary>
	private bool CheckInWater()
	{
		if (GetTransform == null)
		{
			return false;
		}
		bool result = false;
		RaycastHit[] hits = Physics.RaycastAll (GetTransform.position + Vector3.up * 5, Vector3.down, 10,(1<<30)|(1<<4));
		float finalY = -10000;
		foreach (RaycastHit hit in hits)
		{
			if (finalY < hit.point.y)
			{
				finalY = hit.point.y;
				if (hit.transform.gameObject.layer == 4)
				{
					result = true;
				}else
				{
					result = false;
				}
			}
		}
		return result;
	}

    override protected void BuffChangeInvoke(BuffChangeType type, GameBuff buff)
    {
        // Buffs are matched by their localized names (strings 24800 and 1000871). Adding one opens
        // a timer UI with the buff's remaining time and the real start time; removing it closes
        // that UI. The base handler runs afterwards in every case.
        if (buff.buffName == ManualLangCommon.GetString(24800))
        {
            if (type == BuffChangeType.Add)
            {
                NavSession nav = new NavSession();
                nav.flag = NavSession.NavFlag.GiveExp;
                nav.param = buff.remainTime;
                nav.param2 = Time.realtimeSinceStartup;
				nav.taskId = -1;
                SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
            }
            else if (type == BuffChangeType.Remove)
            {
				SteinModuleManager.GetInstance().CloseUI( XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
            }
        }else if (buff.buffName == ManualLangCommon.GetString(1000871))
        {
            if (type == BuffChangeType.Add)
            {
                NavSession nav = new NavSession();
                nav.flag = NavSession.NavFlag.SquareDance;
                nav.param = buff.remainTime;
                nav.param2 = Time.realtimeSinceStartup;
                nav.taskId = -1;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 23, nav);
            }
            else if (type == BuffChangeType.Remove)
            {
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 23);
            }
        }
        base.BuffChangeInvoke(type, buff);
    }

    void UpdateSearchState(float deltaTime)
    {
        // The effect countdown runs once per search. When it crosses zero, the effect item at the
        // condition's current count is added, or the last item when the count is past the end. Its
        // key is questId*10 + curCondNum; for example, quest 1234 at count 2 gives 12342.
        if (endTime > 0)
        {
            endTime -= deltaTime;
            if (endTime <= 0)
            {
                ProtoQuest.RoleQuestItem questItem = GetInstance().RolePlayer.questManager.FindQuestById(searchQuestId);
                if (questItem != null && questItem.roleQuestConditionItemList != null
                    && questItem.roleQuestConditionItemList.Count > 0 && questItem.roleQuestConditionItemList[0].otherItem != null
                    && questItem.roleQuestConditionItemList[0].otherItem.otherEffectItems.Count > 0)
                {
                    var otherEffectItem = questItem.roleQuestConditionItemList[0].otherItem.otherEffectItems[questItem.roleQuestConditionItemList[0].otherItem.otherEffectItems.Count - 1];
                    if (questItem.roleQuestConditionItemList[0].curCondNum < questItem.roleQuestConditionItemList[0].otherItem.otherEffectItems.Count)
                    {
                        otherEffectItem = questItem.roleQuestConditionItemList[0].otherItem.otherEffectItems[questItem.roleQuestConditionItemList[0].curCondNum];
                    }

                    TransformPointManager.GetInstance()
                        .AddMapEffInfo (otherEffectItem.effectId, otherEffectItem.x, 0, otherEffectItem.y, questItem.questId*10 + questItem.roleQuestConditionItemList[0].curCondNum);
                }
            }
        }
        // Once the search time runs out, the search message goes out for the quest found most
        // recently, and the search and its UI end.
        searchTime -= deltaTime;
        if (searchTime <= 0)
        {
            RolePlayer.questManager.sendSearchMessage(searchQuestId);
            StartSearch = false;
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
        }
        else
        {
            if (GetTransform == null)
            {
                StartSearch = false;
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
                return;
            }
            // The distance check runs again every frame; leaving the range (result 0) cancels the
            // search before it completes.
            searchQuestId = RolePlayer.questManager.CheckSearchDistanceEnough(GetTransform.position);
            if (searchQuestId == 0)
            {
                StartSearch = false;
				SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
            }
            PlayerGuideManager.GetInstance().CheckMovieGuideTask(searchQuestId);
        }
    }
    /// <summary>
    /// Ensures the third-person move controller component on the view root and sets its speed. A
    /// model speed of 0 logs a warning and falls back to 6. The three callbacks wired here are how
    /// arrival, cancellation and manual movement reach this class.
    /// </summary>
    protected override AMoveController CreateMoveController (GameObject spriteViewRootGO)
	{
		SteinTPMoveController moveController = SteinGeneralUtils.EnsureComponent<SteinTPMoveController> (spriteViewRootGO);
		moveController.SetSpeed(ActorModel.MoveSpeed);
        if (ActorModel.MoveSpeed == 0)
        {
            UnityEngine.Debug.LogWarning("ActorModel [" + ActorModel.RoleId + "][" + ActorModel.Name + "] speed is 0");
            moveController.SetSpeed(6);
        }
		moveController.autoGotoArrived += AutoGotoPosArrived;
		moveController.autoGotoCancle += AutoGotoPosCancle;
        //移动取消角色主动跟随
        moveController.playerMoveByDir += PlayerMoveByDir;
        return moveController;
    }
    void PlayQuestGuide()
    {
        // Asks the quest module for its idle guide, except while the soul five-fight UI is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN))
        {
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatGuideQuestIdle);
    }

    public override int Layer {
		get {
			return 14;
		}
	}

    public override void EnterScene(Transform characterRoot)
    {
       
        // The camera and LOD setup below need mCharacterView, which base.EnterScene prepares, so
        // they run after it. Buffs already on the sprite are applied again afterwards, and the
        // water state is checked again for the new scene.
        base.EnterScene(characterRoot);
        InitRuningEffect();
        // Each entry creates new treasure effect objects; ReleaseTreasureFx destroys the ones
        // currently held in the fields.
        GetInstance().LoadTreasureFX();
		SteinSceneCamManager.GetInstance().SetMainCamParam (SteinTweenParamType.SteinTS_Null, mCharacterView.transform);
		SteinSceneCamManager.GetInstance().InitMainCamera(mCharacterView.transform);
		LODManager.SetObserver(mCharacterView.gameObject);
        for (int i = 0; i < spriteBuffList.Count; i++)
        {
            ReplaceBuff(spriteBuffList[i].id, spriteBuffList[i]);
        }

		ReCheckWater ();
    }

    public override void UpdateCharacterTransform()
    {
        base.UpdateCharacterTransform();
        // After the base update, the model's map position and direction are sent to the server as
        // walk sync message 200, with the speed fixed at 6.
        var request = new ProtoMap.C0200_WalkSynchMoveReqMessage();
        request.mapX = mCharacterModel.transform.X;
        request.mapZ = mCharacterModel.transform.Z;
        request.dir = mCharacterModel.transform.Dir;
        request.finalMapY = mCharacterModel.transform.RealPos.y;
        // The view's yaw is rounded up to whole degrees, so 89.2 is sent as 90.
        request.angle = Mathf.CeilToInt (mCharacterView.transform.eulerAngles.y);
        request.sceneId = SteinSceneManager.GetInstance().CurSceneId;
        request.speed = 6;
        var message = GameServerHelper.GetInstance().GetMessage(200);
        message.SetData(request);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Acts only while moving along a path. It releases the path, goes idle and calls
    /// AutoGotoPosArrived(null), which clears the route flags without running any arrival action.
    /// </summary>
    public void StopPathMove()
    {
        var moveCtrl = (SteinTPMoveController)mMoveController;
        if (_isMoving && moveCtrl.IsPathMove)
        {
            moveCtrl.ReleasePath();
            moveCtrl.SetMoveState(SteinMoveState.Idle);
            AutoGotoPosArrived(null);
        }
    }

    /// <summary>
    /// Sound id currently playing; -1 means no movement sound.
    /// </summary>
    int mMoveSoundID = -1;
    /// <summary>
    /// Picks the movement sound id: the mount shape's sound when riding, 248 in water, or 800 plus
    /// the career number on ground (career 2 gives 802). In the sky or when not moving it is -1.
    /// Sound only starts or stops when the id changes.
    /// </summary>
    void CheckMoveSound()
    {
        int moveSoundID = -1;
        if(IsMoving)
        {
            if(isRiding)
            {
                if (RolePlayer.playerMountShape != null)
                {
                    moveSoundID = RolePlayer.playerMountShape.soundEffectId;
                }
            }
            else if(!ExternalMoveManager.IsInSky)
            {
                if(InWater)
                {
                    moveSoundID = 248;
                }
                else
                {
                    moveSoundID = 800 + RolePlayer.Career;//职业
                }
            }
        }

        if(mMoveSoundID != moveSoundID)
        {
            mMoveSoundID = moveSoundID;
            if(mMoveSoundID == -1)
            {
                RoleMoveAudioManager.GetInstance().StopSound();
            }
            else
            {
                RoleMoveAudioManager.GetInstance().PlaySound(mMoveSoundID,true);
            }
        }
    }

    /// <summary>
    /// The model transform is copied from the view before the stop message is built, because
    /// SendSyncStopMessage reads its coordinates from the model.
    /// </summary>
    protected override void OnMoveStop()
    {
        base.OnMoveStop();
        mCharacterModel.transform.SetPos(mCharacterView.transform.position);
        mCharacterModel.transform.SetDir(SteinSceneCommon.EulerToDir(mCharacterView.transform.eulerAngles.y));
        SendSyncStopMessage();
    }

    /// <summary>
    /// Sends walk stop message 213 with the model's map position and direction and the view yaw
    /// rounded up to whole degrees.
    /// </summary>
    public void SendSyncStopMessage()
    {
        var request = new ProtoMap.C0213_WalkSynchStopReqMessage();
        request.mapX = mCharacterModel.transform.X;
        request.mapZ = mCharacterModel.transform.Z;
        request.dir = mCharacterModel.transform.Dir;
        request.finalMapY = mCharacterModel.transform.RealPos.y;
        request.angle = Mathf.CeilToInt (mCharacterView.transform.eulerAngles.y);
        request.sceneId = SteinSceneManager.GetInstance().CurSceneId;
        var stopMessage = GameServerHelper.GetInstance().GetMessage(213);
        stopMessage.SetData(request);
        GameServerHelper.GetInstance().SendMessage(stopMessage);
    }

    /// <summary>
    /// Accumulates delta on every Update, in combat or not.
    /// </summary>
    float mTargetAttrReqTick;

    public override void Update(float delta)
    {
        base.Update(delta);

        // Because the tick keeps growing out of combat, the first attribute request after combat
        // starts can go out on the first frame; after that it waits for more than 10 seconds. The
        // target's CharacterId is parsed as an integer for the request.
        mTargetAttrReqTick += delta;
        if(InCombat && Target != null && Target.ActorModel != null && !Target.IsDead && mTargetAttrReqTick > 10f)
        {
            mTargetAttrReqTick = 0;
            var request = new ProtoAttri.C0405_SpriteAttrReqMessage();
            request.roleId = int.Parse(Target.CharacterId);
            request.roleType = Target.CharacterType;
            var message = GameServerHelper.GetInstance().GetMessage(405);
            message.SetData(request);
            GameServerHelper.GetInstance().SendMessage(message);
        }

        // The water update runs only in scenes whose data allows swimming.
        if (SteinSceneManager.GetInstance().CurSceneData.canSwim)
        {
            UpdateInWater();
        }
        CheckMoveSound();
        UpdateMovingFx();
    }

    public override void OnEnterArea(int areaId)
    {
        base.OnEnterArea(areaId);
        if (mCharacterView == null)
        {
            return;
        }
        // Positions sent for the area switch are truncated to int.
        var rolePos = mCharacterView.transform.position;
        ProtoMap.MapJumpPointDataItem pointInfo = TransformPointManager.GetInstance().GetTransPointByMapId(SteinSceneManager.GetInstance().CurSceneId, areaId);
        // No target list means the point's own targetMapId is used, and exactly one entry uses
        // that entry's map. With several entries, the next map on the stored jump path is used,
        // and if there is none the player picks one in JumpTargetUI.
        if (pointInfo.targetList == null || pointInfo.targetList.Count == 0)	//找不到数据就当作切换成功
        {
            GameMainSceneManager.GetInstance().SendSceneSwitchMessage(SteinSceneManager.GetInstance().CurSceneId, (int)rolePos.x, (int)rolePos.z, pointInfo.targetMapId);
        }	//只有一组数据
        else if (pointInfo.targetList.Count <= 1)
        {
            GameMainSceneManager.GetInstance().SendSceneSwitchMessage(SteinSceneManager.GetInstance().CurSceneId, (int)rolePos.x, (int)rolePos.z, pointInfo.targetList[0].targetMapId);
        }
        else
        {
            if (TransformPointManager.GetInstance().GetNextTargetMap() != null) //有下一张地图则走下一张地图
            {
                GameMainSceneManager.GetInstance().SendSceneSwitchMessage(SteinSceneManager.GetInstance().CurSceneId, (int)rolePos.x, (int)rolePos.z, TransformPointManager.GetInstance().GetNextTargetMap());
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.JumpTargetUI, pointInfo);
            }
        }

    }

    public override void HandleOnNeedPosSync()
    {
        // After the base handling, the model transform is copied from the view so later sync
        // messages carry the corrected position.
        base.HandleOnNeedPosSync();
        mCharacterModel.transform.SetPos(mCharacterView.transform.position);
        mCharacterModel.transform.SetDir(SteinSceneCommon.EulerToDir(mCharacterView.transform.eulerAngles.y));
    }

    protected override void HandleMainBipReady()
    {
        // Flag 8192 is cleared as soon as it is seen, so the block below runs once per setting of
        // the flag.
        if (HaveFlag(8192))
        {
            RemoveFlag(8192);
            // With ChangeFlag 2, the shape-shifting skill is cast: the second id when out of
            // combat and the scene allows the CG, the first id otherwise. An id of 0 casts
            // nothing, and Update(0) makes the combat controller process the cast at once.
            if (ChangeFlag == 2)
            {
                if (!InCombat && !SteinSceneManager.GetInstance().soulNoCG)
                {
                    if (SoulManager.GetInstance().GetFightSoul().shapeShiftingSkillId2 != 0)
                    {
                        mCombatController.UseSkill(SoulManager.GetInstance().GetFightSoul().shapeShiftingSkillId2);
                        mCombatController.Update(0);
                    }
                }
                else
                {
                    if (SoulManager.GetInstance().GetFightSoul().shapeShiftingSkillId != 0)
                    {
                        mCombatController.UseSkill(SoulManager.GetInstance().GetFightSoul().shapeShiftingSkillId);
                        mCombatController.Update(0);
                    }
                }
            }
        }


        base.HandleMainBipReady();
    }
	/*********************************角色资源的管理*************************************/
	public void AddSkill(GameRolePlayer.SkillListType nType, XBSkillInfo newSkill)
	{
        // On the low-effect setting, the five effect ids are swapped for their replacements before
        // the skill is stored, so both the skill and the preload below use the lighter effects.
        if (SettingsData.GetInstance().RoleLowEffect)
        {
            newSkill.attackFx = EffectView.GetInstance().GetReplaceEffectViewID(newSkill.attackFx);
            newSkill.bulletFxRes = EffectView.GetInstance().GetReplaceEffectViewID(newSkill.bulletFxRes);
            newSkill.effectResName = EffectView.GetInstance().GetReplaceEffectViewID(newSkill.effectResName);
            newSkill.skillAreaFxRes = EffectView.GetInstance().GetReplaceEffectViewID(newSkill.skillAreaFxRes);
            newSkill.beHitFxRes = EffectView.GetInstance().GetReplaceEffectViewID(newSkill.beHitFxRes);
        }


		RolePlayer.AddSkill(nType, newSkill);
		// Preloading skips only the highest phone tier (3).
		if (SettingsData.GetInstance ().PhoneConfig != 3) 
		{
			LoadRoleRes ( SteinResType.EFFECT, newSkill.attackFx, newSkill.effectResName, newSkill.bulletFxRes, newSkill.skillAreaFxRes, newSkill.beHitFxRes);
		}
	}
	/// <summary>
	/// Preloads only the equipment skill's five effects; the skill itself is not added to any list.
	/// </summary>
	public void AddEquipSkillEffect(XBSkillInfo newEquipSkill)
	{
		if (SettingsData.GetInstance ().PhoneConfig != 3) 
		{
			LoadRoleRes ( SteinResType.EFFECT, newEquipSkill.attackFx, newEquipSkill.effectResName, newEquipSkill.bulletFxRes, newEquipSkill.skillAreaFxRes, newEquipSkill.beHitFxRes);
		}
	}
	/// <summary>
	/// Removes the pools and preload entries of the same five effect fields that
	/// AddEquipSkillEffect loaded.
	/// </summary>
	public void RemoveEquipSkillEffect(XBSkillInfo removeEquipSkill)
	{
		if (removeEquipSkill != null) 
		{
			RemoveRoleRes ( SteinResType.EFFECT, removeEquipSkill.attackFx);
			RemoveRoleRes ( SteinResType.EFFECT, removeEquipSkill.effectResName);
			RemoveRoleRes ( SteinResType.EFFECT, removeEquipSkill.bulletFxRes);
			RemoveRoleRes ( SteinResType.EFFECT, removeEquipSkill.skillAreaFxRes);
			RemoveRoleRes ( SteinResType.EFFECT, removeEquipSkill.beHitFxRes);
		}
	}

	public void SetupDefaultSkill (List<int> defaultSkillGroup)
	{
		RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).SetupDefaultSkill(defaultSkillGroup);
	}
    
    public void SetupJumpSkill (List<int> jumpSkillGroup)
    {
        RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).SetupJumpSkill(jumpSkillGroup);
    }

	public void AutoSelectEnemyTarget ()
	{
		XBCharacterManager.GetInstance();
	}
    /// <summary>
    /// Records the last requested cast: the slot index, 0 for the default skill, or minus the skill
    /// id for magic sprite skills (id 305 gives -305). It starts at -1.
    /// </summary>
    public int breakSkillIndex = -1;
	public void CastDefaultSkill ()
	{
		breakSkillIndex = 0;

		((XBRoleCombatController)mCombatController).UseDefaultSkill ();
	}

    public void CastJumpSkill()
    {
        // Jumping is refused in combat with alert text 474.
        if(InCombat)
        {
            AlertHelper.Text(ManualLangCommon.GetString(474), 3);
            return;
        }
        ((XBRoleCombatController)mCombatController).UseJumpSkill();
    }

    public void GuideCastJumpSkill()
    {
        // Slot 40 is the jump slot, so the combat and auto-fight rules in CastSkillByIndex apply.
        CastSkillByIndex(40);
    }

    public void CastMagicSpriteSkill(XBSkillInfo info, bool bBreak = true)
    {
        // Casts only when the cooldown progress is 0 or less.
        if(info.CDProgress <= 0)
        {
            if(bBreak)
            {
                breakSkillIndex = -1*info.id;
            }
            ((XBRoleCombatController)mCombatController).UseMagicSpriteSkill(info);
        }
    }

    private int skillIndex = -10000;
    /// <summary>
    /// Refused during scripted jumps. Slot 40 is also refused in combat and turns off auto fight
    /// before casting; other slots are cast directly.
    /// </summary>
    public void CastSkillByIndex(int index)
    {
        if (QuestJump)
        {
            return;
        }
        if (index == 40)
        {
            //是否处于战斗状态
            if(InCombat)
            {
                AlertHelper.Text(ManualLangCommon.GetString(474), 3);
                return;
            }
            if(AutoFightManager.GetInst().IsAutoFight)
            {
				AutoFightManager.GetInst ().SetAutoFightState (false);
            }
        }

		breakSkillIndex = index;
		((XBRoleCombatController)mCombatController).UseSkillByIndex (index, true);
    }
    
    private void ResetRoleExplicit()
    {
        // Sends outward update request 224 with an empty request body.
        var message = GameServerHelper.GetInstance().GetMessage(224);
        ProtoMap.C0224_UpdateSpriteOutwardReqMessage arg = new ProtoMap.C0224_UpdateSpriteOutwardReqMessage();
        message.SetData(arg);
        GameServerHelper.GetInstance().SendMessage(message);
    }

	/// <summary>
	/// Preloaded prefabs keyed by "type/name", such as "EFFECT/19862"; mTmpResList holds prefabs
	/// registered through SetTmpRes. Lookups search the preload list first.
	/// </summary>
	Dictionary<string,UnityEngine.Object> mResList = new Dictionary<string, UnityEngine.Object> ();
	Dictionary<string,UnityEngine.Object> mTmpResList = new Dictionary<string, UnityEngine.Object> ();
	public void SetTmpRes(string name,UnityEngine.Object prefab)
	{
		// A name already in the preload list is ignored. A different prefab under a name already
		// registered is logged and then replaces the old one.
		if(mResList.ContainsKey(name))
		{
			return;
		}
		else if (mTmpResList.ContainsKey(name))
		{
			if(mTmpResList[name] != prefab)
			{
				UnityEngine.Debug.LogError("TmpRest has the same prefab "+name);
				mTmpResList[name] = prefab;
			}
		}
		else
		{
			mTmpResList[name] = prefab;
		}
	}

	public UnityEngine.Object GetPreloadObject(string name)
	{
		if(mResList.ContainsKey(name))
		{
			return mResList[name];
		}
		if(mTmpResList.ContainsKey(name))
		{
			return mTmpResList[name];
		}
		return null;
	}

	/// <summary>
	/// Checks both lists by value, so a prefab counts as preloaded under any key.
	/// </summary>
	public bool IsInPreLoadObject(UnityEngine.Object prefab)
    {
        return mResList.ContainsValue(prefab) || mTmpResList.ContainsValue(prefab);
    }

	/// <summary>
	/// Does nothing unless effect caching is on. The ids "0" and "-1" are treated as no resource.
	/// Loading is asynchronous; the prefab is stored under "type/name" only when it loads without
	/// error, and a failure is just logged.
	/// </summary>
	public void LoadRoleRes(SteinResType type, string name)
	{
        if (!SettingsData.GetInstance().CachEffect)
        {
            return;
        }

		string bundleName = type.ToString () + "/" + name;
		if (name.Equals ("0") || name.Equals ("-1"))
		{
			return;
		}

		if(mResList.ContainsKey(bundleName))
		{
			return;
		}

		var result = BundleResources.GetResources().LoadAssetAsync<UnityEngine.GameObject>(bundleName);
		result.OnCallback((r) => {
			if (!string.IsNullOrEmpty(r.Error))
			{
				UnityEngine.Debug.LogWarningFormat("预加载资源失败 [{0}] 失败.Error：{1}", type.ToString () + "/" + name, result.Error);
				return;
			}
			
			mResList[bundleName] = r.Result;
		});
		
	}

	/// <summary>
	/// Drops "0" and "-1" ids, names already preloaded and duplicates, then loads each remaining
	/// bundle asynchronously. Each loaded prefab is stored under a key built from the prefab's own
	/// name through GetNumberOrShortName, not from the requested name.
	/// </summary>
	public void LoadRoleRes(SteinResType type, params string[] names)
	{
        if (!SettingsData.GetInstance().CachEffect)
        {
            return;
        }

		string typeName = type.ToString ();
		List<string> resNamesInLowSocres = new List<string> ();
		for(int i=0;i < names.Length; i++)
		{
			if (names [i].Equals ("0") || names [i].Equals ("-1"))
			{
				continue;
			}
			string bundleName = typeName + "/" + names [i];
			if(mResList.ContainsKey(bundleName) || resNamesInLowSocres.Contains(bundleName))
			{
				continue;
			}
			resNamesInLowSocres.Add (bundleName);
		}
		if (resNamesInLowSocres.Count <= 0)
		{
			return;
		}


		foreach(string tmpName in resNamesInLowSocres)
		{
			var result = BundleResources.GetResources().LoadAssetAsync<UnityEngine.GameObject>(tmpName);
			result.OnCallback((r) => {
				if (!string.IsNullOrEmpty(r.Error))
				{
					UnityEngine.Debug.LogWarningFormat("预加载资源失败 [{0}] 失败.Error：{1}", type.ToString () + "/" + names.ToString(), result.Error);
					return;
				}
				
				UnityEngine.GameObject prefab = r.Result;
				string path = typeName + "/" +GetNumberOrShortName(prefab.name);
				mResList[path] = prefab;
			});
		}
	}

	/// <summary>
	/// Normalizes slashes, lowercases, strips trailing underscore groups when a file extension
	/// follows them, then keeps the part after the last slash. For example,
	/// "Effects\19862_fx.prefab" becomes "effects/19862_fx.prefab", then "effects/19862", then
	/// "19862".
	/// </summary>
	protected string GetNumberOrShortName(string path)
	{
		string tmpFilePath = path.Replace("\\", "/").ToLower();
		tmpFilePath = Regex.Replace(tmpFilePath, @"(_[\w\s-_]*)*\.[a-zA-z0-9_-]+$", string.Empty);
		tmpFilePath = tmpFilePath.Substring(tmpFilePath.LastIndexOf("/") + 1, tmpFilePath.Length - (tmpFilePath.LastIndexOf("/") + 1));
		return tmpFilePath;
	}

	/// <summary>
	/// "0" and "-1" are ignored. Otherwise the object pools built from the prefab are destroyed and
	/// its key is removed, so a later LoadRoleRes loads it again.
	/// </summary>
	public void RemoveRoleRes(SteinResType type, string name)
	{
		string bundleName = type.ToString () + "/" + name;
		if (name.Equals ("0") || name.Equals ("-1"))
		{
			return;
		}

		if(mResList.ContainsKey(bundleName))
		{
			ObjectPoolManager.DestroyPoolsByPrefab(mResList[bundleName] as GameObject);
			mResList.Remove (bundleName);
		}
	}

	/// <summary>
	/// Destroys the pools of every preloaded prefab but leaves the dictionary entries in place.
	/// </summary>
	public void ReleaseRoleRes()
	{
        if (mResList != null)
        {
            foreach (UnityEngine.Object f in mResList.Values)
            {
                ObjectPoolManager.DestroyPoolsByPrefab(f as GameObject);
            }
        }
	}

	/// <summary>
	/// Releases the effect element prefab cache and the pools of every temporary prefab, then
	/// empties the temporary list.
	/// </summary>
	public void ReleaseTmpRoleRes()
	{
		EffectViewElement.ReleasePrefabDic ();
		
		foreach (UnityEngine.Object f in mTmpResList.Values)
		{
			ObjectPoolManager.DestroyPoolsByPrefab(f as GameObject);
		}
		mTmpResList.Clear();
	}

	string clickEff = "19862";//点地的特效
	Vector3 effPos;
	//点击地面的特效
	GameObject clickEffGo;
	float effTime;
	UnityEngine.GameObject clickEffRes;
	/// <summary>
	/// Limited to one call per 0.5 seconds of real time. The first call loads the effect
	/// asynchronously and places the new instance at the latest clicked point once loading
	/// finishes. Later calls move the instance and toggle it off and on to restart it, or create
	/// the instance when only the prefab is held.
	/// </summary>
	public void AddClickEff(Vector3 point)
	{

		if (UnityEngine.Time.realtimeSinceStartup - effTime < 0.5)
		{
			return;
		}
		effTime = UnityEngine.Time.realtimeSinceStartup;
		effPos = point;
		if (clickEffRes == null)
		{
			var result = BundleResources.GetResources().LoadAssetAsync<UnityEngine.GameObject>((SteinResType.EFFECT).ToString () + "/" + clickEff);
			result.OnCallback((r) => {
				if (!string.IsNullOrEmpty(r.Error))
				{
					UnityEngine.Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", clickEff, result.Error);
					return;
				}
				clickEffRes = r.Result;
				clickEffGo = GameObject.Instantiate (clickEffRes);
				clickEffGo.transform.position = effPos;
			});
		}
		else if (clickEffGo != null)
		{
			clickEffGo.transform.position = point;
			clickEffGo.SetActive (false);
			clickEffGo.SetActive (true);
		}
		else
		{
			clickEffGo = GameObject.Instantiate (clickEffRes);
			clickEffGo.transform.position = effPos;
		}
	}

	public void StopClickEff()
	{
		// Only hides the instance; the next AddClickEff shows it again.
		if (clickEffGo != null)
			clickEffGo.SetActive (false);
	}

	/// <summary>
	/// Drops the loaded prefab reference; the instance in clickEffGo is left as it is.
	/// </summary>
	public void ReleaseClickEff()
	{
		if (clickEffRes != null)
		{
			clickEffRes = null;
		}
	}

	//宝箱特效 
    public GameObject mTrasureFx;
    /// <summary>
    /// Second treasure effect, placed under the scene's effect node instead of the character.
    /// </summary>
    public GameObject mTrasureFx1;
    public bool mIsTreasureAuto = true;
    /// <summary>
    /// Loads two effects asynchronously. One is parented 1 unit above the character view and the
    /// other 1 unit up under the scene effect node, and both start inactive. Each call creates new
    /// instances and overwrites the fields.
    /// </summary>
    public void LoadTreasureFX()
    {
        var result = BundleResources.GetResources().LoadAssetAsync<UnityEngine.GameObject>((SteinResType.EFFECT).ToString() + "/" + 23230);
        result.OnCallback((r) =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                UnityEngine.Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", 23230, result.Error);
                return;
            }
            mTrasureFx = GameObject.Instantiate(r.Result);
            mTrasureFx.transform.parent = CharacterView.transform;
            mTrasureFx.transform.localPosition = Vector3.up * 1f;
            mTrasureFx.transform.localScale = Vector3.one;
            mTrasureFx.transform.localRotation = Quaternion.identity;
            mTrasureFx.SetActive(false);
        });
        var result1 = BundleResources.GetResources().LoadAssetAsync<UnityEngine.GameObject>((SteinResType.EFFECT).ToString() + "/" + 19862);
        result1.OnCallback((r1) =>
        {
            if (!string.IsNullOrEmpty(r1.Error))
            {
                UnityEngine.Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", 23230, result.Error);
                return;
            }
            mTrasureFx1 = GameObject.Instantiate(r1.Result);
            mTrasureFx1.transform.parent = SceneViewObject.GetInstance().effectNode;
            mTrasureFx1.transform.localPosition = Vector3.up * 1f;
            mTrasureFx1.transform.localScale = Vector3.one;
            mTrasureFx1.transform.localRotation = Quaternion.identity;
            mTrasureFx1.SetActive(false);
        });
    }
	public void ReleaseTreasureFx()
	{
		if (mTrasureFx != null) 
		{
		    // Each object is detached from its parent before it is destroyed.
		    mTrasureFx.transform.parent = null;
		    UnityEngine.GameObject.Destroy(mTrasureFx);
		}
        if(mTrasureFx1 != null)
        {
            mTrasureFx1.transform.parent = null;
            UnityEngine.GameObject.Destroy(mTrasureFx1);
        }
	}




    /******************************************切换场景状态***********************************************/

    private bool mSceneSwitching = false;
    /// <summary>
    /// True between OnSwitchSceneBegin and OnSwitchSceneEnd; CanMove returns false during that
    /// time.
    /// </summary>
    public bool IsSceneSwitch
    {
        get { return mSceneSwitching; }
    }

    public void OnSwitchSceneBegin()
    {
        mSceneSwitching = true;
    }

    public void OnSwitchSceneEnd()
    {
        mSceneSwitching = false;
        // After a switch, a role with any bit of state mask 266240 stops moving, is dismounted,
        // ends collecting and plays the give-experience animation. For the role character type,
        // all automation is stopped as well.
        if(HaveState(266240))
        {
            StopMove();
            if (isRiding)
            {
                SendMountRideReq(false);
            }
            AnimCollect(false);
            AnimGiveExp(true,HaveState(4096));
            if(XBCharacterType == XBActorType.Role)
            {
                AutoFightManager.GetInst().SetAutoFightState(false);
                AutoFollowManager.GetInst().StopAutoFollowState();
                AutoFollowNpcManager.GetInst().StopFollow();
            }
        }
    }

    /******************************************角色自动给经验的状态***********************************************/
    public override void AnimGiveExp(bool playOrStop,bool bGiveExp1)
    {
        // Starting the animation in its non-bGiveExp1 form also sends activity command 80.
        base.AnimGiveExp(playOrStop,bGiveExp1);
        if (playOrStop && !bGiveExp1)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineActivity.MODULE_ID, 80);
        }
    }
    
    private bool isGiveExp;
    /// <summary>
    /// Set only through OnGiveExp.
    /// </summary>
    public bool IsGiveExp
    {
        get { return isGiveExp; }
    }

    public event SteinBoolDele OnActorGiveExpEct;

    /// <summary>
    /// Stores the state, restores the scene's background music when giving ends, then raises
    /// OnActorGiveExpEct with the new value.
    /// </summary>
    public void OnGiveExp(bool bValue)
    {
        isGiveExp = bValue;

        if(isGiveExp)
        {
        }
        else
        {
			SimpleBgmManager.GetInstance().CrossFade(SteinSceneManager.GetInstance().CurSceneData.sceneBgm);
		}

        if (OnActorGiveExpEct != null)
        {
            OnActorGiveExpEct(bValue);
        }
    }
    //白糖银抛出的事件
    public event SteinBoolDele OnActorBaiTangEct;

    /// <summary>
    /// Stores the state and raises OnActorBaiTangEct with it.
    /// </summary>
    public void OnBaiTang(bool bValue)
    {
        iBaiTang = bValue;

        if (OnActorBaiTangEct != null)
        {
            OnActorBaiTangEct(bValue);
        }
    }

    private bool iBaiTang;





    public override bool CanMove()
    {
        // Movement is blocked during scene switches, while a passenger, and whenever the combat
        // controller forbids it, on top of the base rules.
        return base.CanMove() && !mSceneSwitching && !IsPassenger && combatController.CanMove;
    }

    /// <summary>
    /// Set by every SendMountRideReq that gets past its guard.
    /// </summary>
    public bool requestMount = false;
    /// <summary>
    /// Non-zero blocks auto-mounting and resets the idle animation; the value 2 makes
    /// HandleMainBipReady cast a shape-shifting skill.
    /// </summary>
    public int ChangeFlag = 0;
    private float mEnterFightTime;
    /// <summary>
    /// Set on EnterAggressive and cleared on EnterPassitive and on every direction move.
    /// </summary>
    public bool mNeedAutoFight;
    public bool mIsLifeSkillAutoGather;

    /// <summary>
    /// Unregisters from the updater before releasing resources, so FrameUpdate stops running first.
    /// </summary>
    public override void Release()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
        ReleaseRoleRes();
        ReleaseTreasureFx();
        ReleaseClickEff();
        base.Release();
    }

    public override void Die()
    {
        base.Die();
        // Clears manual and approach targets, removes buffs of type 1, stops approaching and any
        // path move, and sets HP to 0 before any UI is opened.
        mTargetSelecter.ManualSelect(null);
        GetInstance().RoleCombatController.approacher.SetTarget(null);
        RemoveBuffByType(1);
        RoleCombatController.approacher.Stop();
        StopPathMove();
        ActorModel.SetHp(0);

        if (SteinGameCore.GetInstance().CurState.stateId == SteinGameCore.CORE_STATE.IN_COMBAT)
        {
            SteinSceneCamManager.GetInstance().SetCameraGray(true);
        }
        if (ReLiveData.GetInstance().canRelive)
        {
            // An open revive UI is closed first and then opened again, so it shows for this death.
            if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineResurrection.MODULE_ID, 0))
            {
                SteinModuleManager.GetInstance().CloseUI( XBModuleDefine.DefineResurrection.MODULE_ID,0);
            }
			SteinModuleManager.GetInstance().OpenUI( XBModuleDefine.DefineResurrection.MODULE_ID,0);
        }
        else if (SteinSceneManager.GetInstance().sceneType == SceneType.Week)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSNTACE_WEEK_DEAD, ManualLangCommon.GetString(450031));
        }

        //关闭自动寻径
        SteinModuleManager.GetInstance().CloseUI( XBModuleDefine.DefineQuest.MODULE_ID,XBModuleDefine.DefineQuest.QUEST_Gather_Progress);


        // Auto fight stays on only when automatic resurrection is enabled.
        if (!GetInstance().RolePlayer.settingsData.AutoResurgence)
        {
            AutoFightManager.GetInst().SetAutoFightState(false);
        }
    }

    public override void Revive()
    {
        base.Revive();
        RolePlayer.ResestSkillCD();
        SteinSceneCamManager.GetInstance().SetCameraGray(false);
        if (AutoFightManager.GetInst().IsAutoFight)
        {
            // In these scene types, auto fight simply resumes where the role revived.
            if (SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic
                || SteinSceneManager.GetInstance().sceneType == SceneType.BattleLogic
                || SteinSceneManager.GetInstance().sceneType == SceneType.UnionCityMap
                || SteinSceneManager.GetInstance().sceneType == SceneType.ArenaServer3V3
                || SteinSceneManager.GetInstance().sceneType == SceneType.WaterMap
                || SteinSceneManager.GetInstance().sceneType == SceneType.ArenaServer1V1)
            {
                AutoFightManager.GetInst().SetAutoFightState(true);
            }
            else
            {
                //跟踪寻径的目标，在主逻辑中进行重置
                Vector3 temp = GetInstance().GetTransform.position - AutoFightManager.GetInst().AutoFightPoint;
                temp.y = 0;
                // Elsewhere, a horizontal distance of more than 20 units from the auto-fight point
                // (squared over 400) sends the role back along an AutoFight route on the current
                // map ("-1"); for example, an offset of 15 and 15 gives 450.
                if (temp.sqrMagnitude > 400)
                {
                    GetInstance().AutoGotoPos(new NavSession(AutoFightManager.GetInst().AutoFightPoint,NavSession.NavFlag.AutoFight, "-1"));
                }
            }
        }
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSNTACE_WEEK_DEAD);
    }

    public void SendMountRideReq(bool state)
    {
        // Nothing is sent without a mount unless the role is a passenger; the same message carries
        // both ride on and ride off through request.on.
        if (!hasMount && !IsPassenger)
        {
            return;
        }
        requestMount = true;
        var request = new ProtoMount.C0755_MountReqMessage();
        request.on = state;
        var req = GameServerHelper.GetInstance().GetMessage(755);
        req.SetData (request);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public override void BeHit(XBActorCharacter caster, XBSkillResultItem hit, XBSkillInfo skillData)
    {
        base.BeHit(caster, hit, skillData);
    }

    public override void EnterAggressive()
    {
        base.EnterAggressive();
        mNeedAutoFight = true;
        mEnterFightTime = Time.realtimeSinceStartup;

        // The blood warning shows below 10 percent HP when entering combat; for example, 90 of
        // 1000 gives 0.09.
        if((float)ActorModel.CurHp/(float)ActorModel.MaxHp < 0.1f)
        {
            SteinSceneCamManager.GetInstance().ShowBloodWarning(true);
        }
    }

    public override void EnterPassitive()
    {
        base.EnterPassitive();
        // Leaving combat always hides the blood warning.
        mNeedAutoFight = false;
        SteinSceneCamManager.GetInstance().ShowBloodWarning(false);
    }

    /*****characterPositionSimulate*****/
    public override void SetPos(float x, float z)
    {
        // Every position set also rechecks the water state at the new spot.
        base.SetPos(x, z);
        ReCheckWater();
    }

	public void UpdateRolePosByMsg(ProtoRole.C0609_RoleChangePointNotifyMessage resp)
	{
		// During a cinematic, the server's position change goes to the external move manager;
		// otherwise the role is placed and turned directly, which also interrupts quest progress
		// when the move delegate is set.
		if (CinemaManager.instance.IsPlaying())
		{
			mExternalMoveManager.ProcessRolePos(resp);
		}
		else
		{
			if (rolePlayerMoveByDir != null)
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatBreakProgress);
			}
			SetPos(resp.x, resp.z);
			SetDir(resp.dir);
		}

		if (SteinSceneManager.GetInstance().sceneType == SceneType.Week)
		{
			// In Week scenes, the camera yaw is taken from its look target's rotation before the
			// continue-fight command is sent.
			if (SteinSceneCamManager.GetInstance().RoleCamera != null && SteinSceneCamManager.GetInstance().RoleCamera.lookTarget != null)
			{
				SteinSceneCamManager.GetInstance().RoleCamera.x = SteinSceneCamManager.GetInstance().RoleCamera.lookTarget.rotation.eulerAngles.y;
			}
			
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_WEEK_CONTINUE_FIGHT);
		}

		
		// When the message asks for it, the main camera is reset on the character, and a non-zero
		// lens angle replaces the camera's y value.
		if (resp.cameralens) 
		{
			SteinSceneCamManager.GetInstance().InitMainCamera(GetInstance().CharacterView.transform);
            if(resp.lensAngle != 0)
            {
                SteinSceneCamManager.GetInstance()._roleCamera.y = resp.lensAngle;
            }
		}
	}
}
