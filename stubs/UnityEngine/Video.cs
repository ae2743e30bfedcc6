// Stand-in for the Unity engine (UnityEngine.Video): no video is decoded; a prepared clip plays as one of no length and reports its end on the next frame.
using System;

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }
    public enum VideoAspectRatio { NoScaling = 0, FitVertically = 1, FitHorizontally = 2, FitInside = 3, FitOutside = 4, Stretch = 5 }
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2 }

    public sealed class VideoClip : Object
    {
        /// <summary>
        /// Always 0 in this stub, where Unity gives the clip's length in seconds.
        /// </summary>
        public double length { get { return 0; } }
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public event EventHandler started;
        /// <summary>
        /// Never raised in this stub, while Unity raises it when preparing or playing fails.
        /// </summary>
        public event ErrorEventHandler errorReceived;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public VideoAspectRatio aspectRatio { get; set; } = VideoAspectRatio.FitVertically;
        public VideoRenderMode renderMode { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Camera targetCamera { get; set; }
        public bool isLooping { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool waitForFirstFrame { get; set; } = true;
        public bool skipOnDrop { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public double time { get; set; }
        public long frame { get; set; }
        /// <summary>
        /// Always 0 here, where Unity gives the source's frame count.
        /// </summary>
        public ulong frameCount { get { return 0; } }
        public Texture texture { get { return targetTexture; } }

        public void Prepare()
        {
            if (isPrepared) return;
            PlayerLoopRunner.NextFrame(() =>
            {
                if (!Alive(this)) return;
                isPrepared = true;
                prepareCompleted?.Invoke(this);
            });
        }

        public void Play()
        {
            isPrepared = true;
            isPlaying = true;
            started?.Invoke(this);
            PlayerLoopRunner.NextFrame(() =>
            {
                if (!Alive(this) || !isPlaying) return;
                if (!isLooping) isPlaying = false;
                loopPointReached?.Invoke(this);
            });
        }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; isPrepared = false; time = 0; }
        /// <summary>
        /// These three do nothing here, while Unity routes, mutes or sets the volume of the track's
        /// audio.
        /// </summary>
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void SetDirectAudioMute(ushort trackIndex, bool mute) { }
        public void SetDirectAudioVolume(ushort trackIndex, float volume) { }
    }
}
