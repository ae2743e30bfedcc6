using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoTeam;
using ProtoCommon;
using System;
#if UNITY_IOS
using VerifiedIAPReceipt = System.Collections.Generic.IDictionary<string, object>;
#endif

public class AutoFightManager
{
    bool canAutoFight = true;

    static AutoFightManager autoFightManager = null;
    public static AutoFightManager GetInst()
    {
        if (autoFightManager == null)
        {
            autoFightManager = new AutoFightManager();
        }
        return autoFightManager;
    }

    public bool CanAutoFight
    {
        set
        {
            canAutoFight = value;
        }
    }

    #region private var
    bool isAutoFight;
    public bool IsAutoFight
    {
        get
        {
            return isAutoFight;
        }
        set
        {
            if (!canAutoFight && value)
                return;
            if (value)
            {
                isAutoFight = value;
                controller = RoleCharacter.GetInstance().combatController as XBRoleCombatController;
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 2, true);
            }
            else
            {
                if (isAutoFight != value)
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 2, false);
                isAutoFight = value;
            }
        }
    }

    XBRoleCombatController controller;
    SettingsData setting;
    SettingsData Setting
    {
        get
        {
            if (setting != null)
                return setting;
            setting = RoleCharacter.GetInstance().RolePlayer.settingsData;
            return setting;
        }
    }
    XBSkillList skillList;

    public Vector3 AutoFightPoint;
    public bool InBattleField;

    float timeIntertal;
    #endregion

    float maxPauseTime = 4f;
    float resumeTime = 1.5f;
    bool IsGotoAutoFightPoint;
    bool IsMoveForUseAssusinSkill;
    float MoveForAssusinTime = 0;
    protected void Auto()
    {
    }

    public void Update(float deltaTime)
    {
        if (timeIntertal <= 0)
            timeIntertal = 0.1f;
        else
        {
            timeIntertal -= deltaTime;
            return;
        }


        
        UseRedDrug();
		if (!IsAutoFight)
            return;
        
        if(isPause)
        {
            if (Time.realtimeSinceStartup - curPauseTime > resumeTime)
                isPause = false;
            return;
        }

        if (UpdateGatherSoul())
            return;
        if (Setting.AutoSoulChange && RoleCharacter.GetInstance().InCombat && !RoleCharacter.GetInstance().InSwim && !RoleCharacter.GetInstance().QuestJump && !XBRolePlayerSkillManager.GetInstance().IsJump)
        {
            if ((int)Time.realtimeSinceStartup % 2 != 0 && SoulManager.GetInstance().CanTransform())
            {
                SoulManager.GetInstance().DoChangeSoul();
                return;
            }
           
        }
        UseInstantResumingDrug();
        if (GoBackToFightPoint() && IsGotoAutoFightPoint)
            return;
        if (UpdateMoveForAssusin())
            return;
        UseSkill();
    }

    void UseRedDrug()
    {
        if (RoleCharacter.GetInstance().IsDead)
            return;
        ClientSceneData sceneData = SteinSceneManager.GetInstance().CurSceneData;
        if (sceneData == null || !sceneData.canMedicine) return;
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        if ((float)player.CurHp / (float)player.MaxHp < Mathf.Min(0.9f, Setting.AutoRedDrugLifeValueRatio))
        {
            List<ItemCell> list = player.itemManager.GetBloodOrBlueConsume(GoodsDataType.Consumable, 1);
            for (int i = 0; i < list.Count; i++)
            {
                ComsumableGoodsData c = list[i].data as ComsumableGoodsData;
                if (c.leftTime == 0)
                {
                    RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(1, list[i].instanceId);
                    c.leftTime = 2.0f;
                    break;
                }
            }
        }
    }
    void UseInstantResumingDrug()
    {
        if (RoleCharacter.GetInstance().IsDead)
            return;
        ClientSceneData sceneData = SteinSceneManager.GetInstance().CurSceneData;
        if (!Setting.AutoUseInstantResumingDrug || !sceneData.canMedicine) return;
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        if ((float)player.CurHp / (float)player.MaxHp < Mathf.Min(0.9f, Setting.AutoInstantResumingDrugLifeValueRatio))
        {
            List<ItemCell> list = RoleCharacter.GetInstance().RolePlayer.itemManager.GetBloodOrBlueConsume(GoodsDataType.Consumable, 5);
            list.Sort((x, y) =>
            {
                return (x.data as ComsumableGoodsData).qualityType.CompareTo((y.data as ComsumableGoodsData).qualityType);
            });
            for (int i = 0; i < list.Count; i++)
            {
                ComsumableGoodsData c = list[i].data as ComsumableGoodsData;
                if (c.leftTime == 0)
                {
                    RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(1, list[i].instanceId);
                    c.leftTime = 2.0f;
                    break;
                }
            }
        }
    }


    bool GotoMonster()
    {
        return false;
    }

    bool GoBackToFightPoint()
    {
        if (string.IsNullOrEmpty(RoleCharacter.GetInstance().TaskKillMonstId))
            return false;
        if (SteinSceneManager.GetInstance().sceneType == SceneType.BattleLogic || SteinSceneManager.GetInstance().sceneType == SceneType.Week || SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic)
            return false;
        Vector3 dis = RoleCharacter.GetInstance().GetTransform.position - AutoFightPoint;
        dis.y = 0;
        if (dis.magnitude >= 20)
        {
            if (!IsGotoAutoFightPoint)
            {
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(AutoFightPoint, NavSession.NavFlag.AutoFight, "-1", RoleCharacter.GetInstance().TaskKillMonstId, 0, 0), 0);
                IsGotoAutoFightPoint = true;
            }
            return true;
        }
        else
        {
            IsGotoAutoFightPoint = false;
            return false;
        }
    }

    public void MoveForAssusin()
    {
        if (RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.GetTransform != null)
        {
            IsMoveForUseAssusinSkill = true;
            MoveForAssusinTime = Time.realtimeSinceStartup;
            RoleCharacter.GetInstance().MoveToPos(RoleCharacter.GetInstance().Target.GetTransform.position);
        }
    }

    bool UpdateMoveForAssusin()
    {
        if (IsMoveForUseAssusinSkill)
        {
            if (Time.realtimeSinceStartup - MoveForAssusinTime > 0.5f)
            {
                IsMoveForUseAssusinSkill = false;
                RoleCharacter.GetInstance().StopMove();
                return false;
            }
            if (RoleCharacter.GetInstance().IsMoving)
            {
                return true;
            }
        }
        return false;
    }

    bool IsSelectTarget()
    {
        return true;
    }

    XBSkillInfo info;
    Vector3 dis;
    float timeActionStart;
    int index;
    bool isPause;
    float startPauseTime;
    float curPauseTime;
    string targetRoleId;
    void UseSkill()
    {
        if (controller.CastingSkill != null)
        {
            if (!((controller.CastingSkill.skillInfo.actionType == SKILL_ACTION_TYPE.MAINTAIN && (int)controller.CastingSkill.SkillState >= (int)XBCastingSkillBase.XBSkillState.MotionFinished) ||
                (controller.CastingSkill.skillInfo.actionType != SKILL_ACTION_TYPE.MAINTAIN && (int)controller.CastingSkill.SkillState >= (int)XBCastingSkillBase.XBSkillState.Done)))
            {
                if (!controller.CastingSkill.IsDone)
                {
                    if ((int)controller.CastingSkill.SkillState == (int)XBCastingSkillBase.XBSkillState.PostAttack)
                        timeActionStart += Time.deltaTime;
                    if (timeActionStart <= 0.125f)
                        return;
                    else
                        timeActionStart = 0;
                }
            }
        }
        timeActionStart = 0;

        if (RoleCharacter.GetInstance().HaveFlag(XBActorCommon.FLAG_ACTOR_CARRY_YAN))
            return;
        if (XBRolePlayerSkillManager.GetInstance().IsJump)
            return;
 
        if (setting.AutoImmortalSkill)
        {
            if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Count > 0 && SteinSceneManager.GetInstance().CurSceneData.canAnqi)
            {

                List<IIconContent> list = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetIconList();
                for (int i = 0; i < list.Count; i++)
                {
                    if ((list[i] as XBSkillInfo).CDProgress <= 0)
                    {
                        if (RoleCharacter.GetInstance().RolePlayer.HaveState(XBActorCommon.XB_ACTOR_STATE_SOUL) && (list[i] as XBSkillInfo).attackType != SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK)
                            continue;
                        RoleCharacter.GetInstance().CastMagicSpriteSkill(list[i] as XBSkillInfo, false);
                        return;
                    }
                }
            }
        }
        

        switch (RoleCharacter.GetInstance().breakSkillIndex)
        {
            case -1:
                index = GetSkillIndex();
                break;
            case 0:
                index = -1;
                break;
            default:
                if (RoleCharacter.GetInstance().breakSkillIndex < 0)
                {
                    XBSkillInfo skill = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetSkill(-RoleCharacter.GetInstance().breakSkillIndex);
                    if (skill != null)
                    {
                        RoleCharacter.GetInstance().CastMagicSpriteSkill(skill, false);
                        return;
                    }
                    else
                        index = -1;
                }
                else
                {
                    XBSkillInfo combatSkill = controller.combatSkillList.GetSkillByIndex(RoleCharacter.GetInstance().breakSkillIndex);
                    if (combatSkill != null && RoleCharacter.GetInstance().RolePlayer.HaveState(XBActorCommon.XB_ACTOR_STATE_SOUL) && combatSkill.attackType != SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK)
                    {
                        index = GetSkillIndex();
                    }
                    else if (combatSkill != null && combatSkill.CDProgress <= 0)
                    {
                        index = RoleCharacter.GetInstance().breakSkillIndex;
                    }
                    else
                        index = GetSkillIndex();
                }
               
                break;
        }


        if (index > -1)
            controller.AutoUseSkill(index);
        else
            controller.UseSkillByIndex(0, false);
    }

    int GetSkillIndex()
    {
        index = -1;
        for (int i = 1; i < 9; i++)
        {
            if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
            {
                if (RoleCharacter.GetInstance().RolePlayer.Level < 6 && i == 3)
                    continue;
                if (RoleCharacter.GetInstance().RolePlayer.Level < 4 && i == 2)
                    continue;
                if (RoleCharacter.GetInstance().RolePlayer.Level < 15 && i == 4)
                    continue;
                if (RoleCharacter.GetInstance().RolePlayer.Level < 18 && i == 5)
                    continue;
                if (RoleCharacter.GetInstance().RolePlayer.Level < 20 && i == 6)
                    continue;
                if (RoleCharacter.GetInstance().RolePlayer.Level < 25 && i == 7)
                    continue;
                if (RoleCharacter.GetInstance().RolePlayer.Level < 30 && i == 8)
                    continue;
            }
            info = controller.combatSkillList.GetSkillByIndex(i);
            if (info == null || info.unlearned || info.CDProgress > 0)
                continue;
            if (!info.canAutoFight)
                continue;
            if (RoleCharacter.GetInstance().RolePlayer.HaveState(XBActorCommon.XB_ACTOR_STATE_SOUL) && info.attackType != SKILL_ATTACK_TYPE.SKILL_TYPE_PHYATTACK)
                continue;
            if ((info.actionType == SKILL_ACTION_TYPE.ASSAULT || info.actionType == SKILL_ACTION_TYPE.BACK_STAB) && info.targetType == TARGET_TYPE.TARGET_TYPE_ENEMY)
            {
                if (RoleCharacter.GetInstance().Target == null || RoleCharacter.GetInstance().Target.CharacterModel == null || RoleCharacter.GetInstance().Target.GetTransform == null
                    || RoleCharacter.GetInstance().RoleCombatController.ChechObstacle(info) != XBRoleCombatController.SKILL_CHECK_RESULT.OK)
                {
                    continue;
                }
            }
            if (RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.CharacterModel != null && RoleCharacter.GetInstance().Target.CharacterId != targetRoleId)
            {
                targetRoleId = RoleCharacter.GetInstance().Target.CharacterId;
                timeIntertal = 0.2f;
            }
            index = i;


            break;
        }
        return index;
    }

    public void SetPause()
    {
        if (!IsAutoFight)
            return;
        if (!isPause)
        {
            isPause = true;
            startPauseTime = Time.realtimeSinceStartup;
            controller.ClearCurSkill();
        }
        curPauseTime = Time.realtimeSinceStartup;
        if (curPauseTime - startPauseTime > maxPauseTime)
        {
            SetAutoFightState(false, false);
        }
    }


    public void SetAutoFightState(bool flag,bool isManual = false)
    {
        isPause = false;
        RoleCharacter.GetInstance().breakSkillIndex = -1;
        if (flag)
        {
            if (XBRolePlayerSkillManager.GetInstance().IsJump)
                return;
            if (RoleCharacter.GetInstance().QuestJump)
                return;
            if (AutoFollowManager.GetInst().IsAutoFollow)
                AutoFollowManager.GetInst().StopAutoFollowState();

            AutoFightPoint = RoleCharacter.GetInstance().GetTransform.position;
            if (RoleCharacter.GetInstance().Target != null && RoleCharacter.GetInstance().Target.CharacterModel != null)
                targetRoleId = RoleCharacter.GetInstance().Target.CharacterId;

            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, 36, true));
        }
        else
        {
            RoleCharacter.GetInstance().combatController.ClearCurSkill();
            RoleCharacter.GetInstance().RoleCombatController.approacher.SetTarget(null);
            RoleCharacter.GetInstance().RoleCombatController.approacher.Stop();
            if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE_MELEEFOUR))
                SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.MELEEFOUR_CANCEL_FIND_TARGET, false));
        }
        IsAutoFight = flag;
        if (isManual)
        {
            isLastAutoFight = flag;
            if(flag)
                RoleCharacter.GetInstance().RolePlayer.questManager.SetQuestRuning(null);
        }

        if (!flag)
            isLastAutoFight = flag;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 27, IsAutoFight);
    }

    bool isLastAutoFight;

    public bool IsFingerClickFight
    {
        get { return isLastAutoFight; }
    }

    public void ContinueAutoFight()
    {
        if (!isLastAutoFight)
            return;
        SetAutoFightState(true, false); 
    }

    int mGatherTick = 0;
    private bool UpdateGatherSoul()
    {
        mGatherTick = (mGatherTick + 1) % 5;
        if (mGatherTick != 1)
        {
            return false;
        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress))
        {
            return false;
        }
        //如果没有开启自动拾取魂魄且不是任务指引
        if (!RoleCharacter.GetInstance().RolePlayer.settingsData.AutoGatherSoul)
        {
            ProtoQuest.RoleQuestItem rq = RoleCharacter.GetInstance().RolePlayer.questManager.curExecuteQuest;
            if (rq == null ||
               rq.roleQuestConditionItemList.Count == 0 ||
               rq.roleQuestConditionItemList[0].condType != (int)ProtoQuest.QuestCondType.GATHER)
                return false;
        }
        if (RoleCharacter.GetInstance().Target == null)
            return false;
        if (RoleCharacter.GetInstance().Target is XBGatherCharacter)
        {
            XBGather gather = RoleCharacter.GetInstance().Target.ActorModel as XBGather;
            if (gather.spriteType == 7 && gather.Level >= RoleCharacter.GetInstance().RolePlayer.settingsData.AutoGatherSoulMinLevel)
            {
                NavSession s = new NavSession(RoleCharacter.GetInstance().Target.ViewTrans.position, NavSession.NavFlag.SoulGather, "-1", RoleCharacter.GetInstance().Target.CharacterId, 0, 0);
                s.param = (RoleCharacter.GetInstance().Target.ActorModel as XBGather).progressTime;
                s.param2 = true;
                s.param3 = RoleCharacter.GetInstance().Target.ActorModel.getSpriteTempleteId;
                {
                    if (gather.characterData != null)
                        RoleCharacter.GetInstance().AutoGotoPos(s, gather.characterData.radius);
                    else
                        RoleCharacter.GetInstance().AutoGotoPos(s, 0);
                    return true;
                }
            }
        }
        return false;
    }

}
