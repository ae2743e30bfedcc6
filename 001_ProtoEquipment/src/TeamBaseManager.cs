/*
 * Keeps the catalogue of team targets sent by the server and answers lookups on it for the team
 * UI. setInfo stores the raw item list, and setBaseList folds it into two lists of TeamBaseInfo
 * keyed by targetType and targetId: teamBaseList holds every target, and teamMyList holds only
 * items whose minLevel the current character has reached. Each entry collects one [minLevel,
 * maxLevel, indexId] triple per matching item. Name, member-count and goId lookups read
 * teamBaseList, while type, target, level-range and index lookups read teamMyList.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoTeam;
using UnityEngine;

public class TeamBaseManager
{
    private static TeamBaseManager _instance;
    private string roleID = RoleCharacter.GetInstance().CharacterId;
    /// <summary>
    /// Raw server items from the last setInfo call. setBaseList rebuilds both lists from these, so
    /// it can be rerun without new data.
    /// </summary>
    List<TeamBaseItem> notify = new List<TeamBaseItem>();
    /// <summary>
    /// One team target, identified by the pair targetType and targetId. Its scalar fields come from
    /// the first item that created it.
    /// </summary>
    public class TeamBaseInfo
    {
        public int targetType;
        public int targetId;
        public int indexId;
        public string targetName;
        public int minMember;
        public int maxMember;
        public List<int[]> levelLimitList; //int数组中，第一个属性为最低等级，第二个参数是最高等级，第三个是IndexID
        public int goId;
    }

    public List<TeamBaseInfo> teamBaseList = new List<TeamBaseInfo>(); //总队伍列表
    public List<TeamBaseInfo> teamMyList = new List<TeamBaseInfo>();   //我的队伍列表

    /// <summary>
    /// Removes the entries themselves, whereas setBaseList only empties their level lists. The next
    /// setBaseList then creates fresh entries.
    /// </summary>
    public void ClearTeamInfo()
    {
        if (null != teamBaseList)
            teamBaseList.Clear();
        if (null != teamMyList)
            teamMyList.Clear();
    }

    public static TeamBaseManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new TeamBaseManager();
        }
        return _instance;
    }

    /// <summary>
    /// The list is kept by reference, not copied, and both target lists are rebuilt at once.
    /// </summary>
    public void setInfo(List<TeamBaseItem> teamBaseItem)
    {

        notify = teamBaseItem;
        setBaseList();
   }

    //设置队伍列表
    public void setBaseList()
    {
        // Existing entries are kept but their level ranges are emptied, so a rerun does not add
        // the same triple twice. An entry that no item qualifies for any more stays, with an empty
        // level list.
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            teamBaseList[i].levelLimitList.Clear();
        }

        for (int i = 0; i < teamMyList.Count; i++)
        {
            teamMyList[i].levelLimitList.Clear();
        }

        for (int i = 0; i < notify.Count; i++)
        {
            // temp and temp2 stay true when no entry in the respective list matched, and then a
            // new entry is created below.
            bool temp = true;
            bool temp2 = true;
            for (int j = 0; j < teamBaseList.Count; j++)
            {
                if (notify[i].targetType == teamBaseList[j].targetType && notify[i].targetId == teamBaseList[j].targetId)
                {
                    int[] level = new int[3];
                    level[0] = notify[i].minLevel;
                    level[1] = notify[i].maxLevel;
                    level[2] = notify[i].indexId;
                    teamBaseList[j].levelLimitList.Add(level);
                    temp = false;
                }
            }
            for (int j = 0; j < teamMyList.Count; j++)
            {
                // The level is read at call time, so rerunning setBaseList after a level-up admits
                // more ranges. Example: items (type 1, id 5, levels 10-20, index 7) and (type 1,
                // id 5, levels 30-40, index 8) at level 25 give teamBaseList one entry with both
                // triples, and teamMyList one entry with only [10,20,7].
                if (notify[i].targetType == teamMyList[j].targetType && notify[i].targetId == teamMyList[j].targetId && RoleCharacter.GetInstance().Level >= notify[i].minLevel)
                {
                    int[] level = new int[3];
                    level[0] = notify[i].minLevel;
                    level[1] = notify[i].maxLevel;
                    level[2] = notify[i].indexId;
                    teamMyList[j].levelLimitList.Add(level);
                    temp2 = false;
                }
            }
            if (temp)
            {
                TeamBaseInfo tempList = new TeamBaseInfo();
                tempList.targetType = notify[i].targetType;
                tempList.targetId = notify[i].targetId;
                tempList.indexId = notify[i].indexId;
                tempList.targetName = notify[i].targetName;
                tempList.minMember = notify[i].minMember;
                tempList.maxMember = notify[i].maxMember;
                tempList.goId = notify[i].goId;
                tempList.levelLimitList = new List<int[]>();
                int[] level = new int[3];
                level[0] = notify[i].minLevel;
                level[1] = notify[i].maxLevel;
                level[2] = notify[i].indexId;
                tempList.levelLimitList.Add(level);
                teamBaseList.Add(tempList);

            }
            // The same level check applies here, so an item whose minLevel exceeds the character's
            // level never creates an entry in teamMyList.
            if (temp2 && RoleCharacter.GetInstance().Level >= notify[i].minLevel)
            {
                TeamBaseInfo tempList = new TeamBaseInfo();
                tempList.targetType = notify[i].targetType;
                tempList.targetId = notify[i].targetId;
                tempList.indexId = notify[i].indexId;
                tempList.targetName = notify[i].targetName;
                tempList.minMember = notify[i].minMember;
                tempList.maxMember = notify[i].maxMember;
                tempList.goId = notify[i].goId;
                tempList.levelLimitList = new List<int[]>();
                int[] level = new int[3];
                level[0] = notify[i].minLevel;
                level[1] = notify[i].maxLevel;
                level[2] = notify[i].indexId;
                tempList.levelLimitList.Add(level);
                teamMyList.Add(tempList);
            }
            
        }

    }

    /// <summary>
    /// Returns the first matching name from teamBaseList, or null when none matches;
    /// getTeamTargetNameByIndex returns an empty string instead.
    /// </summary>
    public string getTeamTargetNameByID(int type, int id)
    {
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            if (teamBaseList[i].targetType == type && teamBaseList[i].targetId == id)
            {
                return teamBaseList[i].targetName;
            }
        }
        return null;
    }

    public string getTeamTargetNameByIndex(int index)
    {
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            int mIndex = teamBaseList[i].indexId;
            if (mIndex == index)
            {
                return teamBaseList[i].targetName;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Matches only the entry-level indexId, which belongs to the item that created the entry.
    /// Index ids of later items for the same target are stored only inside levelLimitList and are
    /// not found here.
    /// </summary>
    public TeamBaseInfo GetTeamInfoByIndexID(int index)
    {
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            int mIndex = teamBaseList[i].indexId;
            if (mIndex == index)
            {
                return teamBaseList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Maps target types 0 to 8 to localized strings; any other value yields null.
    /// </summary>
    public string getTargetTypeNameByID(int targetType)
    {
        switch (targetType)
        {
            case 0:
                return ManualLangCommon.GetString(418);
            case 1:
                return  ManualLangCommon.GetString(419);
            case 2:
                return ManualLangCommon.GetString(1000910);
            case 3:
                return  ManualLangCommon.GetString(420);
            case 4:
                return   ManualLangCommon.GetString(421);
            case 5:
                return  ManualLangCommon.GetString(770);
            case 6:
                return  ManualLangCommon.GetString(94121);
            case 7:
                return ManualLangCommon.GetString(1000752);
            case 8:
                return ManualLangCommon.GetString(1000911);
        }
        return null;
    }

    /// <summary>
    /// Both member-count lookups return 0 for an unknown target, so the result alone does not tell
    /// it apart from a real count of 0.
    /// </summary>
    public int GetTargetMaxMemberCountByID(int type, int id)
    {
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            if (teamBaseList[i].targetType == type && teamBaseList[i].targetId == id)
            {
                return teamBaseList[i].maxMember;
            }
        }
        return 0;
    }

    public int GetTargetMinMemberCountByID(int type, int id)
    {
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            if (teamBaseList[i].targetType == type && teamBaseList[i].targetId == id)
            {
                return teamBaseList[i].minMember;
            }
        }
        return 0;
    }

    /// <summary>
    /// Each distinct target type the character qualifies for, with duplicates removed by Distinct.
    /// </summary>
    public List<int> AllTargetTypeList()
    {
        List<int> targetTypeList = new List<int>();
        for (int i = 0; i < teamMyList.Count; i++)
        {
            targetTypeList.Add(teamMyList[i].targetType);
        }
        List<int> results = targetTypeList.Distinct().ToList();
        return results;
    }

    public List<int> getTargetListByType(int type)
    {
        List<int> targetlist = new List<int>();
        for (int i = 0; i < teamMyList.Count; i++)
        {
            if (teamMyList[i].targetType == type)
            {
                targetlist.Add(teamMyList[i].targetId);
            }
        }
        return targetlist;
    }

    /// <summary>
    /// Returns the entry's live list, not a copy, so setBaseList clears it in place and any change
    /// by the caller alters the manager's data. Returns null when the target is absent.
    /// </summary>
    public List<int[]> getLevelLimitList(int type, int id)
    {
        for (int i = 0; i < teamMyList.Count; i++)
        {
            if (teamMyList[i].targetType == type && teamMyList[i].targetId == id)
            {
                return teamMyList[i].levelLimitList;
            }
        }
        return null;
    }

    /// <summary>
    /// Picks the triple whose first element equals minLevel and returns its third element. In the
    /// setBaseList example, getIndexID(1, 5, 10) gives 7, and minLevel 30 gives -1 at level 25.
    /// </summary>
    public int getIndexID(int type, int target, int minLevel)
    {
        for (int i = 0; i < teamMyList.Count; i++)
        {
            if (teamMyList[i].targetType == type && teamMyList[i].targetId == target)
            {
                for (int j = 0; j < teamMyList[i].levelLimitList.Count; j++)
                {
                    if (teamMyList[i].levelLimitList[j][0] == minLevel)
                    {
                        return teamMyList[i].levelLimitList[j][2];
                    }
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the entry-level indexId, but -1 when the entry's level list is empty, which happens
    /// when a rebuild finds no qualifying item for it.
    /// </summary>
    public int GetIndexID(int type, int target)
    {
        for (int i = 0; i < teamMyList.Count; i++)
        {
            if (teamMyList[i].targetType == type && teamMyList[i].targetId == target)
            {
                if (teamMyList[i].levelLimitList.Count > 0)
                {
                    return teamMyList[i].indexId;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Reads teamBaseList, so it also works for targets the character cannot join yet; returns 0
    /// when absent.
    /// </summary>
    public int GetTeamGoID(int type, int targetID)
    {
        for (int i = 0; i < teamBaseList.Count; i++)
        {
            if (teamBaseList[i].targetType == type && teamBaseList[i].targetId == targetID)
            {
                return teamBaseList[i].goId;
            }
        }
        return 0;
    }
}
