/*
 * Camera pattern that places the camera at a set distance from a follow target along an offset
 * direction and turns it to face the target. ApplyParam stores the target, distance, rotation and
 * offset. ApplyTransform computes the position on each call, and CalcuTransform does nothing.
 */
using UnityEngine;

public class SteinTweenFollowTarget : ASteinCamPattenBase
{
    /// <summary>
    /// The distance.
    /// </summary>
    public float distance;
    /// <summary>
    /// The rotation.
    /// </summary>
    public Quaternion rotation;
    /// <summary>
    /// The follow target.
    /// </summary>
    public Transform followTarget;
    /// <summary>
    /// The offset.
    /// </summary>
    public Vector3 offset;


    public SteinTweenFollowTarget(Transform target)
        : base(target)
    { }

    public override void CalcuTransform()
    {

    }

    public override void ApplyTransform()
    {
        if (followTarget == null)
        {
            return;
        }
        // Only the offset's direction counts. For example, offset (0,1,-1) with distance 5
        // normalizes to about (0,0.71,-0.71), giving a point about 3.54 above and 3.54 behind the
        // target. A zero offset puts the position on the target.
        curPos = followTarget.position + distance * offset.normalized;

        // The rotation is set on the transform directly here, while the position only goes to
        // curPos.
        tweenTarget.LookAt(followTarget);
    }

    public override void ApplyParam(SteinTweenParamType type, object param, bool instant = true)
    {
        switch (type)
        {
            case SteinTweenParamType.FollowTarget:
                {
                    // Transform is checked before the general Component case. A null param matches
                    // no branch and reaches the warning, where param.GetType() throws a
                    // NullReferenceException.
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
                // Unboxing needs a boxed float exactly; a boxed int or double throws an
                // InvalidCastException. The instant flag is not used in this class.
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
