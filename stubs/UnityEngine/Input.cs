// Stand-in for the Unity engine (UnityEngine.Input): no keyboard, mouse or touch; a host may feed keys and the mouse through the internal setters.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public enum DeviceOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, FaceUp = 5, FaceDown = 6 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public struct Gyroscope
    {
        public bool enabled { get; set; }
        public Vector3 rotationRate { get { return Vector3.zero; } }
        public Vector3 gravity { get { return new Vector3(0, -1, 0); } }
        public Quaternion attitude { get { return Quaternion.identity; } }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static bool touchSupported { get { return false; } }
        public static bool multiTouchEnabled { get; set; }
        public static bool anyKey { get { return s_held.Count > 0; } }
        public static bool anyKeyDown { get { return false; } }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.LandscapeLeft; } }
        public static Gyroscope gyro { get { return new Gyroscope(); } }
        public static string inputString { get { return ""; } }
        public static bool imeIsSelected { get { return false; } }
        public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }

        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKey(string name) { return false; }
        /// <summary>
        /// This is always false, even for a key fed in as held, so code waiting for a press never
        /// fires; Unity gives true on the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKeyUp(string name) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static void ResetInputAxes() { }
    }
}
