/*
 * Free-view camera pattern that holds a follow target, distance, rotation and offset, plus orbit
 * input. ApplyParam takes the same parameters as the follow pattern. CalculateTransform records x,
 * y and a distance and turns on useFreeView. The CalcuTransform and ApplyTransform overrides shown
 * here leave curPos and curRotation untouched.
 */
using UnityEngine;

/// <summary>
/// 自由视角.
/// </summary>
public class SteinTweenFreedomView : ASteinCamPattenBase
{

    /// <summary>
    /// The distance.
    /// </summary>
    public float distance;
    /// <summary>
    /// The follow target.
    /// </summary>
    public Transform followTarget;
    /// <summary>
    /// The offset.
    /// </summary>
    public Vector3 offset;
    public float SpeedX = 85f;
    public float SpeedY = 50f;
    private float mX = .0f;
    private float mY = .0f;
    private float MaxDistance = 10.0f;
    private float MinDistance = 1.5f;
    private float ZoomSpeed = 2.0f;
    /// <summary>
    /// This field is separate from the lowercase distance: ApplyParam's Distance case writes that
    /// one, while CalculateTransform writes this one.
    /// </summary>
    public float Distance = 20.0f;
    public bool isNeedDamping = false;
    public float Damping = 2.5f;
    public bool useFreeView = false;

    public SteinTweenFreedomView(Transform target)
        : base(target)
    { }

    public override void CalcuTransform()
    {
    }

    /// <summary>
    /// Only stores the values; no position or rotation is computed here. Nothing in this class sets
    /// useFreeView back to false.
    /// </summary>
    public void CalculateTransform(float x, float y, float distance)
    {
        mX = x;
        mY = y;
        Distance = distance;
        useFreeView = true;
    }

    public override void ApplyTransform()
    {
        if (followTarget == null)
        {
            return;
        }
    }

    public override void ApplyParam(SteinTweenParamType type, object param, bool instant = true)
    {
        switch (type)
        {
            case SteinTweenParamType.FollowTarget:
                {
                    // Uses the same type dispatch as the follow pattern: Transform, then
                    // GameObject, then any other Component, and anything else logs a warning.
                    if (param is Transform)
                    {
                        followTarget = param as Transform;
                    }
                    else if (param is GameObject)
                    {
                        followTarget = (param as GameObject).transform;
                    }
                    else if (param is Component)
                    {
                        followTarget = (param as Component).transform;
                    }
                    else
                    {
                        Debug.LogWarning("Apply param [" + type + "] " + "[" + param.GetType() + "] IS NOT SUPPORTED");
                    }
                }
                break;
            case SteinTweenParamType.Distance:
                // The instant flag is ignored, and the cast needs a boxed float.
                distance = (float)param;
                break;
            case SteinTweenParamType.TargetRotation:
                targetRotation = (Quaternion)param;
                break;
            case SteinTweenParamType.PositionOffset:
                offset = (Vector3)param;
                break;
        }
    }
}
