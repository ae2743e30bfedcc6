// Stand-in for the Unity engine (Camera, Light, AudioListener): settings kept, projections computed, nothing rendered.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
    public enum CameraType { Game = 1, SceneView = 2, Preview = 4, VR = 8, Reflection = 16 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }

    public class Camera : Behaviour
    {
        static readonly List<Camera> s_all = new List<Camera>();

        public Camera() { s_all.Add(this); }

        public static Camera main
        {
            get
            {
                foreach (Camera c in s_all) if (Alive(c) && c.isActiveAndEnabled && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        /// <summary>
        /// Here current is always main, while Unity gives the camera being rendered and null
        /// outside rendering.
        /// </summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return s_all.FindAll(c => Alive(c) && c.isActiveAndEnabled).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public DepthTextureMode depthTextureMode { get; set; }
        public bool allowHDR { get; set; }
        public bool hdr { get { return allowHDR; } set { allowHDR = value; } }
        public bool clearStencilAfterLightingPass { get; set; }
        public CameraType cameraType { get; set; } = CameraType.Game;
        public bool allowMSAA { get; set; } = true;
        public bool useOcclusionCulling { get; set; } = true;
        public float[] layerCullDistances { get; set; } = new float[32];
        public bool layerCullSpherical { get; set; }
        /// <summary>
        /// Setting aspect is ignored, so it is always derived from the pixel size; Unity keeps a
        /// set aspect until ResetAspect.
        /// </summary>
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } set { } }
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); } }
        /// <summary>
        /// Always zero; Unity reports the camera's velocity from its movement.
        /// </summary>
        public Vector3 velocity { get { return Vector3.zero; } }

        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1, 1, -1)) * transform.worldToLocalMatrix; }
        }
        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
                float h = orthographicSize, w = h * aspect;
                return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
            }
            // Setting a projection matrix is ignored, so the matrix is always rebuilt from the
            // settings; Unity uses a set matrix until ResetProjectionMatrix.
            set { }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 cam = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector4 clip = projectionMatrix * new Vector4(cam.x, cam.y, cam.z, 1f);
            float w = clip.w == 0f ? 1f : clip.w;
            return new Vector3(clip.x / w * 0.5f + 0.5f, clip.y / w * 0.5f + 0.5f, -cam.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Matrix4x4 inv = (projectionMatrix * worldToCameraMatrix).inverse;
            float z = position.z;
            Vector3 near = inv.MultiplyPoint(new Vector3(position.x * 2f - 1f, position.y * 2f - 1f, -1f));
            Vector3 far = inv.MultiplyPoint(new Vector3(position.x * 2f - 1f, position.y * 2f - 1f, 1f));
            Vector3 dir = (far - near).normalized;
            Vector3 fwd = transform.forward;
            float along = Vector3.Dot(dir, fwd);
            if (orthographic) return near + fwd * (z - nearClipPlane);
            Vector3 origin = transform.position;
            return origin + dir * (along == 0f ? z : z / along);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Vector3 ViewportToScreenPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.width == 0 ? 0 : (p.x - r.x) / r.width, r.height == 0 ? 0 : (p.y - r.y) / r.height, p.z); }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(near, far - near);
        }
        public Ray ViewportPointToRay(Vector3 position) { return ScreenPointToRay(ViewportToScreenPoint(position)); }

        public void Render() { }
        public void ResetAspect() { }
        public void ResetProjectionMatrix() { }
        public void SetReplacementShader(Shader shader, string replacementTag) { }
        public void ResetReplacementShader() { }
        public void RenderWithShader(Shader shader, string replacementTag) { }
        /// <summary>
        /// Only these settings are copied; Unity copies all camera settings, including
        /// targetTexture, depthTextureMode and the transform.
        /// </summary>
        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
            cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor; rect = other.rect;
        }
    }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
