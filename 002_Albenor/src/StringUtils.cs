/*
 * Formatting helpers that turn numbers into display text: a "cur/max" progress string,
 * thousands-grouped integers, and a colon-separated time of days, hours, minutes and seconds in
 * which each part can be hidden.
 */
using UnityEngine;
using System.Text;


public class StringUtils {
    protected const string PROGRESS_STR_FORMAT = "{0}/{1}";

    public static string GetProgressStr(int cur, int max) {
        return string.Format(PROGRESS_STR_FORMAT, cur, max);
    }

    public static string GetWestenNumStr(int num) {
        // Recurses on the part above 1000 and pads each lower group to three digits. So 1234567
        // gives "1,234,567" and 1005 gives "1,005", while negative numbers skip this branch and
        // print ungrouped.
        if (num >= 1000) {
            int cur = num % 1000;
            int next = num / 1000;
            return GetWestenNumStr(next) + "," + cur.ToString("D3");
        }
        return num.ToString();
    }

    /// <summary>
    /// 返回格式 00:00:00:00 , 天、时、分、秒
    /// </summary>
    public static string GetTimeStr(float time,bool isShowDay = true,bool isShowHour=true,bool isShowMimute=true,bool isShowSencond=true) {
        int dTime = -1;
        int hTime = -1;
        int mTime = -1;
        int sTime = -1;
        string dstr = string.Empty;
        string hstr = string.Empty;
        string mstr = string.Empty;
        string sstr = string.Empty;
        // Time is rounded up to whole seconds, and a hidden unit is absorbed by the next smaller
        // one. For example, 90000 with days hidden gives "25:00:00", and 3725.2 with all parts
        // shown gives "00:01:02:06". Padding adds a zero only below 10.
        int timeUp = Mathf.CeilToInt(time);
        dTime = timeUp / 86400;
        hTime = isShowDay? (timeUp % 86400 / 3600) : (timeUp/3600);
        mTime = isShowHour? (timeUp % 86400 % 3600 / 60) :(timeUp / 60);
        sTime = isShowMimute? (timeUp % 86400 % 3600 % 60) : timeUp;
        dstr = dTime < 10 ? "0" + dTime : dTime.ToString();
        hstr = hTime < 10 ? "0" + hTime : hTime.ToString();
        mstr += mTime < 10 ? "0" + mTime : mTime.ToString();
        sstr += sTime < 10 ? "0" + sTime : sTime.ToString();

        StringBuilder sb = new StringBuilder();
        if (isShowDay)
        {
            sb.Append(dstr);
        }
        if (isShowHour)
        {
            // Colons go only between parts actually appended, so hiding days makes the text start
            // with hours.
            if (sb.Length > 0)
            {
                sb.Append(":");
            }
            sb.Append(hstr);            
        }
        if (isShowMimute)
        {
            if (sb.Length > 0)
            {
                sb.Append(":");
            }
            sb.Append(mstr);
        }
        if (isShowSencond)
        {
            if (sb.Length > 0)
            {
                sb.Append(":");
            }
            sb.Append(sstr);
        }
        return sb.ToString();
    }
}
