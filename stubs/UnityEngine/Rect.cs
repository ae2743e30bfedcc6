// Stand-in for the Unity engine (UnityEngine.Rect): a 2D rectangle.
using System;

namespace UnityEngine
{
    public struct Rect : IEquatable<Rect>
    {
        float m_x, m_y, m_width, m_height;

        public Rect(float x, float y, float width, float height) { m_x = x; m_y = y; m_width = width; m_height = height; }
        public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
        public Rect(Rect source) : this(source.m_x, source.m_y, source.m_width, source.m_height) { }

        public static Rect zero { get { return new Rect(0, 0, 0, 0); } }
        public static Rect MinMaxRect(float xmin, float ymin, float xmax, float ymax) { return new Rect(xmin, ymin, xmax - xmin, ymax - ymin); }

        public float x { get { return m_x; } set { m_x = value; } }
        public float y { get { return m_y; } set { m_y = value; } }
        public float width { get { return m_width; } set { m_width = value; } }
        public float height { get { return m_height; } set { m_height = value; } }
        public Vector2 position { get { return new Vector2(m_x, m_y); } set { m_x = value.x; m_y = value.y; } }
        public Vector2 size { get { return new Vector2(m_width, m_height); } set { m_width = value.x; m_height = value.y; } }
        public Vector2 center { get { return new Vector2(m_x + m_width / 2f, m_y + m_height / 2f); } set { m_x = value.x - m_width / 2f; m_y = value.y - m_height / 2f; } }
        public Vector2 min { get { return new Vector2(xMin, yMin); } set { xMin = value.x; yMin = value.y; } }
        public Vector2 max { get { return new Vector2(xMax, yMax); } set { xMax = value.x; yMax = value.y; } }
        public float xMin { get { return Mathf.Min(m_x, m_x + m_width); } set { float old = xMax; m_x = value; m_width = old - m_x; } }
        public float yMin { get { return Mathf.Min(m_y, m_y + m_height); } set { float old = yMax; m_y = value; m_height = old - m_y; } }
        public float xMax { get { return Mathf.Max(m_x, m_x + m_width); } set { m_width = value - m_x; } }
        public float yMax { get { return Mathf.Max(m_y, m_y + m_height); } set { m_height = value - m_y; } }
        public float left { get { return m_x; } }
        public float right { get { return m_x + m_width; } }
        public float top { get { return m_y; } }
        public float bottom { get { return m_y + m_height; } }

        public void Set(float x, float y, float width, float height) { m_x = x; m_y = y; m_width = width; m_height = height; }
        public bool Contains(Vector2 point) { return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax; }
        public bool Contains(Vector3 point) { return Contains((Vector2)point); }
        public bool Overlaps(Rect other) { return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax; }

        public static bool operator ==(Rect a, Rect b) { return a.m_x == b.m_x && a.m_y == b.m_y && a.m_width == b.m_width && a.m_height == b.m_height; }
        public static bool operator !=(Rect a, Rect b) { return !(a == b); }
        public bool Equals(Rect other) { return this == other; }
        public override bool Equals(object other) { return other is Rect r && this == r; }
        public override int GetHashCode() { return m_x.GetHashCode() ^ (m_width.GetHashCode() << 2) ^ (m_y.GetHashCode() >> 2) ^ (m_height.GetHashCode() >> 1); }
        public override string ToString() { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height); }
    }
}
