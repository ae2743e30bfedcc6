// Stands in for NGUI's UIRoot: the top of a UI, which scales its contents to a fixed virtual height.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }

    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.Constrained;
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool fitWidth;
    public bool fitHeight = true;
    public bool adjustByDPI;
    public bool shrinkPortraitUI;

    /// <summary>The virtual screen height the UI is laid out in.</summary>
    public int activeHeight
    {
        get
        {
            // adjustByDPI and shrinkPortraitUI are never read, and ConstrainedOnMobiles acts as
            // Constrained on every platform; NGUI uses both flags and lays out flexibly off mobile
            // devices.
            if (scalingStyle == Scaling.Flexible)
                return Mathf.Clamp(Screen.height, minimumHeight, maximumHeight);
            if (fitWidth && !fitHeight && Screen.width > 0)
                return Mathf.RoundToInt(manualWidth * (float)Screen.height / Screen.width);
            if (fitWidth && fitHeight && Screen.width > 0 && Screen.height > 0)
            {
                float screenAspect = (float)Screen.width / Screen.height, aspect = (float)manualWidth / manualHeight;
                if (screenAspect < aspect) return Mathf.RoundToInt(manualWidth / screenAspect);
            }
            return manualHeight;
        }
    }

    public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment(Screen.height); } }

    public float GetPixelSizeAdjustment(int height) { return height > 0 ? (float)activeHeight / height : 1f; }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        var root = NGUITools.FindInParents<UIRoot>(go);
        return root != null ? root.pixelSizeAdjustment : 1f;
    }

    public void UpdateScale()
    {
        float size = activeHeight > 0 ? 2f / activeHeight : 1f;
        transform.localScale = new Vector3(size, size, size);
    }

    protected virtual void Awake() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDestroy() { list.Remove(this); }
    protected virtual void Start() { UpdateScale(); }
}
