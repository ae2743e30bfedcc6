/*
 * Estimates the current server time from the server time at the last sync plus the client time
 * elapsed since then. The single instance registers with SDevidedUpdater, whose FrameUpdate calls
 * resend a sync request every mSysncTime milliseconds. InitClock must run first to set the
 * baselines. ParseSysncMessage resets those baselines when the server answers.
 */
using System;
using UnityEngine;

using Albenor.Commons.Network;
using ProtoBase;

public class ClockManager : IHFUpdateListener
{
    static ClockManager mInstance;

    /// <summary>
    /// 网络传输时间
    /// </summary>
    long mNetworkDelay;

    long mStartClientServerTime;

    /// <summary>
    /// 服务器的世界时间,与服务器对时
    /// </summary>
    public long mServerTime;

    public long mServerStartTick;

    /// <summary>
    /// 与服务器对时间的协议时间间隔
    /// </summary>
    long mSysncTime;

    long mSysncTimeTick;

    int mServerTimeZone;

    public ClockManager()
    {

    }

    public static ClockManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new ClockManager();
            SDevidedUpdater.AddUpdateListener(mInstance);
        }
        return mInstance;
    }

    /// <summary>
    /// 初始化时钟
    /// </summary>
    /// <param name="serverTime"></param>
    /// <param name="syncTime"></param>
    public void InitClock(long serverTime,long syncTime,int serverTimeZone)
    {
        mServerTime = serverTime;
        mSysncTime = syncTime;

        mServerTimeZone = serverTimeZone;

        mStartClientServerTime = Mathf.CeilToInt(Time.realtimeSinceStartup * 1000f);

        mSysncTimeTick = mStartClientServerTime;
        mServerStartTick = System.DateTime.Now.Ticks;
        
        SendSyncMessage();
    }

    public DateTime GetCurServerTime()
    {
        long tickInterval = System.DateTime.Now.Ticks - mServerStartTick;
        // mServerTime is in milliseconds since 1970 (×10000 gives ticks). For example, 1000 ms
        // plus 2 s of elapsed local ticks gives 3 s after the epoch, then mServerTimeZone hours
        // are added.
        DateTime result = new DateTime(1970, 1, 1).AddTicks(mServerTime * 10000L + tickInterval).AddHours(mServerTimeZone);
        return result;
    }

    public virtual void FrameUpdate(float deltaTime)
    {
        // An interval of zero or less turns periodic syncing off.
        if (mSysncTime > 0)
        {
            long curTime = Mathf.CeilToInt(Time.realtimeSinceStartup * 1000f);
            // With mSysncTime = 60000, a new request goes out once more than 60 s have passed
            // since the last one.
            if (curTime - mSysncTimeTick > mSysncTime)
            {
                mSysncTimeTick = curTime;
                SendSyncMessage();
            }
        }
    }

    public void SendSyncMessage()
    {
        C0002_ClockReqMessage reqMsg = new C0002_ClockReqMessage();
        // Sends the estimated current server time in milliseconds.
        reqMsg.reqClock = mServerTime + (Mathf.CeilToInt(Time.realtimeSinceStartup * 1000f) - mStartClientServerTime);
        Notification notify = GameServerHelper.GetInstance().GetMessage(2);
        notify.SetData<C0002_ClockReqMessage>(reqMsg);

        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void ParseSysncMessage(long oldServerTime, long newServerTime)
    {
        if (oldServerTime > 0)
        {
            // Stores half the difference between the two times; for example, 1000 and 1200 give
            // 100.
            mNetworkDelay = (newServerTime - oldServerTime) / 2;
        }
        mServerTime = newServerTime;

        /// 对时回来，设置相关变量值
        mStartClientServerTime = Mathf.CeilToInt(Time.realtimeSinceStartup * 1000f);
        mSysncTimeTick = mStartClientServerTime;
        mServerStartTick = System.DateTime.Now.Ticks;
    }

    public float GetCostTime(long targetServerTime)
    {
        // A target of zero means no target and yields 0 seconds.
        if (targetServerTime == 0)
        { 
            return 0f;
        }

        long nowClientTime = Mathf.CeilToInt(Time.realtimeSinceStartup * 1000f);
        // For example, a target of 5000, a server time of 3000 and 500 ms elapsed give 1500 ms,
        // returned as 1.5 seconds. The result is negative once the target has passed.
        long targetClockTime = targetServerTime - (mServerTime + (nowClientTime - mStartClientServerTime));
        return targetClockTime / 1000f;
    }
}
