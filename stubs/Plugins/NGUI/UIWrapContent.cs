// Stands in for NGUI's UIWrapContent: a few child views that are moved along a scroll view and rebound to the item index they come to show.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    /// <summary>
    /// Has no effect in this stub, whereas NGUI deactivates views that fall outside the panel's
    /// clipped area when it is set.
    /// </summary>
    public bool cullContent = true;
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;
    /// <summary>Shows how far through the items the view is.</summary>
    public UIScrollBar verticalScrollBar;

    protected Transform mTrans;
    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal;
    protected bool mFirstTime = true;
    protected List<Transform> mChildren = new List<Transform>();

    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
        mFirstTime = false;
    }

    protected virtual void OnMove(UIPanel panel) { WrapContent(); }

    /// <summary>Makes the content show count items from the first: sets the index range, lays the views out again and rebinds them.</summary>
    public void Init(int count)
    {
        CacheScrollView();
        if (mHorizontal) { minIndex = 0; maxIndex = Mathf.Max(0, count - 1); }
        else { minIndex = -Mathf.Max(0, count - 1); maxIndex = 0; }
        bool first = mFirstTime;
        mFirstTime = false;
        SortBasedOnScrollMovement();
        if (mScroll != null) mScroll.ResetPosition();
        WrapContent();
        mFirstTime = first;
    }

    [ContextMenu("Sort Based on Scroll Movement")]
    public virtual void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        mChildren.Clear();
        for (int i = 0; i < mTrans.childCount; ++i) mChildren.Add(mTrans.GetChild(i));
        if (mHorizontal) mChildren.Sort(UIGrid.SortHorizontal); else mChildren.Sort(UIGrid.SortVertical);
        ResetChildPositions();
    }

    [ContextMenu("Sort Alphabetically")]
    public virtual void SortAlphabetically()
    {
        if (!CacheScrollView()) return;
        mChildren.Clear();
        for (int i = 0; i < mTrans.childCount; ++i) mChildren.Add(mTrans.GetChild(i));
        mChildren.Sort(UIGrid.SortByName);
        ResetChildPositions();
    }

    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
        if (mScroll == null) return false;
        if (mScroll.movement == UIScrollView.Movement.Horizontal) mHorizontal = true;
        else if (mScroll.movement == UIScrollView.Movement.Vertical) mHorizontal = false;
        else return false;
        return true;
    }

    protected virtual void ResetChildPositions()
    {
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(t, i);
        }
    }

    /// <summary>Moves each view that left the visible area to the other end, within the index range, and rebinds it.</summary>
    public virtual void WrapContent()
    {
        if (mPanel == null || mChildren.Count == 0) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector3[] corners = mPanel.worldCorners;
        for (int i = 0; i < 4; ++i) corners[i] = mTrans.InverseTransformPoint(corners[i]);
        Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
        bool allWithinRange = true;
        float ext2 = extents * 2f;
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            Vector3 pos = t.localPosition;
            float distance = (mHorizontal ? pos.x - center.x : pos.y - center.y);
            if (distance < -extents || distance > extents)
            {
                float shift = distance < -extents ? ext2 : -ext2;
                if (mHorizontal) pos.x += shift; else pos.y += shift;
                int realIndex = Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize);
                if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
                {
                    t.localPosition = pos;
                    UpdateItem(t, Mathf.Abs(realIndex));
                }
                else allWithinRange = false;
            }
            else if (mFirstTime) UpdateItem(t, Mathf.Abs(Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize)));
        }
        if (verticalScrollBar != null && maxIndex > minIndex)
        {
            float first = mHorizontal ? center.x / itemSize : -center.y / itemSize;
            verticalScrollBar.value = Mathf.Clamp01(first / (maxIndex - minIndex));
        }
        if (mScroll != null) mScroll.restrictWithinPanel = !allWithinRange;
    }

    /// <summary>Binds a view to the item at its place: index is the item's number from the first (0, 1, 2, ...).</summary>
    protected virtual void UpdateItem(Transform item, int index)
    {
        Vector3 pos = item.localPosition;
        int realIndex = Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize);
        // The index argument is ignored in this stub, so the wrap index handed on is the view's
        // place in mChildren, whereas NGUI passes index through as the wrap index.
        if (onInitializeItem != null) onInitializeItem(item.gameObject, mChildren.IndexOf(item), realIndex);
    }
}
