// Stand-in for the Unity engine (the legacy Network.player address, Caching): the machine's own address; Unity's download cache holds nothing.
using System.Net;
using System.Net.Sockets;

namespace UnityEngine
{
    public struct NetworkPlayer
    {
        public string ipAddress
        {
            get
            {
                try
                {
                    foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                        if (a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)) return a.ToString();
                }
                catch (SocketException) { }
                return IPAddress.Loopback.ToString();
            }
        }
        public int port { get { return 0; } }
    }

    public static class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    public static class Caching
    {
        public static bool compressionEnabled { get; set; } = true;
        public static bool ready { get { return true; } }
        public static long spaceOccupied { get { return 0; } }
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
        /// <summary>
        /// Always false, so nothing ever counts as cached here, while Unity reports true for a
        /// version already in its cache.
        /// </summary>
        public static bool IsVersionCached(string url, int version) { return false; }
        public static bool IsVersionCached(string url, Hash128 hash) { return false; }
        public static bool CleanCache() { return true; }
        public static bool ClearCache() { return true; }
    }
}
