using UnityEngine;

/// <summary>
/// A scene's screen-overlay settings for its cameras; CanUse false turns the effect off.
/// </summary>
[System.Serializable]
public class SceneCameraScreenOverlayData
{
    public bool CanUse;
    public UnityStandardAssets.ImageEffects.ScreenOverlay.OverlayBlendMode Blendmode;
    public float Intensity;
    public Texture2D Texture;
}
