/*
 * Lazily created singleton that caches the latest auction info message and works out price bounds
 * from the per-token ratios in that message.
 */
using UnityEngine;
using ProtoAuction;


public class AuctionManager
{
    private static AuctionManager mInstance;

    public C0850_AuctionInfoNotifyMessage mAuctionNotifyMsg;

    public AuctionManager()
    { }

    public static AuctionManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new AuctionManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Replaces any earlier message; AuctionMainPanel reads it in OnStart.
    /// </summary>
    public void AddAuctionNotifyMsg(C0850_AuctionInfoNotifyMessage msg)
    {
        mAuctionNotifyMsg = msg;
    }

    public C0850_AuctionInfoNotifyMessage GetAuctionNotifyMsg()
    {
        if (mAuctionNotifyMsg != null)
        {
            return mAuctionNotifyMsg;
        }
        return null;
    }

    //获取交易系数有误默认为0.5；
    private float GetMinRatio(int tokenType)
    {
        // When the server protocol version is 11 or below, the message's prices are not read and
        // the default is used.
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion <= 11)
        {
            return 0.5f;
        }

        for (int i = 0; i < mAuctionNotifyMsg.prices.Count; i++)
        {
            AuctionPriceItem item = mAuctionNotifyMsg.prices[i];
            if (item.tokenType == tokenType)
            {
                return item.minRatio;
            }
        }
        return 0.5f;
    }

    //获取交易系数有误默认为2；
    private float GetMaxRatio(int tokenType)
    {
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion <= 11)
        {
            return 2.0f;
        }
        for (int i = 0; i < mAuctionNotifyMsg.prices.Count; i++)
        {
            AuctionPriceItem item = mAuctionNotifyMsg.prices[i];
            if (item.tokenType == tokenType)
            {
                return item.maxRatio;
            }
        }
        return 2.0f;
    }

    /// <summary>
    /// Example: price 100 with ratio 0.5 gives 50, while price 3 gives (int)1.5 = 1, which is
    /// raised to the floor of 2.
    /// </summary>
    public int GetMinPrice(int tokenType, int price)
    {
        float ratio = GetMinRatio(tokenType);
        int value = (int)(price * ratio);
        return Mathf.Max(2, value);
    }

    /// <summary>
    /// No floor applies here, and the cast drops fractions: price 100 with the default ratio 2
    /// gives 200, and 101 with ratio 1.5 gives 151.5, which becomes 151.
    /// </summary>
    public int GetMaxPrice(int tokenType, int price)
    {
        float ratio2 = GetMaxRatio(tokenType);

        return (int)(price * ratio2);
    }
}
