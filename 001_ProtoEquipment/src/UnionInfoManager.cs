/*
 * Keeps client-side guild state in one lazily created shared instance: the position permission
 * table from the C1708 response, the player's position id, guild funds, help and rule text, and
 * building items. Permission checks look up a position id in that table and return one flag from
 * it. A guild id can also be stored and later pushed to the role player.
 */
using System.Collections.Generic;
using ProtoGuild;

public class UnionInfoManager {
    private static UnionInfoManager _instance;
    private List<GuildPositionDataItem> unionPos = new List<GuildPositionDataItem>();

    /// <summary>
    /// Static, so the stored guild id is shared by every instance and not just the one GetInstance
    /// returns.
    /// </summary>
    private static string mGuild;

    public int mPositonID;
    public int mGuildFunds;
    public string mHelp;
    public string mRule;

    public bool hasData;

    public Dictionary<int, GuildBuildItem> builditems = new Dictionary<int, GuildBuildItem>();

    public UnionInfoManager() { }

    /// <summary>
    /// The instance is created on first call and the same one is returned afterwards.
    /// </summary>
    public static UnionInfoManager GetInstance() {
        if (_instance == null) {
            _instance = new UnionInfoManager();
        }
        return _instance;
    }

    /// <summary>
    /// Replaces the whole position table with the response's list and marks that data has arrived.
    /// </summary>
    public void setData(C1708_GuildPositionDataRespMessage notify)
    {
        unionPos = notify.item;
        hasData = true;
    }

    /// <summary>
    /// Linear search that returns the first entry with a matching id, or null when none matches or
    /// the table is empty.
    /// </summary>
    public GuildPositionDataItem GetUnionPosData(int posID)
    {
        for (int i = 0; i < unionPos.Count; i++)
        {
            if (unionPos[i].id == posID)
            {
                return unionPos[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Same search as GetUnionPosData but returns only the name, with null for an unknown id.
    /// </summary>
    public string getPosNameById(int ID)
    {
        for (int i = 0; i < unionPos.Count; i++)
        {
            if (unionPos[i].id == ID)
            {
                return unionPos[i].name;
            }
        }
        return null;
    }

    public void SetAddGuildId(string guildid)
    {
      mGuild = guildid;
    }

    /// <summary>
    /// Pushes the stored guild id to the role player only when one has been set and is not empty.
    /// </summary>
    public void SetRoleGuildId()
    {
      if(!string.IsNullOrEmpty(mGuild)){
        RoleCharacter.GetInstance().RolePlayer.setRoleGuildId(mGuild);
      }
    }

    //禅位
    public bool IsDemise(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.demise;
    }

    //任免官员
    public bool IsGrade(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.appoint;
    }

    //设置踢人限制
    public bool IsKickedOut(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.kickedOut;
    }

    //开放召唤会众
    public bool IsSummonMember(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.summonMembers;
    }

    //设置入会条件
    public bool IsCond(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.cond;
    }

    //申请自动通过
    public bool IsAutoAgree(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.autoJoinSwitch;
    }

    //设置宗祠时间
    public bool IsWorShip(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.worshipTime;
    }

    //公会宣传招募
    public bool IsRecruit(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.recruit;
    }

    //公会交友
    public bool IsAlly(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.ally;
    }

    //操作福地
    public bool IsWar(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.war;
    }

    //建筑操作
    public bool IsBuild(int posID)
    {
        GuildPositionDataItem item = GetUnionPosData(posID);
        if (item == null) {
            return false;
        }
        return item.build;
    }
}
