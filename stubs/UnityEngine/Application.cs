// Stand-in for the Unity engine (UnityEngine.Application): folders come from environment variables or the checkout, the platform is Linux.
using System;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_root;
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Action<bool> focusChanged;
        public static event Action lowMemory;

        /// <summary>
        /// Both events fire at once on the calling thread, unlike Unity, which raises
        /// logMessageReceived only on the main thread.
        /// </summary>
        internal static void Report(string text, string stack, LogType type)
        {
            logMessageReceived?.Invoke(text, stack, type);
            logMessageReceivedThreaded?.Invoke(text, stack, type);
        }

        public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }

        // The checkout: the first folder upwards from the program's folder that holds Client.csproj, else the working
        // directory (for a program outside the checkout).
        static string Root
        {
            get
            {
                if (s_root != null) return s_root;
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                for (string d = dir.TrimEnd('/', '\\'); !string.IsNullOrEmpty(d); d = Path.GetDirectoryName(d))
                    if (File.Exists(Path.Combine(d, "Client.csproj"))) { s_root = d; return s_root; }
                return s_root = Directory.GetCurrentDirectory();
            }
        }

        static string Setting(string variable, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(v) ? fallback : Path.GetFullPath(v).TrimEnd('/', '\\');
        }

        public static string dataPath { get { return Setting("UNITY_DATA_PATH", Path.Combine(Root, "Assets")); } }
        public static string streamingAssetsPath { get { return Setting("UNITY_STREAMING_ASSETS_PATH", Path.Combine(dataPath, "StreamingAssets")); } }
        public static string persistentDataPath
        {
            get
            {
                string p = Setting("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.Combine(Root, "run"), "persistent"));
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static string temporaryCachePath
        {
            get
            {
                string p = Path.Combine(persistentDataPath, "cache");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        public static RuntimePlatform platform
        {
            get
            {
                string v = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
                return !string.IsNullOrEmpty(v) && Enum.TryParse(v, out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer;
            }
        }
        public static bool isEditor { get { return false; } }
        public static bool isWebPlayer { get { return false; } }
        public static bool genuine { get { return false; } }
        public static bool genuineCheckAvailable { get { return false; } }
        public static bool isMobilePlatform { get { RuntimePlatform p = platform; return p == RuntimePlatform.Android || p == RuntimePlatform.IPhonePlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = 30;
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "5.6.0"; } }
        public static string identifier { get; set; } = "";
        public static string bundleIdentifier { get { return identifier; } }
        public static string productName { get; set; } = "Client";
        public static string companyName { get; set; } = "";
        public static string cloudProjectId { get { return ""; } }
        /// <summary>
        /// Settable and fixed by default, unlike Unity, where it is read-only and comes from the
        /// device's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        /// <summary>
        /// Always reports a local network, unlike Unity, which reports the device's real
        /// connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static bool isLoadingLevel { get { return false; } }
        public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
        public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }

        /// <summary>
        /// Only raises quitting and sets a flag for the player loop, unlike Unity, where the player
        /// quits.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
            PlayerLoopRunner.QuitRequested = true;
        }
        /// <summary>
        /// Only logs the address, unlike Unity, which opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
        public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name, SceneManagement.LoadSceneMode.Additive); }
        public static void LoadLevelAdditive(string name) { SceneManagement.SceneManager.LoadScene(name, SceneManagement.LoadSceneMode.Additive); }
        public static void ExternalCall(string functionName, params object[] args) { Debug.Log("Application.ExternalCall: " + functionName); }
        public static void ExternalEval(string script) { }
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback callback) { return false; }
    }
}
