// Stand-in for the Unity engine (Renderer and its kinds, Mesh, MeshFilter): materials and settings kept, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    namespace Rendering
    {
        public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
        public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }
        public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2 }
        public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
        public enum RenderQueue { Background = 1000, Geometry = 2000, AlphaTest = 2450, GeometryLast = 2500, Transparent = 3000, Overlay = 4000 }
    }

    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        MaterialPropertyBlock m_block;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Counted visible whenever enabled and active in the hierarchy, where Unity counts it
        /// visible only while some camera renders it.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        /// <summary>
        /// A zero-size box at the transform position, where Unity gives the world bounds of what
        /// the renderer draws.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool receiveShadows { get; set; } = true;
        public bool castShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public Rendering.ReflectionProbeUsage reflectionProbeUsage { get; set; } = Rendering.ReflectionProbeUsage.BlendProbes;
        public Rendering.LightProbeUsage lightProbeUsage { get; set; } = Rendering.LightProbeUsage.BlendProbes;
        public bool useLightProbes { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; }

        public Material sharedMaterial { get { return m_materials.Length > 0 ? m_materials[0] : null; } set { m_materials = new[] { value }; } }
        public Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = (Material[])(value ?? new Material[0]).Clone(); } }
        // Like Unity, reading material gives this renderer its own copy.
        public Material material
        {
            get
            {
                if (m_materials.Length == 0 || m_materials[0] == null) return null;
                if (!m_owned.Contains(m_materials[0])) { m_materials[0] = new Material(m_materials[0]); m_owned.Add(m_materials[0]); }
                return m_materials[0];
            }
            set { sharedMaterial = value; }
        }
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_materials.Length; i++)
                    if (m_materials[i] != null && !m_owned.Contains(m_materials[i])) { m_materials[i] = new Material(m_materials[i]); m_owned.Add(m_materials[i]); }
                return (Material[])m_materials.Clone();
            }
            set { sharedMaterials = value; }
        }
        readonly HashSet<Material> m_owned = new HashSet<Material>();

        public void SetPropertyBlock(MaterialPropertyBlock properties) { m_block = properties; }
        /// <summary>
        /// Leaves dest untouched, where Unity copies this renderer's block values into it.
        /// </summary>
        public void GetPropertyBlock(MaterialPropertyBlock dest) { }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public Bounds localBounds { get; set; }
        /// <summary>
        /// Leaves mesh unchanged, where Unity writes the current skinned pose into it.
        /// </summary>
        public void BakeMesh(Mesh mesh) { }
    }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> m_points = new List<Vector3>();

        public int positionCount { get { return m_points.Count; } set { while (m_points.Count < value) m_points.Add(Vector3.zero); if (m_points.Count > value) m_points.RemoveRange(value, m_points.Count - value); } }
        public int numPositions { get { return positionCount; } set { positionCount = value; } }
        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public void SetVertexCount(int count) { positionCount = count; }
        public void SetPosition(int index, Vector3 position) { m_points[index] = position; }
        public Vector3 GetPosition(int index) { return m_points[index]; }
        public void SetPositions(Vector3[] positions) { m_points.Clear(); m_points.AddRange(positions); }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public Bounds bounds { get; set; }
        public int vertexCount { get { return vertices.Length; } }
        public int subMeshCount { get; set; } = 1;
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        /// <summary>
        /// Normals stay as they are here, where Unity computes them from the vertices and
        /// triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
        /// <summary>
        /// The submesh index is ignored and one index list is kept for the whole mesh, unlike
        /// Unity, which keeps one per submesh.
        /// </summary>
        public void SetTriangles(int[] tris, int submesh) { triangles = tris; }
        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true); }
        // Vertices are moved by each part's matrix and the triangles re-indexed; the mesh is replaced.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new List<Vector3>();
            var tris = new List<int>();
            var uvs = new List<Vector2>();
            foreach (CombineInstance c in combine)
            {
                if (c.mesh == null) continue;
                int offset = verts.Count;
                foreach (Vector3 v in c.mesh.vertices) verts.Add(useMatrices ? c.transform.MultiplyPoint3x4(v) : v);
                foreach (int t in c.mesh.triangles) tris.Add(t + offset);
                Vector2[] uv = c.mesh.uv;
                for (int i = 0; i < c.mesh.vertices.Length; i++) uvs.Add(i < uv.Length ? uv[i] : Vector2.zero);
            }
            vertices = verts.ToArray();
            triangles = tris.ToArray();
            uv = uvs.ToArray();
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
            RecalculateBounds();
        }
        public int[] GetTriangles(int submesh) { return triangles; }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Projector : Behaviour
    {
        public Material material { get; set; }
        public float nearClipPlane { get; set; } = 0.1f;
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 60f;
        public float aspectRatio { get; set; } = 1f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 10f;
        public int ignoreLayers { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
        /// <summary>
        /// Hands out the assigned mesh itself, where Unity first gives the filter its own copy of a
        /// shared mesh.
        /// </summary>
        public Mesh mesh { get { return m_mesh ?? (m_mesh = new Mesh()); } set { m_mesh = value; } }
    }
}
