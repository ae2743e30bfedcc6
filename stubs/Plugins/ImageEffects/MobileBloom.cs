// Stands in for a mobile bloom camera image effect in Unity Standard Assets' namespace: its settings are kept (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class MobileBloom : PostEffectsBase
    {
        public float intensity = 0.5f;
        public float threshhold = 0.5f;
        public float blurWidth = 1f;
        public bool extraBlurry;
        public Texture bloomTexture1;
        public Texture bloomTexture2;
        public Shader bloomShader;
    }
}
