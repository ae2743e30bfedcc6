// Stands in for NGUI's UITable: lays its active children out in rows of `columns`, each cell as large as its widgets' bounds.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public delegate void OnReposition();

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public bool keepWithinPanel;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || (t != null && t.gameObject.activeSelf)) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort(UIGrid.SortByName);
        else if (sorting == Sorting.Horizontal) list.Sort(UIGrid.SortHorizontal);
        else if (sorting == Sorting.Vertical) list.Sort(UIGrid.SortVertical);
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    /// <summary>Clones template under the table, names and activates the clone, and lays the table out again if asked.</summary>
    public GameObject AddItemToTable(GameObject template, string name, bool reposition = true)
    {
        GameObject go = NGUITools.AddChild(gameObject, template);
        go.name = name;
        go.SetActive(true);
        if (reposition) Reposition();
        return go;
    }

    /// <summary>Destroys every child of the table at once.</summary>
    public void DestroyChildren() { NGUITools.DestroyChildren(transform); }

    protected virtual void Start() { Reposition(); enabled = false; }

    protected virtual void LateUpdate()
    {
        if (mReposition) Reposition();
        enabled = false;
    }

    [ContextMenu("Execute")]
    public virtual void Reposition()
    {
        mReposition = false;
        // pivot and keepWithinPanel are never read here: the finished layout is neither shifted to
        // the table's pivot nor kept inside its panel, both of which NGUI's UITable does after
        // placing the children.
        RepositionVariableSize(GetChildList());
        if (onReposition != null) onReposition();
    }

    protected void RepositionVariableSize(List<Transform> children)
    {
        int cols = columns > 0 ? children.Count / columns + 1 : 1;
        int rows = columns > 0 ? columns : children.Count;
        var bounds = new Bounds[cols, rows];
        var boundsRows = new Bounds[rows];
        var boundsCols = new Bounds[cols];
        int x = 0, y = 0;
        for (int i = 0; i < children.Count; ++i)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(children[i], !hideInactive);
            Vector3 scale = children[i].localScale;
            b.min = Vector3.Scale(b.min, scale);
            b.max = Vector3.Scale(b.max, scale);
            bounds[y, x] = b;
            boundsRows[x].Encapsulate(b);
            boundsCols[y].Encapsulate(b);
            if (++x >= columns && columns > 0) { x = 0; ++y; }
        }
        x = 0; y = 0;
        Vector2 po = NGUIMath.GetPivotOffset(cellAlignment);
        for (int i = 0; i < children.Count; ++i)
        {
            Transform t = children[i];
            Bounds b = bounds[y, x], br = boundsRows[x], bc = boundsCols[y];
            Vector3 pos = t.localPosition;
            pos.x = xOffset(x, boundsRows) + b.extents.x - b.center.x;
            pos.x -= Mathf.Lerp(0f, b.max.x - b.min.x - br.max.x + br.min.x, po.x) - padding.x;
            if (direction == Direction.Down)
            {
                pos.y = -yOffset(y, boundsCols) - b.extents.y - b.center.y;
                pos.y += Mathf.Lerp(b.max.y - b.min.y - bc.max.y + bc.min.y, 0f, po.y) - padding.y;
            }
            else
            {
                pos.y = yOffset(y, boundsCols) + b.extents.y - b.center.y;
                pos.y -= Mathf.Lerp(0f, b.max.y - b.min.y - bc.max.y + bc.min.y, po.y) - padding.y;
            }
            t.localPosition = pos;
            if (++x >= columns && columns > 0) { x = 0; ++y; }
        }
    }

    float xOffset(int x, Bounds[] rows) { float o = 0f; for (int i = 0; i < x; ++i) o += rows[i].size.x + padding.x * 2f; return o; }
    float yOffset(int y, Bounds[] cols) { float o = 0f; for (int i = 0; i < y; ++i) o += cols[i].size.y + padding.y * 2f; return o; }
}
