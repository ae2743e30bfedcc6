/*
 * Holds arena state shared between screens through a lazily created singleton. Division thresholds
 * come from the 0684 notify message and are searched by score to find the current division or
 * detect a promotion. The 0699 opponent message is parked here for the battle UI. A second part
 * tracks melee-four players by role id, with their team and score, and calls the ssd delegate
 * after a score update or a clear.
 */
using ProtoArena;
using System.Collections.Generic;

/// <summary>
/// One arena tier. mScore is the minimum score that reaches it, mType its phase, and mIndex the
/// star within that phase out of mStarMax.
/// </summary>
public class Division {
    public int mType;
    public string mName;
    public int mScore;
    public int mQuality;
    public int mIndex;
    public int mStarMax;

    /// <summary>
    /// With a quality of 0 or less, a fixed color prefix is used, switching to the general text
    /// color when isBlack is set. Otherwise the prefix comes from the quality's color.
    /// </summary>
    public string Name(bool isBlack = false) {
        if (mQuality <= 0) {
            return (isBlack ? CommonTools.General : "[FFFFFF]") + mName;
        }
        return CommonTools.GetColorByQuality(mQuality) + mName;
    }
}

public class MeleePlayer {
    public int mTeamID;
    public int mID;
    public int mScore;
}

public class Battle1v1Data {
    private static Battle1v1Data mInstance;

    public List<string> mSelfRoleIDs;
    public List<string> mTargetRoleIDs;
    public C0699_ArenaDarkTargetDataNotifyMessage mMsg0699;

    public Division mCurDivision;
    private List<Division> mDivisions = new List<Division>();
    /// <summary>
    /// Wait, mReachNum is only stored here.
    /// </summary>
    public int mReachNum;

    /// <summary>
    /// Keyed by role id. An entry is added once, and only its score changes afterwards.
    /// </summary>
    public Dictionary<int, MeleePlayer> mMeleePlayers = new Dictionary<int, MeleePlayer>(new Albenor.IntEqualityComparer());
    public List<int> mMeleeFourMyIDs = new List<int>();

    public const int TYPE_1V1 = 1;
    public const int TYPE_2V2 = 2;
    public const int TYPE_3V3 = 3;
    public int mMyTeamID;
    public int mMeleeFourTime;
    public int mMeleeFourIntroLevel;

    public bool mIsAutoFindTarget;

    public SteinSimpleDele ssd;

    /// <summary>
    /// Created on the first call, and every later call returns that same object.
    /// </summary>
    public static Battle1v1Data GetInstance() {
        if (mInstance == null) {
            mInstance = new Battle1v1Data();
        }
        return mInstance;
    }

    /// <summary>
    /// Phase numbers outside 1 to 6, such as 0 or 7, fall back to the first icon.
    /// </summary>
    public string GetDivisionIcon(int division) {
        switch (division) {
            case 1:
                return "Group_1Novice";
            case 2:
                return "Group_2Bronze";
            case 3:
                return "Group_3Silver";
            case 4:
                return "Group_4Gold";
            case 5:
                return "Group_5Platinum";
            case 6:
                return "Group_6Diamond";
        }
        return "Group_1Novice";
    }

    /// <summary>
    /// Replaces the whole list in message order. GetDivision relies on that order rising by score.
    /// </summary>
    public void SetDivisionData(C0684_ArenaIntegralDataNotifyMessage msg) {
        mDivisions.Clear();
        for (int i = 0; i < msg.integralDataItems.Count; i++) {
            IntegralDataItem item = msg.integralDataItems[i];
            Division division = new Division();
            division.mType = item.phase;
            division.mName = item.name;
            division.mScore = item.integral;
            division.mQuality = item.qualityType;
            division.mIndex = item.star;//相对于当前段的
            division.mStarMax = item.maxStar;
            mDivisions.Add(division);
        }
    }

    public void UpdateDivision(int score) {
        mCurDivision = GetDivision(score);
    }

    /// <summary>
    /// Scans from the end and returns the first division whose threshold the score meets. With
    /// thresholds 0, 100 and 250, a score of 180 returns the 100 entry. A score below the first
    /// threshold, or an empty list, returns null.
    /// </summary>
    public Division GetDivision(int score) {
        for (int i = mDivisions.Count - 1; i >= 0; i -= 1) {
            Division d = mDivisions[i];
            if (score >= d.mScore) {
                return d;
            }
        }
        return null;
    }

    /// <summary>
    /// Compares the division at score-1 with the one at score. With thresholds 0 and 100, a score
    /// of 100 compares the 0 entry to the 100 entry, and the result is true if the phase or the
    /// star rose. It returns false if either lookup is null, or if UpdateDivision has not yet set
    /// mCurDivision.
    /// </summary>
    public bool IsLevelup(int score) {
        Division oldDivision = GetDivision(score - 1);
        Division newDivision = GetDivision(score);

        if (oldDivision == null || mCurDivision == null || newDivision == null) {
            return false;
        }
        return (newDivision.mType > oldDivision.mType || newDivision.mIndex > oldDivision.mIndex);
    }

    /// <summary>
    /// Duplicate role ids are ignored, so the first team id given for a player is kept.
    /// </summary>
    public void AddMeleePlayer(int teamID, int roleID) {
        if (mMeleePlayers.ContainsKey(roleID)) {
            return;
        }
        MeleePlayer player = new MeleePlayer();
        player.mTeamID = teamID;
        player.mID = roleID;
        player.mScore = 0;
        mMeleePlayers.Add(roleID, player);
    }

    public MeleePlayer GetMeleeFourPlayer(int roleID) {
        if (mMeleePlayers.ContainsKey(roleID) == false) {
            return null;
        }
        return mMeleePlayers[roleID];
    }

    public int GetMeleeFourPlayerScore(int roleID) {
        MeleePlayer player = GetMeleeFourPlayer(roleID);
        if (player == null) {
            return 0;
        }
        return GetStar(player.mTeamID, player.mScore);
    }

    /// <summary>
    /// Scores for role ids that were never added are skipped. The ssd listener is called even when
    /// nothing matched, and any exception it throws is logged rather than passed on.
    /// </summary>
    public void UpdateMeleeFourScore(ProtoMeleeFour.C1526_MeleeFourScoreNotifyMessage msg) {
        for (int i = 0; i < msg.items.Count; i++) {
            ProtoMeleeFour.MeleeFourScoreItem item = msg.items[i];
            if (mMeleePlayers.ContainsKey(item.roleId) == false) {
                continue;
            }
            mMeleePlayers[item.roleId].mScore = item.score;
        }
        try {
            if (ssd != null) {
                ssd();
            }
        }
        catch (System.Exception ex) {
            UnityEngine.Debug.LogError(ex);
        }
    }

    /// <summary>
    /// Starts at -1 so that any score of 0 or more can win. On a tie, the first one seen in
    /// dictionary enumeration is kept. An empty dictionary returns null.
    /// </summary>
    public MeleePlayer GetMeleePlayerForMaxScore() {
        MeleePlayer player = null;
        int maxScore = -1;
        foreach (int roleID in mMeleePlayers.Keys) {
            if (maxScore < mMeleePlayers[roleID].mScore) {
                maxScore = mMeleePlayers[roleID].mScore;
                player = mMeleePlayers[roleID];
            }
        }
        return player;
    }

    public void AddMyTeamID(int roleID) {
        if (mMeleeFourMyIDs.Contains(roleID)) {
            return;
        }
        mMeleeFourMyIDs.Add(roleID);
    }

    /// <summary>
    /// Here the ssd call is not wrapped in try/catch as it is in UpdateMeleeFourScore, so an
    /// exception from the listener reaches the caller.
    /// </summary>
    public void ClearMeleeFour() {
        mMeleePlayers.Clear();
        mMeleeFourMyIDs.Clear();
        if (ssd != null) {
            ssd();
        }
    }

    /// <summary>
    /// Packs team and score into one int. For example, team 2 with score 37 gives 20037.
    /// </summary>
    public int GetStar(int teamID, int score) {
        return teamID * 10000 + score;
    }
}
