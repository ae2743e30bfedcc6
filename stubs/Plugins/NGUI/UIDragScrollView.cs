// Stands in for NGUI's UIDragScrollView: hands presses, drags and scrolls on an item to the scroll view it sits in.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    UIScrollView Find() { if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject); return scrollView; }

    public void OnPress(bool pressed) { if (enabled && Find() != null) scrollView.Press(pressed); }
    void OnDrag(Vector2 delta) { if (enabled && Find() != null) scrollView.Drag(); }
    void OnScroll(float delta) { if (enabled && Find() != null) scrollView.Scroll(delta); }
}
