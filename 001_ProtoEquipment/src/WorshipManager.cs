/*
 * Keeps a static npc id and a one-shot flag. When the flag is set, AutoWorship clears it and
 * starts worship navigation to the stored npc, so setting the flag allows at most one trip.
 */
using UnityEngine;

public class WorshipManager
{

    private static WorshipManager mInstance = null;
    static string mNpcId;
    public static bool mIsCanGoMapPso=false;

    public static WorshipManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new WorshipManager();
        }
        return mInstance;
    }

    public void AutoWorship()
    {
        if (mIsCanGoMapPso==true)
        {
            mIsCanGoMapPso = false;
            if (!string.IsNullOrEmpty(mNpcId))
            {
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(Vector3.zero, NavSession.NavFlag.Worship, "-1", mNpcId), 0f);
            }
        }
    }

    public void AddNpcId(string npcid)
    {
        mNpcId = npcid;
    }

    public bool IsCanGoMapPso
    {
        set { mIsCanGoMapPso = value; }
    }
}
