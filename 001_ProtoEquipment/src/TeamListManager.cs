/*
 * Keeps the client-side team state: a list of teams from a team-list response, and the local
 * player's own team in mTeam as a list of member slots where roleID -1 marks a vacant slot.
 * Protocol handlers (setTeamListInfo, CreateTeam, JoinTeam, OtherJoin, LeaveTeam, ChangeLeader and
 * the Change* methods) write this state. Queries such as teammateList, isLeader and
 * GetMyTeamCurNum read it, comparing each member's int roleID, as a string, against the local
 * character id. A leaving member's slot is blanked, and reposition then shifts later occupied
 * slots forward. After state changes, commands go to the team and quest modules so their views
 * refresh.
 */
using System.Collections.Generic;

/***
 *队伍数据管理类 
 **/
public class TeamlistManager
{
    /// <summary>
    /// Relationship of a teammate to the local player. Protocol handlers pick Couple when the
    /// couple flag is set, otherwise Friend when the friend flag is set. For friends, relationType
    /// 1 gives GuiMi (sex 1) or JiYou (other sex) and relationType 2 gives SiDang. Members with
    /// neither flag keep None.
    /// </summary>
    public enum Relation
    {
        None,
        Friend,
        JiYou,
        GuiMi,
        SiDang,
        Couple
    }

    public class TeamInfo
    {
        public int teamID;                                      //队伍ID
        public int currNum;                                     //当前队伍中的全部队员数
        public int maxNum;                                      //队伍容纳最大人数
        public int targetType;                                  //队伍目标
        public int targetID;                                    //目标ID
        public int indexID;                                     //序号
        public int teamLevel;                                   //队伍等级
        public List<TeamMemberInfo> teamMember;                 //队伍成员
    }

    /// <summary>
    /// One member slot of a team. In mTeam a roleID of -1 marks a vacant slot: LeaveTeam and
    /// reposition write -1 when blanking a slot, OtherJoin fills the first such slot, and
    /// teammateList, teammateListWithRole and GetMyTeamCurNum skip it.
    /// </summary>
    public class TeamMemberInfo
    {
        public bool isLeader;                                   //是否为队长
        public int roleID;                                      //角色ID
        public string memberName;                               //角色名称
        public int memberLevel;                                 //角色等级
        public int fighting;                                    //战力
        public int headID;                                      //头像ID
        public int bipResName;                                  //bipResID
        public List<ProtoCommon.RoleOutwardItem> bodyPartDic;   //装备部位实例对象[部位类型，部位id]    
        public int career;                                      //职业
        public int curHP;                                       //角色当前HP
        public int maxHP;                                       //角色HP最大值
        public bool isOffLine;                                  //是否离线
        public int vipLevel;                                    //VIP等级
        public int follow;                                      //是否跟随
        public int campId;                                      //战斗服站位
        public int sex;                                         //性别
        public Relation relation;                               //关系
        public bool ride;                                       //坐骑状态
    }

    /// <summary>
    /// Backing value shared by mInTeam and InTeam; reading it through InTeam does not invoke
    /// IsInTeam.
    /// </summary>
    private bool inTeam;
    /// <summary>
    /// Cleared and refilled by each setTeamListInfo call; when the local player's team is among the
    /// entries, that entry is the same object as mTeam.
    /// </summary>
    public List<TeamInfo> teamList = new List<TeamInfo>();
    /// <summary>
    /// Callback given the in-team flag both when mInTeam is set and each time mInTeam is read.
    /// </summary>
    public SteinBoolDele IsInTeam;
    /// <summary>
    /// Local player's team. It starts with a null teamMember list and LeaveTeam resets it to a
    /// fresh TeamInfo, so readers check teamMember for null first.
    /// </summary>
    public TeamInfo mTeam = new TeamInfo();
    /// <summary>
    /// Target type and id of the last team-list response, kept apart from the per-team target
    /// values.
    /// </summary>
    public int teamType;
    public int teamTargetID;

    /// <summary>
    /// Unlike InTeam, both the getter and the setter notify IsInTeam, so merely reading this
    /// property also fires the callback.
    /// </summary>
    public bool mInTeam
    {
        get
        {
            if (IsInTeam != null)
            {
                IsInTeam(inTeam);
            }
            return inTeam;
        }
        set
        {
            inTeam = value;
            if (IsInTeam != null)
            {
                IsInTeam(value);
            }
        }
    }

    /// <summary>
    /// Local character id as a string; every member comparison converts the int roleID with
    /// ToString to match it.
    /// </summary>
    private string roleID { get { return RoleCharacter.GetInstance().CharacterId; } }
    public bool InTeam
    {
        get
        {
            return this.inTeam;
        }
    }

    public List<TeamInfo> TeamList
    {
        get
        {
            return teamList;
        }
    }

    public TeamInfo MyTeam
    {
        get
        {
            return this.mTeam;
        }
    }

    private static TeamlistManager _instance;

    /// <summary>
    /// Lazily creates the single instance. Each call detaches and then re-attaches
    /// OnPlayerViewChange, so repeated calls leave exactly one subscription on the character
    /// manager instead of stacking handlers.
    /// </summary>
    public static TeamlistManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new TeamlistManager();
        }
        XBCharacterManager.GetInstance().OnPlayerViewChange -= _instance.OnPlayerViewChange;
        XBCharacterManager.GetInstance().OnPlayerViewChange += _instance.OnPlayerViewChange;
        return _instance;
    }

    public TeamlistManager()
    {
    }

    /// <summary>
    /// 根据协议数据对队伍信息进行设置
    /// </summary>
    /// <param name="notify">protoBuffer数据</param>
    public void setTeamListInfo(ProtoTeam.C2601_TeamListRespMessage notify)
    {
        //清空队伍列表数据
        this.teamList.Clear();
        //设置队伍目标类型以及类第ID
        this.teamType = notify.targetType;
        this.teamTargetID = notify.targetId;
        // Builds a fresh TeamInfo per item; a member's outward data is copied only when
        // outwardItem is present, otherwise bipResName stays 0 and bodyPartDic stays null.
        for (int i = 0; i < notify.teamItem.Count; i++)
        {
            TeamInfo teamMessageNotify = new TeamInfo();
            teamMessageNotify.teamID = notify.teamItem[i].teamId;
            teamMessageNotify.currNum = notify.teamItem[i].currNum;
            teamMessageNotify.maxNum = notify.teamItem[i].maxNum;
            teamMessageNotify.targetType = notify.teamItem[i].targetType;
            teamMessageNotify.targetID = notify.teamItem[i].targetId;
            teamMessageNotify.indexID = notify.teamItem[i].indexId;
            teamMessageNotify.teamLevel = notify.teamItem[i].teamLevel;
            teamMessageNotify.teamMember = new List<TeamMemberInfo>();
            for (int j = 0; j < notify.teamItem[i].teamMember.Count; j++)
            {
                TeamMemberInfo teamMemberMessageNotify = new TeamMemberInfo();
                teamMemberMessageNotify.isLeader = notify.teamItem[i].teamMember[j].leader;
                teamMemberMessageNotify.roleID = notify.teamItem[i].teamMember[j].memberId;
                teamMemberMessageNotify.memberName = notify.teamItem[i].teamMember[j].memberName;
                teamMemberMessageNotify.campId = notify.teamItem[i].teamMember[j].campId;
                teamMemberMessageNotify.memberLevel = notify.teamItem[i].teamMember[j].memberLevel;
                teamMemberMessageNotify.fighting = notify.teamItem[i].teamMember[j].battleScore;
                if (notify.teamItem[i].teamMember[j].outwardItem != null)
                {
                    teamMemberMessageNotify.bipResName = notify.teamItem[i].teamMember[j].outwardItem.bipResId;
                    teamMemberMessageNotify.bodyPartDic = new List<ProtoCommon.RoleOutwardItem>();
                    teamMemberMessageNotify.bodyPartDic.AddRange(notify.teamItem[i].teamMember[j].outwardItem.outwardList);
                }
                teamMemberMessageNotify.career = notify.teamItem[i].teamMember[j].occupation;
                teamMemberMessageNotify.headID = notify.teamItem[i].teamMember[j].headIcon;
                teamMemberMessageNotify.curHP = notify.teamItem[i].teamMember[j].curHp;
                teamMemberMessageNotify.maxHP = notify.teamItem[i].teamMember[j].maxHp;
                teamMemberMessageNotify.isOffLine = notify.teamItem[i].teamMember[j].offline;
                teamMemberMessageNotify.vipLevel = notify.teamItem[i].teamMember[j].vipLevel;
                teamMemberMessageNotify.ride = notify.teamItem[i].teamMember[j].seat;
                // Couple takes precedence over friend. For friends, relationType 1 splits by sex
                // (1 gives GuiMi, any other value JiYou), 2 gives SiDang, and any other type stays
                // Friend.
                if (notify.teamItem[i].teamMember[j].couple)
                {
                    teamMemberMessageNotify.relation = Relation.Couple;
                }
                else if (notify.teamItem[i].teamMember[j].friend)
                {
                    teamMemberMessageNotify.relation = Relation.Friend;
                    if (notify.teamItem[i].teamMember[j].relationType == 1)
                    {
                        if (notify.teamItem[i].teamMember[j].sex == 1)
                        {
                            teamMemberMessageNotify.relation = Relation.GuiMi;
                        }
                        else
                        {
                            teamMemberMessageNotify.relation = Relation.JiYou;
                        }
                    }
                    else if (notify.teamItem[i].teamMember[j].relationType == 2)
                    {
                        teamMemberMessageNotify.relation = Relation.SiDang;
                    }
                }
                teamMessageNotify.teamMember.Add(teamMemberMessageNotify);
            }
            TeamList.Add(teamMessageNotify);
        }

        // Finds the local player among the parsed teams. On a match, mTeam becomes that same
        // TeamInfo object, so later edits through mTeam also show in TeamList. If no team contains
        // the player, mTeam and the in-team flag keep their previous values.
        for (int i = 0; i < TeamList.Count; i++)
        {
            for (int j = 0; j < TeamList[i].teamMember.Count; j++)
            {
                if (TeamList[i].teamMember[j].roleID.ToString() == roleID)
                {
                    mTeam.teamMember = new List<TeamMemberInfo>();
                    mInTeam = true;
                    mTeam = TeamList[i];
                    mTeam.teamMember = TeamList[i].teamMember;
                }
            }
        }
        // Stores whether joining needs confirmation, as given in the response.
        TeamJoinConfirm = notify.needConfirm;
        // Team UI 0 is opened first when it is not open, so that command 3, which redraws the team
        // list and my-team views, finds an open panel; TeamModule skips command 3 when UI 0 is
        // absent.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTeam.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 3, null));
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0, null);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 3, null));
        }
    }

    /// <summary>
    /// Returns the name of the first member flagged leader in the team with this id, or null when
    /// the id is not in TeamList or that team has no leader flag.
    /// </summary>
    public string getLeaderNameByTeamID(int id)
    {
        for (int i = 0; i < TeamList.Count; i++)
        {
            if (id == TeamList[i].teamID)
            {
                for (int j = 0; j < TeamList[i].teamMember.Count; j++)
                {
                    if (teamList[i].teamMember[j].isLeader)
                    {
                        return teamList[i].teamMember[j].memberName;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>获得队长的阵营ID
    /// 
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int getLeaderCampByTeamID(int id)
    {
        // Same search as getLeaderNameByTeamID; 0 is returned when nothing matches, which cannot
        // be told apart from a leader whose campId is 0.
        for (int i = 0; i < TeamList.Count; i++)
        {
            if (id == TeamList[i].teamID)
            {
                for (int j = 0; j < TeamList[i].teamMember.Count; j++)
                {
                    if (teamList[i].teamMember[j].isLeader)
                    {
                        return teamList[i].teamMember[j].campId;
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Overwrites the local team from a single TeamItem and marks the player as in a team. Fields
    /// are written into the existing mTeam object, so a TeamList entry that mTeam points to after
    /// setTeamListInfo changes too. The member list, however, is replaced by a new list built from
    /// the message.
    /// </summary>
    public void NotifyTeam(ProtoTeam.TeamItem teamItem)
    {
        mInTeam = true;
        mTeam.teamID = teamItem.teamId;
        mTeam.currNum = teamItem.currNum;
        mTeam.maxNum = teamItem.maxNum;
        mTeam.targetType = teamItem.targetType;
        mTeam.targetID = teamItem.targetId;
        mTeam.indexID = teamItem.indexId;
        mTeam.teamLevel = teamItem.teamLevel;
        mTeam.teamMember = new List<TeamMemberInfo>();
        mTeam.teamMember.Clear();
        for (int i = 0; i < teamItem.teamMember.Count; i++)
        {
            TeamMemberInfo teamMemberMessageNotify = new TeamMemberInfo();
            teamMemberMessageNotify.isLeader = teamItem.teamMember[i].leader;
            teamMemberMessageNotify.roleID = teamItem.teamMember[i].memberId;
            teamMemberMessageNotify.memberName = teamItem.teamMember[i].memberName;
            teamMemberMessageNotify.campId = teamItem.teamMember[i].campId;
            teamMemberMessageNotify.memberLevel = teamItem.teamMember[i].memberLevel;
            teamMemberMessageNotify.fighting = teamItem.teamMember[i].battleScore;
            if (teamItem.teamMember[i].outwardItem != null)
            {
                teamMemberMessageNotify.bipResName = teamItem.teamMember[i].outwardItem.bipResId;
                teamMemberMessageNotify.bodyPartDic = new List<ProtoCommon.RoleOutwardItem>();
                teamMemberMessageNotify.bodyPartDic.AddRange(teamItem.teamMember[i].outwardItem.outwardList);
            }
            teamMemberMessageNotify.career = teamItem.teamMember[i].occupation;
            teamMemberMessageNotify.headID = teamItem.teamMember[i].headIcon;
            teamMemberMessageNotify.curHP = teamItem.teamMember[i].curHp;
            teamMemberMessageNotify.maxHP = teamItem.teamMember[i].maxHp;
            teamMemberMessageNotify.isOffLine = teamItem.teamMember[i].offline;
            teamMemberMessageNotify.vipLevel = teamItem.teamMember[i].vipLevel;
            teamMemberMessageNotify.sex = teamItem.teamMember[i].sex;
            teamMemberMessageNotify.ride = teamItem.teamMember[i].seat;
            // Same relation rules as in setTeamListInfo; here sex is also stored, and
            // UpdateTeammateRelation later reads it for relationType 1.
            if (teamItem.teamMember[i].couple)
            {
                teamMemberMessageNotify.relation = Relation.Couple;
            }
            else if (teamItem.teamMember[i].friend)
            {
                teamMemberMessageNotify.relation = Relation.Friend;
                if (teamItem.teamMember[i].relationType == 1)
                {
                    if (teamItem.teamMember[i].sex == 1)
                    {
                        teamMemberMessageNotify.relation = Relation.GuiMi;
                    }
                    else
                    {
                        teamMemberMessageNotify.relation = Relation.JiYou;
                    }
                }
                else if (teamItem.teamMember[i].relationType == 2)
                {
                    teamMemberMessageNotify.relation = Relation.SiDang;
                }
            }
            mTeam.teamMember.Add(teamMemberMessageNotify);
        }
    }

    //具体的接受协议部分
    public void CreateTeam(ProtoTeam.C2602_TeamCreateRespMessage notify)
    {
        // A create response carries the full new team, so it goes straight through NotifyTeam.
        NotifyTeam(notify.teamItem);
    }

    /// <summary>
    /// Handles the join response. The teammate count is taken before NotifyTeam, and TEAM_REFRESH
    /// goes to the quest module only when it rises from 0 to at least 1. For example, joining a
    /// team of three while solo gives 0 then 2 and triggers it; a response received while teammates
    /// are already present does not.
    /// </summary>
    public void JoinTeam(ProtoTeam.C2604_TeamApplyRespMessage notify)
    {
        int lastNum = teammateList().Count;
        NotifyTeam(notify.teamItem);
        if (teammateList() != null)
        {
            if (teammateList().Count > 0)
            {
                if (lastNum == 0 && teammateList().Count >= 1)
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null);
                }
            }
        }
    }

    /// <summary>
    /// Handles a member leaving, given by int id. When the id is the local player's, the whole team
    /// state is dropped; otherwise only that member's slot is vacated and the later slots are
    /// compacted.
    /// </summary>
    public void LeaveTeam(int roleid)
    {
        int n = -1;
        if (roleid.ToString() == roleID)
        {
            // Clearing the flag first notifies IsInTeam. The other members' sprites are refreshed
            // while mTeam still holds their ids, because mTeam is replaced with an empty TeamInfo
            // right after.
            mInTeam = false;
            if (mTeam.teamMember != null)
            {
                for (int i = 0; i < mTeam.teamMember.Count; i++)
                {
                    if (mTeam.teamMember[i].roleID != -1)
                    {
                        if (mTeam.teamMember[i].roleID.ToString() != roleID)
                        {
                            ASteinCharacterBase character = SteinCharacterManager.GetInstance().FindCharacter(0, mTeam.teamMember[i].roleID.ToString());
                            if (character != null)
                            {
                                SteinCharacterManager.GetInstance().UpdateOneSprite(character);
                            }
                        }
                    }
                }
            }
            // The fresh TeamInfo has a null member list. Auto-follow is turned off, and team
            // command 5 runs the panel's self-leave handling.
            mTeam = new TeamInfo();
            AutoFollowManager.GetInst().SetAutoFollowState(false);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineTeam.MODULE_ID, 5, null));
            // Quest tracking is refreshed only when the scene shows tasks.
            if (SteinSceneManager.GetInstance().showTask)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TASK_REFRESH, null);
            }
        }
        else if (roleid.ToString() != roleID)
        {
            // The leaver's slot is blanked to roleID -1 rather than removed, so the list keeps its
            // size. n ends as the last matching index, or stays -1 if nobody matched.
            for (int i = 0; i < mTeam.teamMember.Count; i++)
            {
                if (mTeam.teamMember[i].roleID == roleid)
                {
                    AlertHelper.Text(MyTeam.teamMember[i].memberName + ManualLangCommon.GetString(422, false), 3f);
                    MyTeam.teamMember[i].isLeader = false;
                    MyTeam.teamMember[i].roleID = -1;
                    MyTeam.teamMember[i].memberName = null;
                    MyTeam.teamMember[i].campId = 0;
                    MyTeam.teamMember[i].memberLevel = 0;
                    MyTeam.teamMember[i].fighting = 0;
                    MyTeam.teamMember[i].bipResName = 0;
                    MyTeam.teamMember[i].headID = 0;
                    MyTeam.teamMember[i].bodyPartDic = new List<ProtoCommon.RoleOutwardItem>();
                    MyTeam.teamMember[i].career = 0;
                    MyTeam.teamMember[i].curHP = 0;
                    MyTeam.teamMember[i].maxHP = 0;
                    MyTeam.teamMember[i].relation = Relation.None;
                    MyTeam.teamMember[i].ride = false;
                    n = i;
                }
            }
            // n is -1 when the id matched no slot; then no compaction happens, but the sprite
            // refresh below still runs.
            if (n >= 0)
                reposition(n);
            // Refreshes the leaver's sprite if a character with that id is still found.
            ASteinCharacterBase character = SteinCharacterManager.GetInstance().FindCharacter(0, roleid.ToString());
            if (character != null)
            {
                SteinCharacterManager.GetInstance().UpdateOneSprite(character);
            }
            // When the local player is now without other occupied slots, quest tracking is
            // refreshed, the counterpart of the 0-to-1 TEAM_REFRESH in JoinTeam and OtherJoin.
            if (teammateList() == null || teammateList().Count == 0)
            {
                if (SteinSceneManager.GetInstance().showTask)
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TASK_REFRESH, null);
                }
            }
        }
    }

    /// <summary>
    /// Moves the first occupied slot after n into slot n, blanks that source slot (roleID -1,
    /// isOffLine true) and repeats from it, so vacancies travel to the end. Example with slots [A,
    /// empty, B, empty, C] and n = 1: B moves to 1 and slot 2 is blanked, then C moves to 2 and
    /// slot 4 is blanked, giving [A, B, C, empty, empty]. It stops when no occupied slot follows,
    /// or when the moved-from slot is the last one.
    /// </summary>
    private void reposition(int n)
    {
        int num = n;
        for (int i = n + 1; i < mTeam.teamMember.Count; i++)
        {
            if (MyTeam.teamMember[i].roleID != -1)
            {
                MyTeam.teamMember[n].isLeader = MyTeam.teamMember[i].isLeader;
                MyTeam.teamMember[n].roleID = MyTeam.teamMember[i].roleID;
                MyTeam.teamMember[n].memberName = MyTeam.teamMember[i].memberName;
                MyTeam.teamMember[n].memberLevel = MyTeam.teamMember[i].memberLevel;
                MyTeam.teamMember[n].fighting = MyTeam.teamMember[i].fighting;
                MyTeam.teamMember[n].bipResName = MyTeam.teamMember[i].bipResName;
                MyTeam.teamMember[n].headID = MyTeam.teamMember[i].headID;
                // Slot n gets a new list holding the source slot's items, so the two slots do not
                // share a list when the source is reset below.
                MyTeam.teamMember[n].bodyPartDic = new List<ProtoCommon.RoleOutwardItem>();
                MyTeam.teamMember[n].bodyPartDic.AddRange(MyTeam.teamMember[i].bodyPartDic);
                MyTeam.teamMember[n].career = MyTeam.teamMember[i].career;
                MyTeam.teamMember[n].campId = MyTeam.teamMember[i].campId;
                MyTeam.teamMember[n].curHP = MyTeam.teamMember[i].curHP;
                MyTeam.teamMember[n].maxHP = MyTeam.teamMember[i].maxHP;
                MyTeam.teamMember[n].ride = MyTeam.teamMember[i].ride;
                MyTeam.teamMember[n].isOffLine = MyTeam.teamMember[i].isOffLine;
                MyTeam.teamMember[n].relation = MyTeam.teamMember[i].relation;
                MyTeam.teamMember[n].sex = MyTeam.teamMember[i].sex;
                MyTeam.teamMember[n].vipLevel = MyTeam.teamMember[i].vipLevel;
                MyTeam.teamMember[n].follow = MyTeam.teamMember[i].follow;

                MyTeam.teamMember[i].isLeader = false;
                MyTeam.teamMember[i].roleID = -1;
                MyTeam.teamMember[i].campId = 0;
                MyTeam.teamMember[i].memberName = null;
                MyTeam.teamMember[i].memberLevel = 0;
                MyTeam.teamMember[i].fighting = 0;
                MyTeam.teamMember[i].bipResName = 0;
                MyTeam.teamMember[i].bodyPartDic = new List<ProtoCommon.RoleOutwardItem>();
                MyTeam.teamMember[i].career = 0;
                MyTeam.teamMember[i].headID = 0;
                MyTeam.teamMember[i].curHP = 0;
                MyTeam.teamMember[i].maxHP = 0;
                MyTeam.teamMember[i].isOffLine = true;
                MyTeam.teamMember[i].relation = Relation.None;
                MyTeam.teamMember[i].sex = 0;
                MyTeam.teamMember[i].vipLevel = 0;
                MyTeam.teamMember[i].follow = 0;
                MyTeam.teamMember[i].ride = false;

                num = i;
                break;
            }
        }

        // num still equals n when nothing after n was occupied, which ends the compaction.
        if (num != n)
        {
            if (num + 1 < mTeam.teamMember.Count)
            {
                reposition(num);
            }
        }
    }

    /// <summary>
    /// Handles another player joining. The newcomer is written into the first slot whose roleID is
    /// -1. If the member list is null, a single vacant slot is created first; if no slot is vacant,
    /// the newcomer is not stored.
    /// </summary>
    public void OtherJoin(ProtoTeam.C2608_TeamApplyNotifyMessage notify)
    {
        AlertHelper.Text(notify.teamMember.memberName + ManualLangCommon.GetString(423, false), 3f);
        // Teammate count before the join, used below to send TEAM_REFRESH only on the change from
        // no teammates to at least one.
        int lastNum = teammateList().Count;
        if (mTeam.teamMember == null)
        {
            mTeam.teamMember = new List<TeamMemberInfo>();
            TeamMemberInfo TM = new TeamMemberInfo();
            TM.roleID = -1;
            mTeam.teamMember.Add(TM);
        }
        mInTeam = true;
        for (int i = 0; i < mTeam.teamMember.Count; i++)
        {
            if (mTeam.teamMember[i].roleID == -1)
            {
                mTeam.teamMember[i].isLeader = notify.teamMember.leader;
                mTeam.teamMember[i].roleID = notify.teamMember.memberId;
                mTeam.teamMember[i].memberName = notify.teamMember.memberName;
                mTeam.teamMember[i].memberLevel = notify.teamMember.memberLevel;
                mTeam.teamMember[i].fighting = notify.teamMember.battleScore;
                if (notify.teamMember.outwardItem != null)
                {
                    mTeam.teamMember[i].bipResName = notify.teamMember.outwardItem.bipResId;
                    mTeam.teamMember[i].bodyPartDic = new List<ProtoCommon.RoleOutwardItem>();
                    mTeam.teamMember[i].bodyPartDic.AddRange(notify.teamMember.outwardItem.outwardList);
                }
                mTeam.teamMember[i].career = notify.teamMember.occupation;
                mTeam.teamMember[i].headID = notify.teamMember.headIcon;
                mTeam.teamMember[i].curHP = notify.teamMember.curHp;
                mTeam.teamMember[i].maxHP = notify.teamMember.maxHp;
                mTeam.teamMember[i].isOffLine = notify.teamMember.offline;
                mTeam.teamMember[i].vipLevel = notify.teamMember.vipLevel;
                mTeam.teamMember[i].ride = notify.teamMember.seat;
                mTeam.teamMember[i].follow = notify.teamMember.follow;
                mTeam.teamMember[i].campId = notify.teamMember.campId;
                mTeam.teamMember[i].sex = notify.teamMember.sex;
                if (notify.teamMember.couple)
                {
                    mTeam.teamMember[i].relation = Relation.Couple;
                }
                else if (notify.teamMember.friend)
                {
                    mTeam.teamMember[i].relation = Relation.Friend;
                    if (notify.teamMember.relationType == 1)
                    {
                        if (notify.teamMember.sex == 1)
                        {
                            mTeam.teamMember[i].relation = Relation.GuiMi;
                        }
                        else
                        {
                            mTeam.teamMember[i].relation = Relation.JiYou;
                        }
                    }
                    else if (notify.teamMember.relationType == 2)
                    {
                        mTeam.teamMember[i].relation = Relation.SiDang;
                    }
                }
                break;
            }
        }
        if (teammateList() != null)
        {
            if (teammateList().Count > 0)
            {
                if (lastNum == 0 && teammateList().Count >= 1)
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_REFRESH, null);
                }
            }
        }
    }

    /// <summary>
    /// Sets isLeader on each slot whose roleID matches and clears it on every non-matching slot.
    /// When the new leader is the local player, auto-follow is switched off and a message is shown;
    /// otherwise the alert names the new leader.
    /// </summary>
    public void ChangeLeader(ProtoTeam.C2607_TeamChangeLeaderNotifyMessage notify)
    {
        for (int i = 0; i < mTeam.teamMember.Count; i++)
        {
            if (mTeam.teamMember[i] != null && mTeam.teamMember[i].roleID == notify.memberId)
            {
                mTeam.teamMember[i].isLeader = true;
                if (RoleCharacter.GetInstance().CharacterId == notify.memberId.ToString())
                {
                    AlertHelper.Text(ManualLangCommon.GetString(424, false), 3f);
                    AutoFollowManager.GetInst().SetAutoFollowState(false);
                }
                else
                {
                    AlertHelper.Text(mTeam.teamMember[i].memberName + ManualLangCommon.GetString(425, false), 3f);
                }
            }
            else
            {
                mTeam.teamMember[i].isLeader = false;
            }
        }
    }

    /// <summary>
    /// Updates level and HP on each slot whose roleID matches; nothing happens while no member list
    /// exists.
    /// </summary>
    public void ChangeMemberData(ProtoTeam.C2610_TeamMemberDataNotifyMessage notify)
    {
        if (mTeam.teamMember == null)
        {
            return;
        }
        for (int i = 0; i < mTeam.teamMember.Count; i++)
        {
            if (mTeam.teamMember[i] != null)
            {
                if (mTeam.teamMember[i].roleID == notify.memberId)
                {
                    mTeam.teamMember[i].memberLevel = notify.memberLevel;
                    mTeam.teamMember[i].curHP = notify.curHp;
                    mTeam.teamMember[i].maxHP = notify.maxHp;
                }
            }
        }
    }

    /// <summary>
    /// offline arrives as an int and only 1 counts as offline; the mount seat state is updated
    /// together with it.
    /// </summary>
    public void ChangeMemberState(ProtoTeam.C2614_TeamMemberStateNotifyMessage notify)
    {
        if (mTeam == null || mTeam.teamMember == null)
        {
            return;
        }
        for (int i = 0; i < mTeam.teamMember.Count; i++)
        {
            if (mTeam.teamMember[i] != null)
            {
                if (mTeam.teamMember[i].roleID == notify.memberId)
                {
                    mTeam.teamMember[i].isOffLine = notify.offline == 1;
                    mTeam.teamMember[i].ride = notify.seat;
                }
            }
        }
    }

    /// <summary>
    /// Applies a mount seat change to each slot with that roleId; other members and vacant slots
    /// are untouched.
    /// </summary>
    public void ChangeMemberSeat(ProtoMount.C0757_MountSeatNotifyMessage pMsg)
    {
        if (mTeam == null || mTeam.teamMember == null)
            return;

        for (int i = 0; i < mTeam.teamMember.Count; ++i)
        {
            if (mTeam.teamMember[i] != null)
            {
                if (mTeam.teamMember[i].roleID == pMsg.roleId)
                {
                    mTeam.teamMember[i].ride = pMsg.seat;
                }
            }
        }
    }

    /// <summary>
    /// 队员外形信息改变回调通知
    /// </summary>
    private void OnPlayerViewChange(ProtoMap.C0224_UpdateSpriteOutwardNotifyMessage notify)
    {
        // Runs for each outward change the character manager raises, through the handler attached
        // in GetInstance. The message's outwardList is assigned as is, so the member and the
        // message refer to the same list object.
        if (mTeam != null && mTeam.teamMember != null)
        {
            TeamMemberInfo member = mTeam.teamMember.Find(o => o.roleID == notify.roleId);
            if (member != null)
            {
                member.bipResName = notify.bipResId;
                member.bodyPartDic = notify.outwardList;
            }
        }
    }

    /// <summary>
    /// True only when a slot flagged leader holds the local player's id; false when there is no
    /// team or no member list.
    /// </summary>
    public bool isLeader()
    {
        bool isLeaders = false;
        if (MyTeam != null && MyTeam.teamMember != null)
        {
            for (int i = 0; i < MyTeam.teamMember.Count; i++)
            {
                if (MyTeam.teamMember[i].isLeader && MyTeam.teamMember[i].roleID.ToString() == roleID)
                {
                    isLeaders = true;
                }
            }
        }
        return isLeaders;
    }

    /// <summary>
    /// True when the local player's own slot has follow equal to 1; follow is written by team
    /// module command 7 and by OtherJoin for a newcomer.
    /// </summary>
    public bool isFollow
    {
        get
        {
            if (mTeam.teamMember == null)
                return false;
            for (int i = 0; i < mTeam.teamMember.Count; ++i)
            {
                if (mTeam.teamMember[i].roleID.ToString() == roleID)
                    return mTeam.teamMember[i].follow == 1 ? true : false;
            }
            return false;
        }
    }

    /// <summary>
    /// Returns a new list of occupied slots other than the local player. The list itself is never
    /// null, and its items are the same TeamMemberInfo objects held in mTeam.
    /// </summary>
    public List<TeamMemberInfo> teammateList()
    {
        List<TeamMemberInfo> teammateList = new List<TeamMemberInfo>();
        if (MyTeam.teamMember != null)
        {
            for (int i = 0; i < MyTeam.teamMember.Count; i++)
            {
                if (MyTeam.teamMember[i].roleID != -1)
                {
                    if (MyTeam.teamMember[i].roleID.ToString() != RoleCharacter.GetInstance().CharacterId)
                    {
                        teammateList.Add(MyTeam.teamMember[i]);
                    }
                }
            }
        }
        return teammateList;
    }

    /// <summary>
    /// Same as teammateList, but keeps the local player's slot too.
    /// </summary>
    public List<TeamMemberInfo> teammateListWithRole()
    {
        List<TeamMemberInfo> teammateList = new List<TeamMemberInfo>();
        if (MyTeam.teamMember != null)
        {
            for (int i = 0; i < MyTeam.teamMember.Count; i++)
            {
                if (MyTeam.teamMember[i].roleID != -1)
                {
                    teammateList.Add(MyTeam.teamMember[i]);
                }
            }
        }
        return teammateList;
    }

    /// <summary>
    /// First slot flagged leader, or null when there is no member list or no leader flag.
    /// </summary>
    public TeamMemberInfo GetTeamLeader()
    {
        if (MyTeam == null || MyTeam.teamMember == null)
        {
            return null;
        }
        for (int i = 0; i < MyTeam.teamMember.Count; i++)
        {
            if (MyTeam.teamMember[i].isLeader)
            {
                return MyTeam.teamMember[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Searches only teammateList, so the local player's own id always gives false.
    /// </summary>
    public bool IsInTeamForRoleID(string RoleID)
    {
        List<TeamMemberInfo> temateMembers = teammateList();
        if (temateMembers == null || temateMembers.Count <= 0)
        {
            return false;
        }

        for (int i = 0; i < temateMembers.Count; i++)
        {
            TeamMemberInfo member = temateMembers[i];
            if (RoleID.Equals(member.roleID.ToString()))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Applies a relation code to the member with this roleID, using the last matching slot if
    /// several match. The codes are -2 None, -1 Couple, 0 Friend, 1 GuiMi or JiYou by the stored
    /// sex, and 2 SiDang; other codes leave the relation unchanged. Team command 11 is sent even
    /// when no member matched; it redraws the my-team view if UI 0 is open.
    /// </summary>
    public void UpdateTeammateRelation(int roleID, int RelationType)
    {
        TeamMemberInfo teamInfo = null;
        for (int i = 0; mTeam.teamMember != null && i < mTeam.teamMember.Count; i++)
        {
            if (mTeam.teamMember[i].roleID == roleID)
            {
                teamInfo = mTeam.teamMember[i];
            }
        }
        if (teamInfo != null)
        {
            switch (RelationType)
            {
                case -2:
                    teamInfo.relation = Relation.None;
                    break;
                case -1:
                    teamInfo.relation = Relation.Couple;
                    break;
                case 0:
                    teamInfo.relation = Relation.Friend;
                    break;
                case 1:
                    if (teamInfo.sex == 1)
                    {
                        teamInfo.relation = Relation.GuiMi;
                    }
                    else
                    {
                        teamInfo.relation = Relation.JiYou;
                    }
                    break;
                case 2:
                    teamInfo.relation = Relation.SiDang;
                    break;
            }
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTeam.MODULE_ID, 11, null);

    }

    /// <summary>
    /// Set from needConfirm by each team-list response.
    /// </summary>
    public bool TeamJoinConfirm = false;

    /// <summary>
    /// 队伍人数上限是否达到10人
    /// </summary>
    public bool IsBigTeam()
    {
        // Based on the team's capacity, maxNum, not on how many members are present.
        return mTeam.maxNum >= 10;
    }

    /// <summary>
    /// 我的队伍有多少人
    /// </summary>
    public int GetMyTeamCurNum()
    {
        // Counts occupied slots including the local player; for example, slots [me, B, empty] give
        // 2.
        if (MyTeam == null || MyTeam.teamMember == null)
        {
            return 0;
        }
        int num = 0;
        for (int i = 0; i < MyTeam.teamMember.Count; i++)
        {
            if (MyTeam.teamMember[i].roleID != -1)
            {
                num++;
            }
        }
        return num;
    }
}
