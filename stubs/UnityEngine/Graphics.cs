// Stand-in for the Unity engine (Graphics, Gizmos, GUI): drawing calls that draw nothing; immediate-mode GUI controls answer as if untouched.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Static batching merges meshes for drawing; with no renderer behind the stand-in there is
    /// nothing to merge, so the objects stay as they are.</summary>
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void Blit(Texture source, Material mat) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawIcon(Vector3 center, string name) { }
    }

    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// The copy leaves out wordWrap here, unlike Unity, whose copy takes every setting.
        /// </summary>
        public GUIStyle(GUIStyle other) { name = other.name; fontSize = other.fontSize; alignment = other.alignment; fontStyle = other.fontStyle; }
        public string name { get; set; } = "";
        public int fontSize { get; set; }
        public TextAnchor alignment { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool wordWrap { get; set; }
        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public sealed class GUISkin : ScriptableObject
    {
        readonly Dictionary<string, GUIStyle> m_styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName)
        {
            if (!m_styles.TryGetValue(styleName, out GUIStyle s)) m_styles[styleName] = s = new GUIStyle { name = styleName };
            return s;
        }
        /// <summary>
        /// This never gives null here, because an unknown name creates a new style; in Unity
        /// FindStyle returns null and GetStyle logs an error for a name the skin lacks.
        /// </summary>
        public GUIStyle FindStyle(string styleName) { return GetStyle(styleName); }
        public GUIStyle label { get { return GetStyle("label"); } }
        public GUIStyle button { get { return GetStyle("button"); } }
        public GUIStyle box { get { return GetStyle("box"); } }
        public GUIStyle textField { get { return GetStyle("textfield"); } }
    }

    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public string text { get; set; }
        public Texture image { get; set; }
        public string tooltip { get; set; }
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Label(Rect position, Texture image) { }
        public static void Box(Rect position, string text) { }
        public static void Box(Rect position, string text, GUIStyle style) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static bool Button(Rect position, string text) { return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static bool Button(Rect position, Texture image) { return false; }
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static string TextField(Rect position, string text) { return text; }
        public static string TextField(Rect position, string text, int maxLength) { return text; }
        public static string TextField(Rect position, string text, GUIStyle style) { return text; }
        public static string TextArea(Rect position, string text) { return text; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue) { return value; }
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue, GUIStyle style) { return value; }
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue) { return value; }
    }
}
