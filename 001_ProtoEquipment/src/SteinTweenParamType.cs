/// <summary>
/// Keys of the parameters handed to a camera pattern.
/// </summary>
public enum SteinTweenParamType
{
    SteinTS_Null = 0,
    TargetPos,
    TargetRotation,
    PositionOffset,
    Distance,
    FollowTarget,
}
