/// <summary>
/// How a skill shakes the camera, as set in shakeType.
/// </summary>
public enum CamShakeType
{
    None = 0,
    Horizontal,
    Vertical,
    Random,
    FieldView,
    FollowBone,
}
