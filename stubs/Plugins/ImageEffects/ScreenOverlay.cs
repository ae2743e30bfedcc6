// Stands in for Unity Standard Assets' ScreenOverlay image effect: its blend mode, intensity and texture are kept (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class ScreenOverlay : PostEffectsBase
    {
        public enum OverlayBlendMode { Additive = 0, ScreenBlend = 1, Multiply = 2, Overlay = 3, AlphaBlend = 4 }

        public OverlayBlendMode blendMode = OverlayBlendMode.Overlay;
        public float intensity = 1f;
        public Texture2D texture;
        public Shader overlayShader;
    }
}
