// Stand-in for the Unity engine (Animator, Animation and their parts): parameters and the played state kept, no animation sampled.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_overrides = new Dictionary<string, AnimationClip>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimationClip this[string name] { get { m_overrides.TryGetValue(name, out AnimationClip c); return c; } set { m_overrides[name] = value; } }
        public AnimationClip this[AnimationClip clip] { get { return this[clip.name]; } set { this[clip.name] = value; } }
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash { get { return Animator.StringToHash(name); } }
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_hash;
        internal float m_normalizedTime, m_length;
        internal bool m_loop;

        public int fullPathHash { get { return m_hash; } }
        /// <summary>
        /// Full-path, short-name and name hashes are all the single hash passed to Play, unlike
        /// Unity, where the full path also holds the layer and state-machine names.
        /// </summary>
        public int shortNameHash { get { return m_hash; } }
        public int nameHash { get { return m_hash; } }
        public int tagHash { get { return 0; } }
        public float normalizedTime { get { return m_normalizedTime; } }
        public float length { get { return m_length; } }
        public float speed { get { return 1f; } }
        public bool loop { get { return m_loop; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == m_hash || Animator.StringToHash(name.Substring(name.LastIndexOf('.') + 1)) == m_hash; }
        public bool IsTag(string tag) { return false; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; set; }
        public float weight { get; set; }
    }

    public struct AnimatorTransitionInfo
    {
        public float normalizedTime { get; set; }
        public bool IsName(string name) { return false; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_values = new Dictionary<int, object>();
        readonly Dictionary<int, AnimatorStateInfo> m_states = new Dictionary<int, AnimatorStateInfo>();
        readonly Dictionary<int, float> m_started = new Dictionary<int, float>();

        /// <summary>
        /// Uses string.GetHashCode, unlike Unity's stable hash, so values differ from Unity's and,
        /// where string hashing is randomized, from one run to the next.
        /// </summary>
        public static int StringToHash(string name) { return (name ?? "").GetHashCode(); }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool isInitialized { get { return true; } }
        public bool hasBoundPlayables { get { return runtimeAnimatorController != null; } }
        /// <summary>
        /// Always one layer: layer weights are ignored and GetLayerIndex gives 0 for any name,
        /// unlike Unity, which reports the controller's layers.
        /// </summary>
        public int layerCount { get { return 1; } }
        public AnimatorControllerParameter[] parameters { get; set; } = new AnimatorControllerParameter[0];
        public int parameterCount { get { return parameters.Length; } }
        public bool logWarnings { get; set; }
        public Vector3 deltaPosition { get { return Vector3.zero; } }
        public Quaternion deltaRotation { get { return Quaternion.identity; } }
        public Vector3 rootPosition { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rootRotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public bool keepAnimatorControllerStateOnDisable { get; set; }

        T Get<T>(int id) { return m_values.TryGetValue(id, out object v) && v is T t ? t : default(T); }

        public void SetFloat(string name, float value) { m_values[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_values[id] = value; }
        /// <summary>
        /// Damping is ignored and the value is set at once, unlike Unity, which moves toward it
        /// over dampTime.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public void SetInteger(string name, int value) { m_values[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_values[id] = value; }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
        public void SetBool(string name, bool value) { m_values[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_values[id] = value; }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        /// <summary>
        /// A trigger stays set until ResetTrigger, and GetBool on its name reads true, unlike
        /// Unity, where the transition that uses it clears it.
        /// </summary>
        public void SetTrigger(string name) { m_values[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_values[id] = true; }
        public void ResetTrigger(string name) { m_values.Remove(StringToHash(name)); }
        public void ResetTrigger(int id) { m_values.Remove(id); }
        public void SetLayerWeight(int layerIndex, float weight) { }
        public float GetLayerWeight(int layerIndex) { return 1f; }
        public int GetLayerIndex(string layerName) { return 0; }
        public string GetLayerName(int layerIndex) { return "Base Layer"; }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            // Negative layers, including -1, are stored as layer 0, and every state is given a
            // length of one second.
            int l = Math.Max(0, layer);
            m_states[l] = new AnimatorStateInfo { m_hash = stateNameHash, m_normalizedTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime, m_length = 1f };
            m_started[l] = Time.time;
        }
        /// <summary>
        /// Cross-fades switch at once and ignore transitionDuration, and IsInTransition is always
        /// false, unlike Unity, which blends over that time.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration) { Play(stateNameHash); }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer) { Play(stateNameHash, layer); }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime) { Play(stateNameHash, layer, normalizedTime); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
        // No clips are sampled: a played state runs for one second (its length) at the animator's speed, so waits for its end finish.
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // With nothing played on the layer, a default state with hash 0 and time 0 comes back,
            // unlike Unity, which reports the controller's entry state.
            if (!m_states.TryGetValue(layerIndex, out AnimatorStateInfo s)) return s;
            s.m_normalizedTime += (Time.time - m_started[layerIndex]) * speed / s.m_length;
            return s;
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
        public bool IsInTransition(int layerIndex) { return false; }
        /// <summary>
        /// True for any state once a controller is set, unlike Unity, which checks that the state
        /// exists.
        /// </summary>
        public bool HasState(int layerIndex, int stateID) { return runtimeAnimatorController != null; }
        public void Update(float deltaTime) { }
        public void Rebind() { m_states.Clear(); m_started.Clear(); }
        public void StopPlayback() { }
        public void StartPlayback() { }
        public Transform GetBoneTransform(HumanBodyBones humanBoneId) { return null; }
        public T GetBehaviour<T>() where T : StateMachineBehaviour { return null; }
        public T[] GetBehaviours<T>() where T : StateMachineBehaviour { return new T[0]; }
    }

    public enum HumanBodyBones { Hips = 0, Spine = 7, Chest = 8, Neck = 9, Head = 10, LeftHand = 17, RightHand = 18, LastBone = 55 }

    public class Avatar : Object
    {
        public bool isValid { get { return true; } }
        public bool isHuman { get { return false; } }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public float time { get; set; }
    }

    public sealed class AnimationClip : Object
    {
        readonly List<AnimationEvent> m_events = new List<AnimationEvent>();
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool isLooping { get { return wrapMode == WrapMode.Loop; } }
        public AnimationEvent[] events { get { return m_events.ToArray(); } set { m_events.Clear(); m_events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
        public void SampleAnimation(GameObject go, float time) { }
    }

    public sealed class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        /// <summary>
        /// time never advances here, as no clip is sampled; only Play, Rewind and callers set it.
        /// </summary>
        public float time { get; set; }
        public float normalizedTime { get { return length == 0 ? 0 : time / length; } set { time = value * length; } }
        public float speed { get; set; } = 1f;
        public float normalizedSpeed { get; set; } = 1f;
        public float length { get { return clip == null ? 0f : clip.length; } }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
    }

    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_states = new List<AnimationState>();
        AnimationState m_playing;
        float m_playStart;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }
        // No clip is sampled: a clip that does not loop plays for its length, then stops.
        public bool isPlaying { get { return Running(); } }
        bool Running()
        {
            if (m_playing == null) return false;
            WrapMode w = m_playing.wrapMode == WrapMode.Default ? wrapMode : m_playing.wrapMode;
            if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return true;
            if (Time.time - m_playStart < m_playing.length / Mathf.Max(0.0001f, Mathf.Abs(m_playing.speed))) return true;
            m_playing.enabled = false;
            m_playing = null;
            return false;
        }
        public bool animatePhysics { get; set; }
        public int GetClipCount() { return m_states.Count; }

        public AnimationState this[string name] { get { return m_states.Find(s => s.name == name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_states.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip == null ? WrapMode.Default : clip.wrapMode });
        }
        public void RemoveClip(string clipName) { m_states.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { m_states.RemoveAll(s => s.clip == clip); }
        public AnimationClip GetClip(string name) { return this[name]?.clip; }

        public bool Play() { return clip != null ? Play(clip.name) : m_states.Count > 0 && Play(m_states[0].name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = this[animation];
            if (s == null) return false;
            s.time = 0f;
            s.enabled = true;
            m_playing = s;
            m_playStart = Time.time;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation); }
        public AnimationState CrossFadeQueued(string animation) { Play(animation); return this[animation]; }
        /// <summary>
        /// Queued plays start at once instead of after the current clip ends, as they would in
        /// Unity.
        /// </summary>
        public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
        public AnimationState PlayQueued(string animation, QueueMode queue) { Play(animation); return this[animation]; }
        public bool IsPlaying(string name) { return Running() && m_playing.name == name; }
        /// <summary>
        /// Stop neither rewinds nor disables the state, unlike Unity, where stopping also rewinds
        /// it.
        /// </summary>
        public void Stop() { m_playing = null; }
        public void Stop(string name) { if (IsPlaying(name)) m_playing = null; }
        public void Rewind() { foreach (AnimationState s in m_states) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
        public void Sample() { }
        public void Blend(string animation, float targetWeight, float fadeLength) { }
        public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }
    }
}
