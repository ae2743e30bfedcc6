using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoTeam;
using ProtoCommon;
#if UNITY_IOS
using VerifiedIAPReceipt = System.Collections.Generic.IDictionary<string, object>;
#endif

public class AutoFollowManager
{
    #region private var
    bool isAutoFollow;
    public bool IsAutoFollow
    {
        get
        {
            return isAutoFollow;
        }
        set
        {
            if (value)
            {
                isAutoFollow = value;
                m_pRoleController = RoleCharacter.GetInstance().combatController as XBRoleCombatController;
            }
            else
            {
                isAutoFollow = value;
            }
        }
    }

    XBRoleCombatController m_pRoleController;
    SettingsData m_pSetting;
    SettingsData Setting
    {
        get
        {
            if (m_pSetting != null)
                return m_pSetting;
            m_pSetting = RoleCharacter.GetInstance().RolePlayer.settingsData;
            return m_pSetting;
        }
    }
    XBSkillList m_pSkillList;
    #endregion

    float m_nTimeIntertal;  //间隔时间
    XBPlayerCharacter m_pTeamLeader;    //队长
    XBActorCharacter m_pTeamLeaderTarget;    //队长的目标
    int m_nDelayTime = 0;
    protected void Auto()
    {
    }

    public void Update(float deltaTime)
    {
        if (m_nTimeIntertal <= 0)
            m_nTimeIntertal = 0.2f;
        else
        {
            m_nTimeIntertal -= deltaTime;
            return;
        }
        if (!IsAutoFollow)
            return;
        if (RoleCharacter.GetInstance().ActorModel.CurHp <= 0 || RoleCharacter.GetInstance().IsSceneSwitch)
        {
            m_nDelayTime = 0;
            m_nTimeIntertal = 0.2f;
            return;
        }
        UseInstantResumingDrug();

        if (RoleCharacter.GetInstance().MoveController == null
            || (RoleCharacter.GetInstance().MoveController as LormeZa.Move.SteinTPMoveController).IsPathMove )
            return;

        if (m_pTeamLeader == null || m_pTeamLeader.GetTransform == null)
        {
            //查找队长
            FindLeader();
            if (m_pTeamLeader == null || m_pTeamLeader.GetTransform == null)
            {
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress))
                {
                    C2619_TeamFollowWhereLeaderReqMessage tRp = new C2619_TeamFollowWhereLeaderReqMessage();
                    Notification tNotify = GameServerHelper.GetInstance().GetMessage(2619);
                    tNotify.SetData(tRp);
                    GameServerHelper.GetInstance().SendMessage(tNotify);
                    if (m_nDelayTime < 10)
                        m_nDelayTime++;
                    m_nTimeIntertal = m_nDelayTime;
                }
                return;
            }
        }
        m_nDelayTime = 0;
        //回程
        if (GoBackToFightPoint() && m_bIsAutoFollowGotoPoint)
            return;

        //选择目标
        SetTarget();
        if (m_pTeamLeader != null && m_pTeamLeader.Target != null)
        {
            if (RoleCharacter.GetInstance().Target == m_pTeamLeader.Target && !m_pTeamLeader.Target.HaveFlag(XBActorCommon.FLAG_ACTOR_IN_COMBAT))
            {
                UseSkill();
            }
        }
        
        
    }

    void UseInstantResumingDrug()
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        ClientSceneData sceneData = SteinSceneManager.GetInstance().CurSceneData;
        if (!Setting.AutoUseInstantResumingDrug || !sceneData.canMedicine) return;
        if ((float)player.CurHp / (float)player.MaxHp < Mathf.Min(0.9f, Setting.AutoInstantResumingDrugLifeValueRatio))
        {
            List<ItemCell> list = RoleCharacter.GetInstance().RolePlayer.itemManager.GetBloodOrBlueConsume(GoodsDataType.Consumable, 5);
            list.Sort((x, y) =>
            {
                return (x.data as ComsumableGoodsData).qualityType.CompareTo((y.data as ComsumableGoodsData).qualityType);
            });
            for (int i = 0; i < list.Count; i++)
            {
                if ((list[i].data as ComsumableGoodsData).leftTime == 0)
                {
                    RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(1, list[i].instanceId);
                    (list[i].data as ComsumableGoodsData).leftTime = 2.0f;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 检测是否需要返回找队长
    /// </summary>
    bool m_bIsAutoFollowGotoPoint = false;
    bool GoBackToFightPoint()
    {
        Vector3 dis = RoleCharacter.GetInstance().GetTransform.position - m_pTeamLeader.GetTransform.position;
        dis.y = 0;
        if (dis.magnitude >= 6f)
        {
            if (!m_bIsAutoFollowGotoPoint)
            {
                if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress))
                {
                    RoleCharacter.GetInstance().AutoGotoPos(new NavSession(m_pTeamLeader.GetTransform.position, NavSession.NavFlag.AutoFollow, "-1", m_pTeamLeader.ActorModel.RoleId, 0, 1), 0);
                    
                }
            }
            else
            {
                m_bIsAutoFollowGotoPoint = true;
            }
            return true;
        }
        else
        {
            m_bIsAutoFollowGotoPoint = false;
            return false;
        }
    }

    void UseSkill()
    {
        if (m_pRoleController.CastingSkill != null)
        {
            if ((int)m_pRoleController.CastingSkill.SkillState <= (int)XBCastingSkillBase.XBSkillState.Done)
            {
                if ((int)m_pRoleController.CastingSkill.SkillState == (int)XBCastingSkillBase.XBSkillState.PostAttack)
                    m_nTimeActionStart += Time.deltaTime;
                if (m_nTimeActionStart > 5f)
                    m_nTimeActionStart = 0;
                else
                    return;
            }
        }
        m_nTimeActionStart = 0;
        int index = -1;
        switch (RoleCharacter.GetInstance().breakSkillIndex)
        {
            case -1:
                index = GetSkillIndex();
                break;
            case 0:
                index = -1;
                break;
            default:
                index = RoleCharacter.GetInstance().breakSkillIndex;
                break;
        }


        if (index > -1)
            m_pRoleController.AutoUseSkill(index);
        else
            m_pRoleController.UseDefaultSkill();
    }

    float m_nTimeActionStart;
    int GetSkillIndex()
    {

        int index = -1;
        for (int i = 1; i < 9; i++)
        {
            XBSkillInfo info = m_pRoleController.combatSkillList.GetSkillByIndex(i);
            if (info == null || info.unlearned || info.CDProgress > 0)
                continue;
            switch (info.targetType)
            {
                case TARGET_TYPE.TARGET_TYPE_OWN:
                    if (RoleCharacter.GetInstance().Target == null || RoleCharacter.GetInstance().Target.GetTransform == null)
                        continue;
                    Vector3 dis = RoleCharacter.GetInstance().GetTransform.position - RoleCharacter.GetInstance().Target.GetTransform.position;
                    dis.y = 0;
                    if (dis.magnitude > info.MaxDist)
                    { 
                        continue;
                    }
                    break;
                default:
                    if (info.actionType == SKILL_ACTION_TYPE.SHIFT || info.actionType == SKILL_ACTION_TYPE.ASSAULT || info.actionType == SKILL_ACTION_TYPE.BACK_STAB)
                        continue;
                    break;

            }
            index = i;
            break;

        }
        return index;
    }

    public void SetAutoFollowState(bool flag)
    {
        bool oirFlag = IsAutoFollow;
        IsAutoFollow = flag;
        m_pTeamLeader = null;
        if (flag)
        {
            //查找队长
            FindLeader();
            if (m_pTeamLeader == null)
            {
                C2619_TeamFollowWhereLeaderReqMessage tRp = new C2619_TeamFollowWhereLeaderReqMessage();
                Notification tNotify = GameServerHelper.GetInstance().GetMessage(2619);
                tNotify.SetData(tRp);
                GameServerHelper.GetInstance().SendMessage(tNotify);
            }
        }
        if (oirFlag != flag)
        {
            if ((RoleCharacter.GetInstance().MoveController as LormeZa.Move.SteinTPMoveController).IsPathMove)
            {
                RoleCharacter.GetInstance().StopMove();
            }
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
        }
    }

    static AutoFollowManager s_pAutoFollowManager = null;
    public static AutoFollowManager GetInst()
    {
        if (s_pAutoFollowManager == null)
            s_pAutoFollowManager = new AutoFollowManager();
        return s_pAutoFollowManager;
    }

    public void StopAutoFollowState()
    {
        if (IsAutoFollow)
        {
            C2615_TeamFollowReqMessage tRespone = new C2615_TeamFollowReqMessage();
            tRespone.follow = AutoFollowManager.GetInst().IsAutoFollow ? 0 : 1;
            Notification tNotify = GameServerHelper.GetInstance().GetMessage(2615);
            tNotify.SetData(tRespone);
            GameServerHelper.GetInstance().SendMessage(tNotify);
            SetAutoFollowState(false);
        }
    }

    public void AutoFollow()
    {
        if (!IsAutoFollow)
        {
            C2615_TeamFollowReqMessage tRespone = new C2615_TeamFollowReqMessage();
            tRespone.follow = AutoFollowManager.GetInst().IsAutoFollow ? 0 : 1;
            Notification tNotify = GameServerHelper.GetInstance().GetMessage(2615);
            tNotify.SetData(tRespone);
            GameServerHelper.GetInstance().SendMessage(tNotify);
            SetAutoFollowState(false);
        }
    }

    public void SetTarget()
    {
        if (m_pTeamLeader != null)
        {
            m_pTeamLeaderTarget = m_pTeamLeader.Target;
            if (m_pTeamLeader.Target != null)
            {
                if (m_pTeamLeader.Target.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY
                        && !m_pTeamLeader.Target.HaveFlag(XBActorCommon.FLAG_ACTOR_IN_COMBAT))
                    RoleCharacter.GetInstance().SetTarget(m_pTeamLeaderTarget);
            }
            
        }
    }

    public void FindLeader()
    {
        //获取队伍信息
        List<TeamlistManager.TeamMemberInfo> arrTeamInfo = TeamlistManager.GetInstance().teammateList();
        TeamlistManager.TeamMemberInfo leader = null;
        if (arrTeamInfo != null)
        {
            for (int i = 0; i < arrTeamInfo.Count; i++)
            {
                if (arrTeamInfo[i].isLeader)
                {
                    leader = arrTeamInfo[i];
                    break;
                }
            }
            if (leader != null )
            {
                if(leader.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
                {

                XBActorCharacter character = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, leader.roleID.ToString());
                if (character != null)
                {
                    m_pTeamLeader = character as XBPlayerCharacter;
                    SetTarget();
                }
                else
                {
                    //请求进入视野
                    XBCharacterManager.GetInstance().MakeSpriteToWaitingFirst(leader.roleID);
                }
                }
            }
        }

    }
}
