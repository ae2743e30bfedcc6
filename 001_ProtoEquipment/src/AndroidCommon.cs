/*
 * Static helpers that reach the current Unity player activity through AndroidJavaClass and call
 * Java methods on it or on other Java classes. Every method skips the Java call in the editor,
 * either returning at once or returning a default. Most wrap the call in try/catch and only log
 * failures. CallAndroidStatic and CallScanDicm have no catch, so their exceptions reach the
 * caller. GetEmuResult keeps its first result in a static field, while the other methods query the
 * device on each call.
 */
using System;
using UnityEngine;

public class AndroidCommon
{
    /// <summary>
    /// A value of -1 means not yet queried. GetEmuResult stores any result here, including 0 from
    /// the editor or from a failed call, so later calls skip Java.
    /// </summary>
    private static int sEmuResult = -1;

    public static void CallAndroid(string method, params object[] args)
    {
        if (Application.isEditor)
            return;
        try
        {
            using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var curAct = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // args become the Java call's arguments in order, so the named activity method
                    // must accept them. A missing method throws, and the exception is logged
                    // together with the method name.
                    curAct.Call(method, args);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e + " " + method);
        }
    }

    public static void CallAndroidStatic(string name, string method, params object[] args)
    {
        if (Application.isEditor)
            return;
        using (var cls = new AndroidJavaClass(name))
        {
            cls.CallStatic(method, args);
        }
    }

    public static MemoryInfo GetSystemMemory()
    {
        MemoryInfo memoryInfo = null;
        if (!Application.isEditor)
        {
            try
            {
                using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (var curAct = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        memoryInfo = new MemoryInfo();
                        // The activity returns one slash-separated string, read in order as
                        // available memory, low-memory flag and threshold. For example,
                        // "1024/false/256" gives 1024, false and 256. Fewer than three parts, or a
                        // part that does not parse, throws and leads to a null result.
                        string[] ss = curAct.Call<string>("getSystemAvailMem").Split('/');
                        memoryInfo.availMem = long.Parse(ss[0]);
                        memoryInfo.lowMemory = bool.Parse(ss[1]);
                        memoryInfo.threshold = long.Parse(ss[2]);
                        Debug.logger.Log(memoryInfo);
                        return memoryInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
                // Any Java or parse failure yields null, so callers must handle a null MemoryInfo
                // on a device too.
                memoryInfo = null;
            }
        }
        return memoryInfo;
    }

    public static string GetAndroidResolution()
    {
        if (!Application.isEditor)
        {
            try
            {
                using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (var curAct = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        return curAct.Call<string>("getResolution");
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        // Null in the editor or when the Java call throws.
        return null;
    }

    public static void CallMSDKURL(string urlStr)
    {
        if (Application.isEditor)
        {
            return;
        }

        try
        {
            AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            //Activity对象
            AndroidJavaObject curAct = cls.GetStatic<AndroidJavaObject>("currentActivity");
            //webView对象
            AndroidJavaClass cls2 = new AndroidJavaClass("com.tencent.slugsdk.webview.X5WebViewAdapter");
            // Calls the web-view class's static method with the activity, the URL, the integer 1
            // and two app ID strings. Failures are logged with a fixed tag instead of the method
            // name.
            cls2.CallStatic("openIngameCommunityByUrl", curAct, urlStr, 1, "YOUR_QQ_APP_ID", "YOUR_WECHAT_APP_ID");
        }
        catch (Exception ex)
        {
            Debug.LogError(ex + " OpenMSDKURL");
        }
    }

    public static void CallScanDicm(string path, string fileName)
    {
        if (Application.isEditor)
        {
            return;
        }

        using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var curAct = cls.GetStatic<AndroidJavaObject>("currentActivity");

            // The object only serves to reach the static scanFile, which asks Android's media
            // scanner to index the directory path, with no MIME types and no completion callback.
            using (var clsMedia = new AndroidJavaObject("android.media.MediaScannerConnection", curAct, null))
            {
                clsMedia.CallStatic("scanFile", curAct, new string[] { path }, null, null);
            }
            // The activity's ScanPicFile then gets the full file path; for example, "/x/pics" and
            // "a.png" give "/x/pics/a.png".
            curAct.Call("ScanPicFile", new string[] { path + "/" + fileName });
        }
    }

    public static int GetEmuResult()
    {
        // Only the first call queries Java. A failed query is stored as 0 and is not retried.
        if (sEmuResult != -1)
            return sEmuResult;
        int result = 0;
        if (!Application.isEditor)
        {
            try
            {
                using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (var curAct = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        result = curAct.Call<int>("GetEmuResult");
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        sEmuResult = result;
        return result;
    }

    public static int GetNotchHeight()
    {
        int result = 0;
        if (!Application.isEditor)
        {
            try
            {
                using (var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject curAct = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        result = curAct.Call<int>("GetNotchHeight");
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        // Returns 0 in the editor or when the call fails, so 0 also stands for failure.
        return result;
    }
}
