/*
 * Holds arena state that several screens share: one lazily created instance carries a current
 * rank, and the static mIsWin flag is read by ArenaResultUI when it starts.
 */
using UnityEngine;
using ProtoArena;
using ProtoAsyncArena;
using ProtoRole;
using ProtoCommon;

public class ArenaInfoManager
{
    public ArenaInfoManager() { }

    public static ArenaInfoManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new ArenaInfoManager();
        }
        return mInstance;
    }

    private static ArenaInfoManager mInstance = null;

    public static bool mIsWin = false;

    public int mCurRank = 0;
}
