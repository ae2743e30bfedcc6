/*
 * Holds the client-side state of the gold-order activity in a single shared instance that is
 * created on first use. The other gold-order UIs read its level, ID and paid-flag fields through
 * getters to build requests and to cap the level-up amount. Every value starts at 0 or false until
 * a setter is called.
 */
using Albenor.Commons.Network;
using Ionic.Zlib;
using ProtoGoldOrder;
using UnityEngine;

/// <summary>
/// 积分活动管理类
/// </summary>
public class GoldOrderManager
{
    /// <summary>
    /// Created on the first GetInstance call. Instances made through the public constructor are
    /// separate and are never returned by GetInstance.
    /// </summary>
    private static GoldOrderManager minstance;
    
    private int mLevel;
    private int mMaxLevel;
    private int mActivityID;
    private int mQuestGroupID;
    private int mShopID;
    private bool mIsPay;

    public GoldOrderManager()
    {     
    }

    public static GoldOrderManager GetInstance()
    {
        if (minstance == null)
            minstance = new GoldOrderManager();
        return minstance;
    }

    public void SetLevel(int level)
    {
        mLevel = level;
    }

    public int GetLevel()
    {
        return mLevel;
    }

    public void SetMaxLevel(int maxLevel)
    {
        mMaxLevel = maxLevel;
    }

    public int GetMaxLevel()
    {
        return mMaxLevel;
    }

    public void SetActivityID(int id)
    {
        mActivityID = id;
    }

    public void SetQuestGroupID(int id)
    {
        mQuestGroupID = id;
    }

    public int GetActivityID()
    {
        return mActivityID;
    }

    public int GetQuestGroupID()
    {
        return mQuestGroupID;
    }

    public void SetShopID(int shopID)
    {
        mShopID = shopID;
    }

    public int GetShopID()
    {
        return mShopID;
    }

    public void SetPay(bool isPay)
    {
        mIsPay = isPay;
    }

    public bool IsPay()
    {
        return mIsPay;
    }
}
