// Stand-in for the Unity engine (ParticleSystem, ParticleSystemRenderer): play state and module values kept; no particles are simulated.
namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
    public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }
    public enum ParticleSystemRenderMode { Billboard = 0, Stretch = 1, HorizontalBillboard = 2, VerticalBillboard = 3, Mesh = 4, None = 5 }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; this.constant = constantMin = constantMax = constant; }
            public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constant = max; constantMin = min; constantMax = max; }
            public ParticleSystemCurveMode mode { get; set; }
            public float constant { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color) { this.color = color; }
            public Color color { get; set; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }

        // Unity's modules are views onto the system: a copy sets the owner's values.
        public struct EmissionModule
        {
            internal ParticleSystem m_owner;
            public bool enabled { get { return m_owner.m_emissionEnabled; } set { m_owner.m_emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return m_owner.m_rateOverTime; } set { m_owner.m_rateOverTime = value; } }
            /// <summary>
            /// Not stored on the owning system, so a value set on one copy of the module is lost:
            /// the next read of emission starts again at zero. Unity stores the value on the
            /// system.
            /// </summary>
            public MinMaxCurve rateOverDistance { get; set; }
            public float rateOverTimeMultiplier { get { return m_owner.m_rateOverTime.constant; } set { m_owner.m_rateOverTime = value; } }
        }

        public struct MainModule
        {
            internal ParticleSystem m_owner;
            public float duration { get { return m_owner.m_duration; } set { m_owner.m_duration = value; } }
            public bool loop { get { return m_owner.m_loop; } set { m_owner.m_loop = value; } }
            public MinMaxCurve startDelay { get { return m_owner.m_startDelay; } set { m_owner.m_startDelay = value; } }
            public MinMaxCurve startLifetime { get { return m_owner.m_startLifetime; } set { m_owner.m_startLifetime = value; } }
            public MinMaxCurve startSpeed { get { return m_owner.m_startSpeed; } set { m_owner.m_startSpeed = value; } }
            public MinMaxCurve startSize { get { return m_owner.m_startSize; } set { m_owner.m_startSize = value; } }
            public MinMaxGradient startColor { get { return m_owner.m_startColor; } set { m_owner.m_startColor = value; } }
            public float simulationSpeed { get { return m_owner.m_speed; } set { m_owner.m_speed = value; } }
            public int maxParticles { get { return m_owner.m_maxParticles; } set { m_owner.m_maxParticles = value; } }
            /// <summary>
            /// Like playOnAwake below, this is kept only in the module copy, unlike in Unity.
            /// main.playOnAwake is also apart from the system's own playOnAwake, which starts as
            /// true.
            /// </summary>
            public ParticleSystemSimulationSpace simulationSpace { get; set; }
            public bool playOnAwake { get; set; }
        }

        internal bool m_emissionEnabled = true, m_loop = true;
        internal MinMaxCurve m_rateOverTime = 10f, m_startDelay = 0f, m_startLifetime = 5f, m_startSpeed = 5f, m_startSize = 1f;
        internal MinMaxGradient m_startColor = Color.white;
        internal float m_duration = 5f, m_speed = 1f;
        internal int m_maxParticles = 1000;
        bool m_playing, m_paused;

        public EmissionModule emission { get { return new EmissionModule { m_owner = this }; } }
        public MainModule main { get { return new MainModule { m_owner = this }; } }
        public bool isPlaying { get { return m_playing && !m_paused; } }
        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return !m_playing; } }
        public bool isEmitting { get { return isPlaying && m_emissionEnabled; } }
        /// <summary>
        /// Does not advance while the system plays; only Simulate changes it. In Unity the playback
        /// time moves with the simulation.
        /// </summary>
        public float time { get; set; }
        /// <summary>
        /// Always 0, because nothing is ever emitted; Unity reports the live particle count.
        /// </summary>
        public int particleCount { get { return 0; } }
        public float duration { get { return m_duration; } }
        public bool loop { get { return m_loop; } set { m_loop = value; } }
        public float playbackSpeed { get { return m_speed; } set { m_speed = value; } }
        public float startDelay { get { return m_startDelay.constant; } set { m_startDelay = value; } }
        public float startLifetime { get { return m_startLifetime.constant; } set { m_startLifetime = value; } }
        public float startSpeed { get { return m_startSpeed.constant; } set { m_startSpeed = value; } }
        public float startSize { get { return m_startSize.constant; } set { m_startSize = value; } }
        public float startRotation { get; set; }
        public bool playOnAwake { get; set; } = true;
        public Color startColor { get { return m_startColor.color; } set { m_startColor = value; } }
        public bool enableEmission { get { return m_emissionEnabled; } set { m_emissionEnabled = value; } }
        public int maxParticles { get { return m_maxParticles; } set { m_maxParticles = value; } }

        ParticleSystem[] Family(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Family(withChildren)) { p.m_playing = true; p.m_paused = false; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in Family(withChildren)) { p.m_playing = false; p.m_paused = false; } }
        /// <summary>
        /// stopBehavior is ignored, and there are no particles to clear.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Stop(withChildren); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (ParticleSystem p in Family(withChildren)) p.m_paused = true; }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem p in Family(withChildren)) { p.time = restart ? t : p.time + t; p.m_paused = true; p.m_playing = true; }
        }
        /// <summary>
        /// Checks only this system's play state. Unity's parameterless IsAlive counts live
        /// particles and includes children.
        /// </summary>
        public bool IsAlive() { return m_playing; }
        public bool IsAlive(bool withChildren) { foreach (ParticleSystem p in Family(withChildren)) if (p.m_playing) return true; return false; }
        /// <summary>
        /// Does nothing, unlike Unity, which emits the particles at once.
        /// </summary>
        public void Emit(int count) { }
    }

    public class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
        public float lengthScale { get; set; } = 2f;
        public float velocityScale { get; set; }
        public float cameraVelocityScale { get; set; }
        public float maxParticleSize { get; set; } = 0.5f;
        public Mesh mesh { get; set; }
        public Material trailMaterial { get; set; }
    }
}
