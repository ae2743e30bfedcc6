// Stand-in for the Unity engine (UnityEngine.Bounds): an axis-aligned box.
namespace UnityEngine
{
    public struct Bounds
    {
        Vector3 m_center, m_extents;

        public Bounds(Vector3 center, Vector3 size) { m_center = center; m_extents = size * 0.5f; }

        public Vector3 center { get { return m_center; } set { m_center = value; } }
        public Vector3 size { get { return m_extents * 2f; } set { m_extents = value * 0.5f; } }
        public Vector3 extents { get { return m_extents; } set { m_extents = value; } }
        public Vector3 min { get { return m_center - m_extents; } set { SetMinMax(value, max); } }
        public Vector3 max { get { return m_center + m_extents; } set { SetMinMax(min, value); } }

        public void SetMinMax(Vector3 min, Vector3 max) { m_extents = (max - min) * 0.5f; m_center = min + m_extents; }
        public void Encapsulate(Vector3 point) { SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point)); }
        public void Encapsulate(Bounds bounds) { Encapsulate(bounds.min); Encapsulate(bounds.max); }
        public void Expand(float amount) { m_extents += new Vector3(amount, amount, amount) * 0.5f; }
        public void Expand(Vector3 amount) { m_extents += amount * 0.5f; }
        public bool Contains(Vector3 p)
        {
            Vector3 a = min, b = max;
            return p.x >= a.x && p.y >= a.y && p.z >= a.z && p.x <= b.x && p.y <= b.y && p.z <= b.z;
        }
        public bool Intersects(Bounds o)
        {
            return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        }
        public Vector3 ClosestPoint(Vector3 p) { return Vector3.Min(Vector3.Max(p, min), max); }
        public float SqrDistance(Vector3 p) { return (ClosestPoint(p) - p).sqrMagnitude; }

        public static bool operator ==(Bounds a, Bounds b) { return a.m_center == b.m_center && a.m_extents == b.m_extents; }
        public static bool operator !=(Bounds a, Bounds b) { return !(a == b); }
        public override bool Equals(object other) { return other is Bounds b && this == b; }
        public override int GetHashCode() { return m_center.GetHashCode() ^ (m_extents.GetHashCode() << 2); }
        public override string ToString() { return string.Format("Center: {0}, Extents: {1}", m_center, m_extents); }
    }
}
