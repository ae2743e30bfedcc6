/*
 * Holds one shared instance describing the target player and the operations a player menu may
 * offer on them. Each SetInfo overload takes a record from a different source (nearby actor, guild
 * member, friend, enemy, chat entry, charm rank, marriage entry, or a bare id) and passes it to
 * the nine-argument SetInfo. Along the way it picks a bit mask in which bit N enables operation N
 * from the codes below. That final overload stores every field and clamps the screen position. The
 * menu later reads the instance, so it must be filled before the menu opens.
 */
using UnityEngine;

public class PlayerOperationInfo
{
    /// <summary>
    /// 0查看
    /// 1邀请组队
    /// 2申请好友
    /// 3加入黑名单
    /// 4私聊
    /// 5邀请入会
    /// 6赠送鲜花
    /// 7加入仇敌
    /// 8推图
    /// 9删除好友
    /// 10赠送经验
    /// 11帮会升职
    /// 12邮件删除
    /// 13删除黑名单
    /// 14帮会开除
    /// 15移交队长
    /// 16踢出队伍
    /// 17打招呼
    /// 18移交帮主
    /// 19召唤老婆
    /// 20申请师傅
    /// 21申请徒弟
    /// 22解除仇敌
    /// 23申请搭乘
    /// 24召回神将
    /// </summary>

    public const int POI_VIEW = 0;
    /// <summary>
    /// Operation codes serve both as bit positions in m_nFlag and as indexes into POI_TEXT_IDX.
    /// </summary>
    public const int POI_TEAM = 1;
    public const int POI_ADD_FRIEND = 2;
    public const int POI_ADD_BLACK = 3;
    public const int POI_TALK = 4;
    public const int POI_UNION = 5;
    public const int POI_FLOWER = 6;
    public const int POI_REMOVE_ENEMY = 7;
    public const int POI_TWITTER = 8;
    public const int POI_REMOVE_FRIEND = 9;
    public const int POI_GIVE_EXP = 10;
    public const int POI_UNION_GRADE = 11;
    public const int POI_REMOVE_BLACK = 13;
    public const int POI_UNION_KICK_OUT = 14;
    public const int POI_TEAM_LEADER = 15;
    public const int POI_TEAM_KICK = 16;
    public const int POI_SAY_HI = 17;
    public const int POI_UNION_TRANSFER = 18;
    public const int POI_WIFE_SUMMON = 19;
    public const int POI_MASTER = 20;
    public const int POI_APPRENTICE = 21;
    public const int POI_FRIEND_RELIEVE = 22;
    public const int POI_RIDE_ME = 23;
    public const int POI_RECAL_CAPTAIN = 24;

    /// <summary>
    /// 好友
    /// </summary>
    public const int POI_GROUP_FRIEND = 0x700663;
    /// <summary>
    /// The shared part 0x663 sets bits 0, 1, 5, 6, 9 and 10. The friend mask adds bits 20 to 22,
    /// while the spouse variant adds bit 19, the summon operation, instead.
    /// </summary>
    public const int POI_GROUP_FRIEND_WIFE = 0x80663;
    /// <summary>
    /// 黑名单
    /// </summary>
    public const int POI_GROUP_BLACK = 0x2001;
    /// <summary>
    /// 仇敌
    /// </summary>
    public const int POI_GROUP_ENEMY = 0x91;
    /// <summary>
    /// The union masks 0x304c17 and 0x344c17 differ only in bit 18, the leader transfer operation.
    /// </summary>
    public const int POI_GROUP_UNION = 0x304c17;
    public const int POI_GROUP_UNION2 = 0x344c17;
    /// <summary>
    /// 队伍,临时队不要移交队长
    /// </summary>
    public const int POI_GROUP_TEAM = 0x318435;
    /// <summary>
    /// The temporary-team mask drops bits 10, 15 and 16 of the regular team mask 0x318435,
    /// including 15 (transfer team leader), and adds bit 24.
    /// </summary>
    public const int POI_GROUP_TEAM_MATE = 0x1300035;//临时队
    public const int POI_GROUP_NEAR = 0x300477;
    /// <summary>
    /// This is the nearby-player mask plus bit 23, the ride request. It is chosen only when the
    /// local player drives the mount.
    /// </summary>
    public const int POI_GROUP_NEAR_RIDE = 0xb00477;
    /// <summary>
    /// 聊天
    /// </summary>
    public const int POI_GROUP_CHAT = 0x47f;
    public const int POI_GROUP_ZONE = 0x300455;
    /// <summary>
    /// Used when a charm-rank entry is the local player: only bits 0 and 6, view and gift flowers.
    /// </summary>
    public const int POI_GROUP_ZONE_ME = 0x41;
    public const int POI_GROUP_COMMON = 0x300015;
    /// <summary>
    /// 师徒界面
    /// </summary>
    public const int POI_GROUP_MASTER = 0x477;




    /// <summary>
    /// 一些前端自身要用的变量
    /// </summary>

    public static PlayerOperationInfo _instance;

    /// <summary>
    /// All of these target fields are written together by the nine-argument SetInfo. m_nFlag is the
    /// operation bit mask and m_pPos is the menu's local position.
    /// </summary>
    public int m_pID;
    public string m_pName;
    public string m_pUnion;
    public string m_pIcon;
    public int m_nLevel;
    public int m_nCareer;
    public Texture m_IconTexture;
    public int m_nFlag;

    public Vector3 m_pPos;

    /// <summary>
    /// Only the guild-member overload writes this, so after any other overload it keeps its earlier
    /// value.
    /// </summary>
    public int m_pUnionPos;

    /// <summary>
    /// 操作提示
    /// </summary>
    public int[] POI_TEXT_IDX = {
                                   180000, 180001, 180002, 180003, 180004, 180005, 180006, 180007, 180008, 180009,
                                   180010, 180011,180012,180013,180014,180015,180016,180017,180018,180019,26934,26933,
                                   26940,26986,180020,
                               };

    /// <summary>
    /// Maps an operation code to its label through ManualLangCommon. A code at or beyond the table
    /// length gives an empty string.
    /// </summary>
    public string GetOpertationTypeTxt(int type)
    {
        if (type < POI_TEXT_IDX.Length)
        {
            return ManualLangCommon.GetString(POI_TEXT_IDX[type]);
        }
        return string.Empty;
    }

    /// <summary>
    /// Creates the single shared instance on first use and returns the same one afterwards.
    /// </summary>
    public static PlayerOperationInfo GetInstance()
    {
        if (_instance == null)
        {
            _instance = new PlayerOperationInfo();
        }
        return _instance;
    }

    /// <summary>
    /// If the local player rides a mount and is its driver, the nearby mask gains the ride bit;
    /// every other case uses plain POI_GROUP_NEAR. The driver id is compared as a string with the
    /// player's role id. RoleId must parse as an int.
    /// </summary>
    public void SetInfo(XBActor pActor, Vector3 pos)
    {
        if (RoleCharacter.GetInstance().isRiding)
        {
            if (RoleCharacter.GetInstance().PlayerModel.playerMountShape.driverID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                SetInfo(int.Parse(pActor.RoleId), pActor.Name, string.Empty, pActor.Icon.ToString(), pActor.Level, -1, POI_GROUP_NEAR_RIDE, pos);
            }else
            {
                SetInfo(int.Parse(pActor.RoleId), pActor.Name, string.Empty, pActor.Icon.ToString(), pActor.Level, -1, POI_GROUP_NEAR, pos);
            }
        }
        else
        {
            SetInfo(int.Parse(pActor.RoleId), pActor.Name, string.Empty, pActor.Icon.ToString(), pActor.Level, -1, POI_GROUP_NEAR, pos);
        }
    }

    public void SetInfo(ProtoGuild.GuildMembersItem pActor, Vector3 pos)
    {
        m_pUnionPos = pActor.positionId;
        // Builds the mask bit by bit. Bits 0, 1, 2, 8, 20 and 21 are always set, then further bits
        // depend on the position id held in UnionInfoManager.
        int flag = 0;
        //申请好友
        flag |= 0x00000004;
        //查看
        flag |= 0x00000001;
        //推图
        flag |= 0x00000100;
        //邀请组队
        flag |= 0x00000002;
        //申请师傅
        flag |= 0x00100000;
        //申请徒弟
        flag |= 0x00200000;
        // When IsDemise holds, bit 18 (transfer leader) is set, otherwise bit 10 (give
        // experience). Likewise IsKickedOut picks bit 14 (expel) over bit 6 (flowers).
        flag |= UnionInfoManager.GetInstance().IsDemise(UnionInfoManager.GetInstance().mPositonID) ? 0x00040000 : 0x00000400;
        flag |= UnionInfoManager.GetInstance().IsKickedOut(UnionInfoManager.GetInstance().mPositonID) ? 0x00004000 : 0x00000040;
        if (UnionInfoManager.GetInstance().IsGrade(UnionInfoManager.GetInstance().mPositonID))
        {
            //帮会升职
            flag |= 0x00000800;
        }
        SetInfo(pActor.roleId, pActor.roleName, string.Empty, pActor.headIcon.ToString(), pActor.roleLevel, pActor.roleCareer, flag, pos);
    }

    public void SetInfo(ProtoFriend.FriendPanelItem pFriend, Vector3 pos)
    {
        // A relationType of -1 selects the spouse mask instead of the normal friend mask.
        if (pFriend.relationType == -1)
        {
            SetInfo(pFriend.baseItem.id, pFriend.baseItem.name, string.Empty, pFriend.baseItem.headIcon.ToString(), pFriend.baseItem.level, pFriend.baseItem.career, POI_GROUP_FRIEND_WIFE, pos);
        }
        else
        {
            SetInfo(pFriend.baseItem.id, pFriend.baseItem.name, string.Empty, pFriend.baseItem.headIcon.ToString(), pFriend.baseItem.level, pFriend.baseItem.career, POI_GROUP_FRIEND, pos);
        }
    }

    public void SetInfo(ProtoMap.NearPlayerItem nearPlayerItem, Vector3 pos, Texture texture = null)
    {
        SetInfo(nearPlayerItem.roleId, nearPlayerItem.roleName, string.Empty, nearPlayerItem.headIcon.ToString(), nearPlayerItem.level, nearPlayerItem.career, POI_GROUP_NEAR, pos, texture);
    }

    public void SetInfo(ProtoEnemy.EnemyBaseItem pEnemy, Vector3 pos)
    {
        SetInfo(pEnemy.id, pEnemy.name, string.Empty, pEnemy.headIcon.ToString(), pEnemy.level, pEnemy.career, POI_GROUP_ENEMY, pos);
    }

    public void SetInfo(int id, string name, Vector3 pos)
    {
        // Overloads given only an id and name leave the icon empty and the level at 0, so the menu
        // shows no level text. With career -1 it also sets no career head.
        SetInfo(id, name, string.Empty, string.Empty, 0, -1, POI_GROUP_COMMON, pos);
    }

    public void SetInfo(int id, string name, int career, Vector3 pos)
    {
        SetInfo(id, name, string.Empty, string.Empty, 0, career, POI_GROUP_COMMON, pos);
    }

    public void SetInfo(ProtoMarry.MarryBaseRoleItem item, Vector3 pos)
    {
        SetInfo(item.roleId, item.roleName, string.Empty, item.headIcon.ToString(), item.roleLevel, item.career, POI_GROUP_COMMON, pos);
    }

    /// <summary>
    /// Every overload ends here. texture defaults to null, so an overload that omits it clears any
    /// earlier texture.
    /// </summary>
    public void SetInfo(int id, string name, string union, string icon, int level, int career, int flag, Vector3 pos, Texture texture = null)
    {
        m_pID = id;
        m_pName = name;
        m_pUnion = union;
        m_pIcon = icon;
        m_nLevel = level;
        m_nCareer = career;
        m_nFlag = flag;
        m_pPos = pos;
        m_IconTexture = texture;
        LimitPos();
    }

    /// <summary>
    /// Clamps x to [-470, 470] and y to [-190, 190], leaving z as is. For example, (500, -250, 0)
    /// becomes (470, -190, 0).
    /// </summary>
    private void LimitPos()
    {
        if (Mathf.Abs(m_pPos.y) > 190)
        {
            m_pPos = new Vector3(m_pPos.x, m_pPos.y > 0 ? 190 : -190, m_pPos.z);
        }
        if (Mathf.Abs(m_pPos.x) > 470)
        {
            m_pPos = new Vector3(m_pPos.x > 0 ? 470 : -470, m_pPos.y, m_pPos.z);
        }
    }

    internal void SetInfo(ProtoChat.ChatRoleItem chatItem, Vector3 vector3)
    {
        // Adds bit 20 (apply as master) to the chat mask when the target's level is above the
        // local player's, otherwise bit 21 (apply as apprentice). The position is always
        // Vector3.zero, whatever vector3 holds.
        SetInfo(chatItem.roleId, chatItem.roleName, string.Empty, string.Empty, chatItem.roleLevel, chatItem.career, POI_GROUP_CHAT | (chatItem.roleLevel > RoleCharacter.GetInstance().Level ? 0x100000 : 0x200000), Vector3.zero);
        m_IconTexture = null;
    }

    internal void SetInfo(ProtoFriend.FriendPanelItem friendItem, Vector3 vector3, Texture texture)
    {
        // Reuses the friend overload and then sets the texture, because that overload resets it to
        // null.
        SetInfo(friendItem, vector3);
        m_IconTexture = texture;
    }

    internal void SetInfo(ProtoFriend.FriendZoneCharmRankItem friendZoneCharmRankItem, Vector3 vector3, Texture texture)
    {
        // The role id here is a string. It is compared with the local player's id to choose the
        // self mask, and it must parse as an int.
        if (friendZoneCharmRankItem.roleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            SetInfo(int.Parse(friendZoneCharmRankItem.roleId), friendZoneCharmRankItem.roleName, string.Empty, string.Empty, friendZoneCharmRankItem.level, friendZoneCharmRankItem.career, POI_GROUP_ZONE_ME, Vector3.zero, texture);
        }
        else
        {
            SetInfo(int.Parse(friendZoneCharmRankItem.roleId), friendZoneCharmRankItem.roleName, string.Empty, string.Empty, friendZoneCharmRankItem.level, friendZoneCharmRankItem.career, POI_GROUP_ZONE, Vector3.zero, texture);
        }
    }

}
