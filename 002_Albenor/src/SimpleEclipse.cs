/*
 * Places this object each frame on an ellipse with semi-axes EclipseA along x and EclipseB along
 * z, centred at (EclipseA, EclipseB) in local space. The angle is EclipseRotate plus the y
 * rotation of mCenterRotate.
 */
using UnityEngine;

public class SimpleEclipse : MonoBehaviour
{
    private void Update()
    {
        float offsetX = 0f;
        float offsetZ = 0f;
        float slope = 0f;
        float radian = 0f;
        // Folds any angle into the range −180 to 180. For example, 270 gives (270 % 360 + 360) %
        // 360 − 180 = 90.
        float angle = ((this.EclipseRotate + this.mCenterRotate.localEulerAngles.y) % 360f + 360f) % 360f - 180f;
        // The angles 0 and −180 are set directly because there the line is parallel to z and tan
        // would blow up.
        if (angle == -180f)
        {
            offsetX = 0f;
            offsetZ = this.EclipseB;
        }
        else if (angle == 0f)
        {
            offsetX = 0f;
            offsetZ = -this.EclipseB;
        }
        else
        {
            if (Mathf.Abs(angle) > 90f)
            {
                radian = Mathf.Abs(angle) - 90f;
            }
            else
            {
                radian = 90f - Mathf.Abs(angle);
            }
            radian = radian * 2f * 3.14159274f / 360f;
            slope = Mathf.Tan(radian);
            // Intersects the line z = slope·x with x²/A² + z²/B² = 1. At angle 90 the slope is 0,
            // so offsetX = A and the final position is (2A, B).
            offsetX = Mathf.Sqrt(1f / (1f / (this.EclipseA * this.EclipseA) + slope * slope / (this.EclipseB * this.EclipseB)));
            offsetZ = offsetX * slope;
            if (angle < 0f)
            {
                offsetX = 0f - offsetX;
            }
            if (angle > -90f && angle < 90f)
            {
                offsetZ = 0f - offsetZ;
            }
        }
        offsetX = this.EclipseA + offsetX;
        offsetZ = this.EclipseB + offsetZ;
        base.transform.localPosition = Vector3.right * offsetX + Vector3.forward * offsetZ;
    }

    public float EclipseA;

    public float EclipseB;

    public float EclipseRotate;

    public Transform mCenterRotate;
}
