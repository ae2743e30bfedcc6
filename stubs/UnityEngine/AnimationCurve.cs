// Stand-in for the Unity engine (AnimationCurve, Keyframe): curves evaluated for real with Hermite interpolation between keys.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Keyframe
    {
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
    }

    [Serializable]
    public class AnimationCurve
    {
        readonly List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public AnimationCurve() { }

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
            set { m_keys.Clear(); if (value != null) m_keys.AddRange(value); m_keys.Sort((a, b) => a.time.CompareTo(b.time)); }
        }
        public int length { get { return m_keys.Count; } }
        public Keyframe this[int index] { get { return m_keys[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        /// <summary>
        /// A key at a time that already has a key is added again, unlike Unity, which refuses it
        /// and returns -1.
        /// </summary>
        public int AddKey(Keyframe key)
        {
            m_keys.Add(key);
            m_keys.Sort((a, b) => a.time.CompareTo(b.time));
            return m_keys.IndexOf(key);
        }
        public void RemoveKey(int index) { m_keys.RemoveAt(index); }
        public int MoveKey(int index, Keyframe key) { m_keys.RemoveAt(index); return AddKey(key); }

        /// <summary>
        /// preWrapMode and postWrapMode are ignored, so the end value is held before the first key
        /// and after the last, unlike Unity, which can also loop or ping-pong there.
        /// </summary>
        public float Evaluate(float time)
        {
            if (m_keys.Count == 0) return 0f;
            if (time <= m_keys[0].time) return m_keys[0].value;
            Keyframe last = m_keys[m_keys.Count - 1];
            if (time >= last.time) return last.value;
            for (int i = 0; i < m_keys.Count - 1; i++)
            {
                Keyframe a = m_keys[i], b = m_keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                float h00 = 2 * t3 - 3 * t2 + 1, h10 = t3 - 2 * t2 + t, h01 = -2 * t3 + 3 * t2, h11 = t3 - t2;
                return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
            }
            return last.value;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return new AnimationCurve(new Keyframe(timeStart, value, 0f, 0f), new Keyframe(timeEnd, value, 0f, 0f));
        }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public string[] fontNames { get; set; } = new string[0];
        public bool dynamic { get { return true; } }
        public int fontSize { get { return 16; } }
        public int lineHeight { get { return 16; } }
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname); }
        /// <summary>
        /// Always empty here, unlike Unity, which lists the fonts installed on the system.
        /// </summary>
        public static string[] GetOSInstalledFontNames() { return new string[0]; }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool HasCharacter(char c) { return true; }
    }
}
