/*
 * Static time helpers that convert millisecond Unix timestamps to local DateTime and report the
 * current Unix seconds. They also estimate server time by adding the real time elapsed since the
 * last SetServerTime call to the time the server reported.
 */
using System;
using UnityEngine;

public class SteinTime
{
    private static DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, 0);
    /// <summary>
    /// The epoch is shifted to local time, so converted timestamps are local; for example, 86400000
    /// ms gives one day after the local epoch.
    /// </summary>
    private static DateTime localDtStart = TimeZone.CurrentTimeZone.ToLocalTime(dtStart);
    private static DateTime serverDataTime;
    public static DateTime JavaTimeStampToDate(long timeStamp) {
        TimeSpan ts = new TimeSpan(timeStamp * TimeSpan.TicksPerMillisecond);
        DateTime dt = localDtStart.Add(ts);
        return dt;
    }
    public static DateTime Now {
        get {
            return DateTime.Now;
        }
    }

    public static string TimeStampString {
        get {
            return TimeStamp.ToString();
        }
    }
    public static long TimeStamp {
        get {
            return Convert.ToInt64((DateTime.UtcNow - dtStart).TotalSeconds);
        }
    }
    public static int TimeStampInt {
        get {
            // Convert.ToInt32 throws OverflowException once the seconds exceed Int32.MaxValue.
            return Convert.ToInt32((DateTime.UtcNow - dtStart).TotalSeconds);
        }
    }
    public static void SetServerTime(long serverTime) {
        serverDataTime = JavaTimeStampToDate(serverTime);
        _serverTime = Time.realtimeSinceStartup;
    }
    private static float _serverTime = 0f;
    public static DateTime ServerNow {
        get {
            // Elapsed real seconds become ticks; for example, 2.5 s gives 25,000,000 ticks added
            // to the stored server time.
            TimeSpan ts = new TimeSpan((long)((Time.realtimeSinceStartup - _serverTime) * TimeSpan.TicksPerSecond));
            return serverDataTime.Add(ts);
        }
    }
}
