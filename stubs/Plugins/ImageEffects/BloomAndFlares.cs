// Stands in for Unity Standard Assets' BloomAndFlares image effect: its settings are kept (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class BloomAndFlares : PostEffectsBase
    {
        public float bloomIntensity = 1f;
        public float bloomThreshold = 0.5f;
        public int bloomBlurIterations = 2;
        public float sepBlurSpread = 1.5f;
        public float lensflareIntensity = 1f;
        public float lensflareThreshold = 0.3f;
    }
}
