using System;
using UnityEngine;

namespace Albenor
{
    /// <summary>
    /// The Android API level of the device (Build.VERSION.SDK_INT), which the launcher, the login
    /// screen and the first scene compare against 19 and 21 to skip the intro video or refuse old
    /// systems.
    /// </summary>
    public class AndroidVersionUtil
    {
        /// <summary>
        /// Off Android there is no API level to limit anything, so the answer is int.MaxValue and
        /// every "level below N" check passes.
        /// </summary>
        public static int GetAndroidLevel()
        {
            if (Application.platform != RuntimePlatform.Android)
            {
                return int.MaxValue;
            }
            try
            {
                using (AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION"))
                {
                    return version.GetStatic<int>("SDK_INT");
                }
            }
            catch (Exception)
            {
                return int.MaxValue;
            }
        }
    }
}
