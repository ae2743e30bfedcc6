// Stand-in for the Unity engine (UnityEngine.Time): advanced by the stand-in's player loop, a fixed 1/30 s a frame.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameStep = 1f / 30f;
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static float s_timeScale = 1f;

        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float deltaTime { get; internal set; } = FrameStep;
        public static float unscaledDeltaTime { get; internal set; } = FrameStep;
        /// <summary>
        /// Returns deltaTime unchanged in this stub; Unity gives a smoothed average over recent
        /// frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Equals time here; Unity's fixedTime advances in fixedDeltaTime steps.
        /// </summary>
        public static float fixedTime { get { return time; } }
        public static float maximumDeltaTime { get; set; } = 1f / 3f;
        public static float timeSinceLevelLoad { get { return time - LevelLoadTime; } }
        internal static float LevelLoadTime;
        public static int frameCount { get; internal set; }
        public static int renderedFrameCount { get { return frameCount; } }
        public static int captureFramerate { get; set; }
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }
        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value; deltaTime = FrameStep * value; }
        }

        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = FrameStep;
            unscaledTime += FrameStep;
            deltaTime = FrameStep * s_timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = unscaledTime = LevelLoadTime = 0f;
            frameCount = 0;
            s_timeScale = 1f;
            deltaTime = unscaledDeltaTime = FrameStep;
        }
    }
}
