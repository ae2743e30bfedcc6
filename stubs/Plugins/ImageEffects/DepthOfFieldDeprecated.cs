// Stands in for Unity Standard Assets' DepthOfFieldDeprecated image effect: its settings are kept (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class DepthOfFieldDeprecated : PostEffectsBase
    {
        public enum Dof34QualitySetting { OnlyBackground = 1, BackgroundAndForeground = 2 }
        public enum DofResolution { High = 2, Medium = 3, Low = 4 }
        public enum DofBlurriness { Low = 1, High = 2, VeryHigh = 4 }
        public enum BokehDestination { Background = 0x1, Foreground = 0x2, BackgroundAndForeground = 0x3 }

        public Dof34QualitySetting quality = Dof34QualitySetting.OnlyBackground;
        public DofResolution resolution = DofResolution.Low;
        public bool simpleTweakMode = true;
        public float focalPoint = 1f;
        public float smoothness = 0.5f;
        public float focalZDistance;
        public float focalZStartCurve = 1f;
        public float focalZEndCurve = 1f;
        public float focalSize;
        public Transform objectFocus;
        public DofBlurriness bluriness = DofBlurriness.High;
        public float maxBlurSpread = 1.75f;
        public float foregroundBlurExtrude = 1.15f;
        public bool visualize;
        public bool bokeh;
    }
}
