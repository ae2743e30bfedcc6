// Stand-in for the Unity engine (UnityEngine.Behaviour): a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                bool was = isActiveAndEnabled;
                m_enabled = value;
                if (gameObject != null && gameObject.activeInHierarchy && was != isActiveAndEnabled)
                    Lifecycle.Call(this, value ? "OnEnable" : "OnDisable", Lifecycle.NoArg);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }
}
