/*
 * Lays its children out on a flattened ring and turns the ring with a drag, snapping between two
 * pages on release. A press stores the press point in local space. Each drag takes the angle from
 * that point to the current one, signs it by the cross product's z value and redraws the ring at
 * startAngle plus that angle. On release, a drag of more than 25 degrees either way advances
 * startAngle by 90, wrapping above 180, then redraws and sets pageLabel to "1" or "2".
 */
using UnityEngine;

public class SteinJoystickButtonRotateControl : MonoBehaviour
{
    /// <summary>
    /// 11.25 degrees; with the 22.5-degree step per child, children sit at 168.75, 146.25 and so on
    /// when the page angle is 0.
    /// </summary>
    const float CalcAgnleStart = 45.0f / 4.0f;
    const float CalcAngleOffset = 90.0f / 4.0f;
    /// <summary>
    /// Ring radius in local units before the per-axis shrink in SetChildrenPos.
    /// </summary>
    const float ChildeRadius = 290f;

    bool bPressed = false;

    //开始时圆心到按下点向量与水平方向夹角
    bool hasStartPos;
    /// <summary>
    /// Ring angle of the current page: 0 at first, then 90 or 180.
    /// </summary>
    float startAngle = 0.0f;

    //姿势开始时按键夹角角度
    public float curAngle = 0.0f;
    //抚摸过程中最大按键角度
    public float maxDragAngle = 0;

    Vector3 StartPos;
    public Transform[] children;

    //伪分页效果
    public UILabel pageLabel;
    public float realAngle; //此角度是Child的计算角度
    private float RadiusLow = 0.85f;
    private int PowerParam = 4;

    void OnEnable()
    {
        SetChildrenPos(startAngle);
        if (pageLabel != null)
        {
            pageLabel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stops any running iTween on this object and redraws the ring at the page angle, dropping any
    /// drag offset.
    /// </summary>
    void OnDisable()
    {
        maxDragAngle = 0;
        iTween.Stop(this.gameObject);
        SetChildrenPos(startAngle);
        if (pageLabel != null)
        {
            pageLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing when already on the first page at angle 0. Otherwise it also clears the pressed
    /// state.
    /// </summary>
    public void Reset()
    {
        if(startAngle != 0)
        {
            maxDragAngle = 0f;
            startAngle = 0.0f;
            curAngle = 0.0f;
            SetChildrenPos(startAngle);
            bPressed = false;
        }
    }

    public void OnPress(bool isPressed)
    {

        // Acts only on a change of pressed state, so repeated press or release messages are
        // ignored.
        if (isPressed && !bPressed)
        {
            iTween.Stop(this.gameObject);
            StartPos = this.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastWorldPosition);
            maxDragAngle = 0;
        }
        else if (!isPressed && bPressed)
        {
            if (Mathf.Abs(curAngle) > 25f)
            {
                // Starting at 0, releases step the page angle 0 → 90 → 180 → 90 (270 wraps down by
                // 180), so it alternates between 90 and 180 after the first turn.
                startAngle += 90;
                if (startAngle > 180)
                {
                    startAngle -= 180;
                }
            }
            curAngle = 0.0f;
            SetChildrenPos(startAngle + curAngle);

            if (pageLabel != null)
            {
                // 0 and 180 show page "1", and 90 shows page "2".
                if (Mathf.CeilToInt(startAngle) % 180 == 0)
                {
                    pageLabel.text = "1";
                }
                else
                {
                    pageLabel.text = "2";
                }
            }
        }
        bPressed = isPressed;
        hasStartPos = false;
    }

    public void OnDrag(Vector2 delta)
    {
        if (!bPressed)
        {
            return;
        }

        //拖动姿势的角度相对于起始位置
        var worldToCurPoint = this.transform.worldToLocalMatrix.MultiplyPoint(UICamera.lastWorldPosition);
        // Vector3.Angle is unsigned, 0 to 180. The largest value seen is kept before the sign is
        // applied.
        curAngle = Vector3.Angle(StartPos, worldToCurPoint);
        if (curAngle > maxDragAngle)
        {
            maxDragAngle = curAngle;
        }
        // A positive z in the cross product means a counter-clockwise drag, which keeps the angle
        // positive.
        curAngle = Vector3.Cross(StartPos, worldToCurPoint).z > 0 ? curAngle : -curAngle;
        SetChildrenPos(startAngle + curAngle);
    }

    void ResetAngle()
    {

    }

    //180度以内
    void SetChildrenPos(float angle)
    {
        realAngle = angle;

        for(int i =0 ; i < children.Length ; i++)
        {
            // For child 0 at page angle 0, the angle is 0 + 180 − 11.25 = 168.75. For child 7 it
            // is 11.25, which is below 45 and becomes 191.25. The folding keeps every child
            // between 45 and 225 degrees.
            float detAngle = angle + 180f - CalcAgnleStart - CalcAngleOffset * i;
            detAngle = (detAngle + 360.0f) % 360f;
            if (detAngle < 45)
            {
                detAngle += 180.0f;
            }
            else if (detAngle > 225.0f)
            {
                detAngle -= 180.0f;
            }
            var radAngle = Mathf.PI * detAngle / 180f;

            var xx = Mathf.Cos(radAngle);
            // At |cos| = 1 or 0 the factor is 1 and the radius shrinks to 0.85. At |cos| = 0.5 it
            // is 0, so the radius stays full. This flattens the ring near the axes.
            var xr = Mathf.Lerp(1.0f, RadiusLow, Mathf.Pow(Mathf.Abs(Mathf.Abs(xx) - 0.5f ) * 2.0f, PowerParam));
            var yy = Mathf.Sin(radAngle);
            var yr = Mathf.Lerp(1.0f, RadiusLow, Mathf.Pow(Mathf.Abs(Mathf.Abs(yy) - 0.5f ) * 2.0f, PowerParam));
            children[i].transform.localPosition = ChildeRadius * (xx * Vector3.right * xr + yy * Vector3.up *yr) ;
        }
    }
}
