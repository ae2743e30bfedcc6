/*
 * Loads a table of daily notification times, each with titles and contents in five languages, and
 * sorts it by minute of day. It keeps one notification scheduled through SDKConnecterRoot.
 * CheckPushInfo takes a time in milliseconds since the Unix epoch, picks the next entry more than
 * two minutes ahead (or wraps to the first entry of the next day), schedules it and starts a
 * countdown. When the countdown fires, the handler rebuilds the current time from elapsed real
 * time and calls CheckPushInfo again. The list is filled only by InitAllData, which also creates
 * the timer, so CheckPushInfo returns early until that has run.
 */
using Ionic.Zlib;
using System;
using System.Collections.Generic;

public class PushTime: ASteinDataForm
{
    private static PushTime mInstance;

    /// <summary>
    /// Created on the first call and shared afterwards.
    /// </summary>
    public static PushTime GetInstance()
    {
        if(null == mInstance)
        {
            mInstance = new PushTime();
        }

        return mInstance;
    }

    private SteinTimer mSteinTimer;

    /// <summary>
    /// Real-time clock reading and epoch-millisecond time captured together in CheckPushInfo, so
    /// the timer handler can extrapolate the current time.
    /// </summary>
    private float mCheckTime;
    private long mCheckTick;

    private List<PushTimeInfo> mPushTimeList = new List<PushTimeInfo>();

    protected override IClientData InternalProcessData()
    {        
        PushTimeInfo mPushTimeInfo = new PushTimeInfo();        

        mPushTimeInfo.mTime = ReadInt("Time");

        // Converts an HHMM value to a minute of day, e.g. 1230 becomes 12·60 + 30 = 750.
        mPushTimeInfo.mTime = mPushTimeInfo.mTime / 100 * 60 + mPushTimeInfo.mTime % 100;

        // List order sets the language index later used with GameLangDataForm.sCurLanguageIndex,
        // so titles and contents must keep the same five-column order.
        mPushTimeInfo.mTitle.Add(ReadUTF8("Tittle"));
        mPushTimeInfo.mTitle.Add(ReadUTF8("TittleTW"));
        mPushTimeInfo.mTitle.Add(ReadUTF8("TittleEN"));
        mPushTimeInfo.mTitle.Add(ReadUTF8("TittleTH"));
        mPushTimeInfo.mTitle.Add(ReadUTF8("TittleVI"));

        mPushTimeInfo.mContent.Add(ReadUTF8("Content"));
        mPushTimeInfo.mContent.Add(ReadUTF8("ContentTW"));
        mPushTimeInfo.mContent.Add(ReadUTF8("ContentEN"));
        mPushTimeInfo.mContent.Add(ReadUTF8("ContentTH"));
        mPushTimeInfo.mContent.Add(ReadUTF8("ContentVI"));

        return mPushTimeInfo;
    }

    protected override void InitAllData()
    {
        List<IClientData> allPushTimeInfos = LoadAll();
        foreach (IClientData pushTime in allPushTimeInfos)
        {
            PushTimeInfo pushTimeInfo = pushTime as PushTimeInfo;
            if (null == pushTimeInfo)
            {
                continue;
            }

            mPushTimeList.Add(pushTimeInfo);
        }

        // Ascending order makes the first match in CheckPushInfo the earliest upcoming entry, and
        // index 0 the earliest entry of the next day.
        mPushTimeList.Sort(delegate (PushTimeInfo a, PushTimeInfo b) { return a.mTime.CompareTo(b.mTime); });

        mSteinTimer = SteinTimer.GenerateCountDownTimer();
        mSteinTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
    }

    private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.STE_ON_TMER_REACH)
        {
            mSteinTimer.StopTimer();
            // Adds the elapsed real time in ms, rounded up, to the tick stored at the last check,
            // e.g. 7140.2 s after a check at tick T gives T + 7140200.
            CheckPushInfo(mCheckTick + UnityEngine.Mathf.CeilToInt((UnityEngine.Time.realtimeSinceStartup - mCheckTime) * 1000));
        }
    }

    public void CheckPushInfo(long tick)
    {
        if (null == mPushTimeList || mPushTimeList.Count == 0)
        {
            return;
        }

        mCheckTick = tick;
        mCheckTime = UnityEngine.Time.realtimeSinceStartup;

        System.DateTime nowDate = System.DateTime.Now;

        // The epoch is read as UTC and converted to local time. Multiplying ms by 10000 gives 100
        // ns ticks, so tickDate works out to the local wall-clock time of the given instant.
        long timespan = nowDate.Ticks - new System.DateTime(1970, 1, 1).ToLocalTime().Ticks;

        System.DateTime tickDate = nowDate.AddTicks(tick * 10000 - timespan);

        int minute = tickDate.Hour * 60 + tickDate.Minute;

        PushTimeInfo nextPushInfo = null;

        bool noNearDayPushInfo = false;
        foreach (PushTimeInfo pushInfo in mPushTimeList)
        {
            // Entries within two minutes of now are skipped, e.g. at minute 600 with entries 480
            // and 720, 720 is chosen and the delay is 120·60 = 7200 s.
            if (pushInfo.mTime - 2 > minute)
            {
                noNearDayPushInfo = true;
                nextPushInfo = pushInfo;
                break;
            }
        }

        if(null == nextPushInfo)
        {
            nextPushInfo = mPushTimeList[0];
        }

        SDKConnecterRoot.CallSDKClearPushNotify();

        int pushPeriod = (nextPushInfo.mTime - minute) * 60;

        // The wrap case counts to the next day, e.g. at minute 800 with a first entry of 480:
        // (1440 − 800 + 480)·60 = 67200 s.
        if(!noNearDayPushInfo)
        {
            pushPeriod = (24 * 60 - minute + nextPushInfo.mTime) * 60;
        }        

        string[] pushParams = new string[] {nextPushInfo.mTitle[GameLangDataForm.sCurLanguageIndex], nextPushInfo.mContent[GameLangDataForm.sCurLanguageIndex], pushPeriod.ToString()};
        SDKConnecterRoot.CallSDKPushNotify(pushParams);

        // The countdown is set 60 less than the notification delay, so the next check runs about a
        // minute before the notification is due.
        mSteinTimer.StartTimer(pushPeriod - 60, 0);
    }
}

public class PushTimeInfo : IClientData
{
    /// <summary>
    /// Minute of day after conversion; it also serves as MainKey.
    /// </summary>
    public int mTime;    
    public List<string> mTitle = new List<string>();
    public List<string> mContent = new List<string>();

    public int MainKey
    {
        get { return mTime; }
    }
}
