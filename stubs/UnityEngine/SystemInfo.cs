// Stand-in for the Unity engine (SystemInfo, QualitySettings, RenderSettings): the machine's figures where .NET knows them; quality and render settings keep what is set.
using System;

namespace UnityEngine
{
    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }
    public enum OperatingSystemFamily { Other = 0, MacOSX = 1, Windows = 2, Linux = 3 }
    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }

    public static class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// This is a hash of the machine name rather than Unity's per-device identifier, and on
        /// runtimes that randomize string hashes it can change between runs.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName.GetHashCode().ToString("x8"); } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        /// <summary>
        /// Always Linux, even when operatingSystem reports another system, unlike Unity, which
        /// reports the real family.
        /// </summary>
        public static OperatingSystemFamily operatingSystemFamily { get { return OperatingSystemFamily.Linux; } }
        public static string processorType { get { return Environment.Is64BitProcess ? "64-bit processor" : "32-bit processor"; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int processorFrequency { get { return 0; } }
        /// <summary>
        /// A fixed 4096, not the machine's memory size that Unity reports.
        /// </summary>
        public static int systemMemorySize { get { return 4096; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return ""; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static int maxTextureSize { get { return 4096; } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsShadows { get { return false; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static float batteryLevel { get { return -1f; } }
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
        /// <summary>
        /// Every format is reported as supported, while Unity answers for the actual graphics
        /// device.
        /// </summary>
        public static bool SupportsTextureFormat(TextureFormat format) { return true; }
    }

    public static class QualitySettings
    {
        static int s_level = 0;
        public static string[] names { get; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic", "Ultra" };
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static int antiAliasing { get; set; }
        public static int vSyncCount { get; set; }
        public static int pixelLightCount { get; set; }
        public static int masterTextureLimit { get; set; }
        public static ShadowQuality shadows { get; set; }
        public static float shadowDistance { get; set; }
        public static BlendWeights blendWeights { get; set; } = BlendWeights.FourBones;
        public static bool softParticles { get; set; }
        public static int GetQualityLevel() { return s_level; }
        public static void SetQualityLevel(int index) { s_level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
        public static void IncreaseLevel() { s_level = Math.Min(names.Length - 1, s_level + 1); }
        public static void DecreaseLevel() { s_level = Math.Max(0, s_level - 1); }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = Color.gray;
        public static Color ambientSkyColor { get; set; } = Color.gray;
        public static float ambientIntensity { get; set; } = 1f;
        public static Material skybox { get; set; }
        public static Light sun { get; set; }
    }
}
