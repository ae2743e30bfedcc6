/*
 * Reads device facts through Unity's Java bridge on Android: memory figures, an MD5 of the app's
 * signing certificate, and the last-modified time of classes.dex inside the package. GetContext
 * finds the current Unity activity once and keeps it in a static field that every query reuses.
 * Each memory query asks the activity for its "activity" system service. Memory sizes come back in
 * megabytes. The total is cached after its first positive read. Failures in the memory, signature
 * and classes.dex readers are caught and give a fallback value (SystemInfo.systemMemorySize, null
 * or 0). The two memory-class getters have no try block.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;

namespace Albenor
{
    public class MemoryInfoUtil
    {
        /// <summary>
        /// Bytes in one megabyte (1024 × 1024), used to turn the byte counts from Android's
        /// MemoryInfo into megabytes.
        /// </summary>
        private const UInt32 kMegabyte = 1048576;
        private const string ACTIVITY_JAVA_CLASS = "com.unity3d.player.UnityPlayer";

        /// <summary>
        /// Cached total memory in megabytes; 0 means it has not been read yet.
        /// </summary>
        static int totalMemory = 0;

        /// <summary>
        /// The activity found by the first GetContext call, reused by every later call.
        /// </summary>
        static AndroidJavaObject context;

        protected static AndroidJavaObject GetContext()
        {
            if (context == null)
            {
                using (AndroidJavaClass playerClass = new AndroidJavaClass(ACTIVITY_JAVA_CLASS))
                {
                    context = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
            return context;
        }

        /// <summary>
        /// Returns a new ActivityManager.MemoryInfo filled in by getMemoryInfo; the caller must
        /// dispose it, and the activity manager is disposed here.
        /// </summary>
        static AndroidJavaObject getMemoryInfo()
        {
            AndroidJavaObject context = GetContext();
            using (AndroidJavaObject actMgr = context.Call<AndroidJavaObject>("getSystemService", "activity"))
            {
                AndroidJavaObject memoInfo = new AndroidJavaObject("android.app.ActivityManager$MemoryInfo");
                actMgr.Call("getMemoryInfo", memoInfo);
                return memoInfo;
            }
        }

        public static int getAvailMemory()
        {
            try
            {
                using (var memInfo = getMemoryInfo())
                {
                    // Integer division truncates, so an availMem of 3221225472 bytes gives
                    // 3221225472 / 1048576 = 3072.
                    return (int)(memInfo.Get<long>("availMem") / kMegabyte);
                }
            }
            catch (Exception e)
            {
                // On any failure, such as not running on Android, falls back to Unity's figure,
                // which is also given in megabytes.
                return SystemInfo.systemMemorySize;
            }

        }

        /// <summary>
        /// 单位M
        /// </summary>
        /// <returns></returns>
        public static int getTotalMemory()
        {
            try
            {
                // A read that rounds down to 0 MB is not cached, so the next call will query
                // again.
                if (totalMemory > 0) return totalMemory;
                using (var memInfo = getMemoryInfo())
                {
                    totalMemory = (int)(memInfo.Get<long>("totalMem") / kMegabyte);
                    return totalMemory;
                }
            }
            catch (Exception e)
            {
                return SystemInfo.systemMemorySize;
            }
        }

        /// <summary>
        /// Returns the per-app heap class in megabytes from ActivityManager. There is no try block
        /// here, so bridge exceptions reach the caller.
        /// </summary>
        public static int getMemoryClass()
        {
            AndroidJavaObject context = GetContext();
            using (AndroidJavaObject actMgr = context.Call<AndroidJavaObject>("getSystemService", "activity"))
            {
                return actMgr.Call<int>("getMemoryClass");
            }
        }

        public static int getLargeMemoryClass()
        {
            AndroidJavaObject context = GetContext();
            using (AndroidJavaObject actMgr = context.Call<AndroidJavaObject>("getSystemService", "activity"))
            {
                return actMgr.Call<int>("getLargeMemoryClass");
            }
        }

        /// <summary>
        /// Returns the MD5 of the first signing certificate as uppercase hex without separators, or
        /// null when there is no signature or any call fails.
        /// </summary>
        public static string GetSignature()
        {
            try
            {
                AndroidJavaObject context = GetContext();
                // The flag value is read from the Java PackageManager class at run time, not
                // hard-coded.
                int GET_SIGNATURES = 0;
                using (AndroidJavaClass packageManager = new AndroidJavaClass("android.content.pm.PackageManager"))
                {
                    GET_SIGNATURES = packageManager.GetStatic<int>("GET_SIGNATURES");
                }
                string packageName = context.Call<string>("getPackageName");
                using (AndroidJavaObject pmObject = context.Call<AndroidJavaObject>("getPackageManager"))
                {
                    using (AndroidJavaObject packageInfo = pmObject.Call<AndroidJavaObject>("getPackageInfo", packageName, GET_SIGNATURES))
                    {
                        AndroidJavaObject[] signObjects = packageInfo.Get<AndroidJavaObject[]>("signatures");
                        if (signObjects != null && signObjects.Length > 0)
                        {
                            // Only the first certificate is hashed, even when there are several.
                            byte[] bytes = signObjects[0].Call<byte[]>("toByteArray");
                            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                            // BitConverter gives "AB-CD-…"; removing the dashes leaves 32 hex
                            // characters for the 16-byte hash.
                            string sign = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", string.Empty);
                            try
                            {
                                // Failures while disposing the signature wrappers are swallowed,
                                // so the hash already computed is still returned.
                                foreach (var signObject in signObjects)
                                {
                                    if (signObject != null)
                                    {
                                        signObject.Dispose();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            return sign;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        private static string GetCompressedFileName(string url)
        {
            //从路径解析出zip文件的路径
            string str = url.Replace("jar:file:///", string.Empty);
            str = str.Substring(0, str.LastIndexOf("!"));
            return str;
        }

        /// <summary>
        /// 取玩家应用程序的classes.dex文件最后一个修改时间，用于检测是否个新安装包
        /// </summary>
        /// <returns>返回修改时间，为DateTime.Ticks的值；若取不到，则返回0</returns>
        public static long GetClassesListModified()
        {
            try
            {
                // Expects the streaming-assets path in jar URL form, from which the package file
                // name is taken.
                string iStreamAssetsPath = Application.streamingAssetsPath;
                using (Ionic.Zip.ZipFile iZipFile = new Ionic.Zip.ZipFile(GetCompressedFileName(iStreamAssetsPath)))
                {
                    string fileName = "classes.dex";
                    if (iZipFile.ContainsEntry(fileName))
                    {
                        Ionic.Zip.ZipEntry iZipEntree = iZipFile[fileName];
                        if (iZipEntree != null)
                        {
                            // The entry's LastModified timestamp is returned as DateTime ticks, so
                            // results can be compared as plain numbers.
                            System.DateTime modifyTime = iZipEntree.LastModified;
                            return modifyTime.Ticks;
                        }
                    }
                    return 0;
                }
            }
            catch (Exception e)
            {
            }
            return 0;
        }
    }
}
