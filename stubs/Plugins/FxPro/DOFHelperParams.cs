// Stands in for the FxPro plugin: the depth-of-field settings.
using UnityEngine;

namespace FxProNS
{
    [System.Serializable]
    public class DOFHelperParams
    {
        public bool UseUnityDepthBuffer = true;
        public bool AutoFocus = true;
        public LayerMask AutoFocusLayerMask = -1;
        [Range(2f, 8f)] public float AutoFocusSpeed = 5f;
        [Range(0.01f, 1f)] public float FocalLengthMultiplier = 0.33f;
        public float FocalDistMultiplier = 1f;
        [Range(0.5f, 2f)] public float DOFBlurSize = 1f;
        public bool BokehEnabled = true;
        [Range(0.2f, 0.99f)] public float BokehThreshold = 0.5f;
        [Range(0.5f, 1f)] public float BokehGain = 0.5f;
        [Range(0f, 1f)] public float BokehBias = 0.5f;
        public bool DoubleIntensityBlur;
        public Transform Target;
        public EffectsQuality Quality;
    }
}
