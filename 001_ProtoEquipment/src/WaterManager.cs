/*
 * Keeps one lazily created WaterManager shared by all callers, whose public rank fields are plain
 * shared state; GetInst builds it on the first call.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class WaterManager
{
    private static WaterManager s_WaterManager;
    public int mRank;
    public int mServerRank;
    public int mBosrdRank;

    public static WaterManager GetInst()
    {
        if (s_WaterManager == null)
        {
            s_WaterManager = new WaterManager();
        }

        return s_WaterManager;
    }
}
