// Stands in for the GSDK network-quality SDK: a plain stand-in that only keeps the session state it is given; nothing is measured or reported.
using System.Collections.Generic;

namespace com.tencent.gsdk
{
    public static class GSDK
    {
        static bool sStarted;

        public static bool IsStarted { get { return sStarted; } }

        public static void Init(string appId, bool debug, int zoneId, int cloudOrLocal) { }

        public static void SetUserName(int platform, string openId) { }

        public static void SetEvent(int tag, bool status, string msg, bool authorize, bool finish) { }

        public static void ReportEvent(string eventName, Dictionary<string, string> parameters) { }

        public static void Start(string zoneId, string tag, string roomIp) { sStarted = true; }

        public static void End() { sStarted = false; }
    }
}
