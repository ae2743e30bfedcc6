/*
 * Camera pattern that does nothing: it ignores every parameter and leaves the base class's current
 * position and rotation as they are.
 */
using UnityEngine;

/// <summary>
/// 无摄像机行为.
/// </summary>
public class SteinTweenNone : ASteinCamPattenBase
{
    public SteinTweenNone(Transform target)
        : base(target)
    { }
    public override void CalcuTransform() { }

    public override void ApplyTransform() { }

    public override void ApplyParam(SteinTweenParamType type, object param, bool instant = true) { }
}
