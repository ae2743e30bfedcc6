using UnityEngine;

/// <summary>
/// A scene's mobile-bloom settings for its cameras; CanUse false turns the effect off.
/// </summary>
[System.Serializable]
public class SceneCameraMobileBloomData
{
    public bool CanUse;
    public float Blurwidth;
    public float Intensity;
    public float Threshhod;
    public bool Extrablurry;
    public Texture Texture1;
    public Texture Texture2;
}
