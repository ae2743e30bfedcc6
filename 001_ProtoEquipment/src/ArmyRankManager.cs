/*
 * Keeps one shared rank table, the player's current rank id and the highest rank id, all set by
 * AddArmyRankData from server data and read by the rank screens. Lookups scan the list linearly
 * and return null when no entry matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmyRankManager
{
    private static ArmyRankManager armyRankManager;
    private List<ProtoGrade.GradeDataItem> armyRankItems = new List<ProtoGrade.GradeDataItem>();
    public int curArmyRankID;
    public int mMaxID;

    public static ArmyRankManager GetInst()
    {
        if (armyRankManager == null)
        {
            armyRankManager = new ArmyRankManager();
        }
        return armyRankManager;
    }

    /// <summary>
    /// The list must hold at least one entry, because the highest rank id is read from its first
    /// element.
    /// </summary>
    public void AddArmyRankData(List<ProtoGrade.GradeDataItem> gradeItem, int gradeId)
    {
        armyRankItems = gradeItem;
        curArmyRankID = gradeId;
        mMaxID = armyRankItems[0].maxGradeId;
    }

    public List<ProtoGrade.GradeDataItem> GetArmyRankData()
    {
        return armyRankItems;
    }

    public ProtoGrade.GradeDataItem GetArmyRankDataById(int gradeId)
    {
        for (int i = 0; i < armyRankItems.Count; i++)
        {
            if (armyRankItems[i].gradeId == gradeId)
            {
                return armyRankItems[i];
            }
        }
        return null;
    }

    public ProtoGrade.GradeDataItem GetCurArmyRankData()
    {
        // A current rank id of zero or below falls back to the grade 1 entry.
        if (curArmyRankID <= 0)
        {
            for (int i = 0; i < armyRankItems.Count; i++)
            {
                if (armyRankItems[i].gradeId == 1)
                {
                    return armyRankItems[i];
                }
            }
        }
        else
        {
            for (int i = 0; i < armyRankItems.Count; i++)
            {
                if (armyRankItems[i].gradeId == curArmyRankID)
                {
                    return armyRankItems[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the highest rank id, not the number of entries in the list.
    /// </summary>
    public int GetArmRankLength()
    {
        return mMaxID;
    }
}
