/// <summary>
/// A scene's bloom-and-flares settings for its cameras; CanUse false turns the effect off.
/// </summary>
[System.Serializable]
public class SceneCameraBloomAndFlareData
{
    public bool CanUse;
    public float Intensity;
    public float Threshold;
    public int BlurIterations;
    public float BlurSpread;
}
