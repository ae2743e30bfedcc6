/// <summary>
/// Camera patterns that SteinTween builds for a SteinCamera.
/// </summary>
public enum SteinTweenType
{
    None = 0,
    FreeCamerView,
    FixCamerTransform,
    NearOrFarTween,
    RadianTween,
}
