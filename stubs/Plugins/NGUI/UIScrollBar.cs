// Stands in for NGUI's UIScrollBar: a progress bar with a bar size, driven by a scroll view.
using UnityEngine;

public class UIScrollBar : UISlider
{
    [SerializeField] float mSize = 1f;

    public float barSize { get { return mSize; } set { float v = Mathf.Clamp01(value); if (mSize != v) { mSize = v; ForceUpdate(); } } }

    public float scrollValue { get { return value; } set { this.value = value; } }
}
