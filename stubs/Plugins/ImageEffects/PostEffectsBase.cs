// Stands in for Unity Standard Assets' PostEffectsBase: the base of camera image effects; it checks and creates their materials (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class PostEffectsBase : MonoBehaviour
    {
        protected bool supportHDRTextures = true;
        protected bool supportDX11;
        protected bool isSupported = true;

        protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            if (s == null) { enabled = false; return null; }
            if (m2Create != null && m2Create.shader == s) return m2Create;
            return new Material(s);
        }

        protected Material CreateMaterial(Shader s, Material m2Create) { return CheckShaderAndCreateMaterial(s, m2Create); }

        public virtual bool CheckResources() { return isSupported; }

        protected void Start() { CheckResources(); }

        protected bool CheckSupport() { return CheckSupport(false); }

        /// <summary>
        /// Here needDepth is ignored and the check always passes. Unity's version tests the
        /// platform and, when depth is needed, sets the camera's depth texture mode.
        /// </summary>
        protected bool CheckSupport(bool needDepth) { isSupported = true; return true; }

        protected bool CheckSupport(bool needDepth, bool needHdr) { return CheckSupport(needDepth); }

        public bool Dx11Support() { return supportDX11; }

        protected void ReportAutoDisable() { Debug.LogWarning("The image effect " + ToString() + " has been disabled as it's not supported on the current platform."); }

        protected void NotSupported() { enabled = false; isSupported = false; }
    }
}
