/*
 * Fits a 3D camera's viewport to the screen area covered by an NGUI widget. While isDrty is set,
 * it projects the widget's corners through the 2D camera once and turns them into a normalized
 * viewport rect; set isDrty again to recompute.
 */
using UnityEngine;

public class Mount3DUI : MonoBehaviour  {


    public Camera fromCamera3D;

    public Camera toCamera2D;

    public UIWidget to2DRect;

    public bool isDrty = true;
    void LateUpdate()
    {
        if (isDrty && fromCamera3D != null && toCamera2D != null && to2DRect != null)
        {
            isDrty = false;
            Vector3[] corners = to2DRect.worldCorners;
            // NGUI orders world corners bottom-left, top-left, top-right, bottom-right. On an
            // 800×600 screen, a widget spanning x 200–600 and y 100–400 gives the rect (0.25,
            // 0.1667, 0.5, 0.5).
            Vector3 leftTop = toCamera2D.WorldToScreenPoint(corners[1]);
            Vector3 rightBottom = toCamera2D.WorldToScreenPoint(corners[3]);
            Rect rect = new Rect(leftTop.x / Screen.width, rightBottom.y / Screen.height,
                    (rightBottom.x - leftTop.x) / Screen.width, (leftTop.y - rightBottom.y) / Screen.height);
            fromCamera3D.rect = rect;
        }
    }
}
