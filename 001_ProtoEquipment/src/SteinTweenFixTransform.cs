/*
 * Camera pattern that eases toward a fixed target position and rotation. ApplyParam sets the
 * targets, CalcuTransform moves the working position and rotation toward them on each call, and
 * ApplyTransform copies them into the base class's curPos and curRotation.
 */
using UnityEngine;

/// <summary>
/// 固定参数视角.
/// </summary>
public class SteinTweenFixTransform : ASteinCamPattenBase
{
    /// <summary>
    /// The position.
    /// </summary>
    public Vector3 position;
    /// <summary>
    /// The rotation.
    /// </summary>
    public Quaternion rotation;

    public SteinTweenFixTransform(Transform target)
        : base(target)
    { }

    public override void CalcuTransform()
    {
        // Using smoothDeltaTime as the lerp factor closes a fraction of the remaining gap per
        // call, about 1.7% at 60 fps. The approach therefore slows near the target and reaches it
        // only in the limit.
        position = Vector3.Lerp(position, targetPos, Time.smoothDeltaTime);
        rotation = Quaternion.Lerp(rotation, targetRotation, Time.smoothDeltaTime);
    }

    public override void ApplyTransform()
    {
        curPos = position;
        curRotation = rotation;
    }

    public override void ApplyParam(SteinTweenParamType type, object param, bool instant = true)
    {
        switch (type)
        {
            case SteinTweenParamType.TargetPos:
                targetPos = (Vector3)param;
                if (instant)
                {
                    position = targetPos;
                }
                break;
            case SteinTweenParamType.TargetRotation:
                targetRotation = (Quaternion)param;
                if (instant)
                {
                    rotation = targetRotation;
                }
                break;
            default:
                break;
        }
        // An instant call pushes the values out at once, even for a parameter type the switch
        // ignores.
        if (instant)
        {
            ApplyTransform();
        }
    }
}
