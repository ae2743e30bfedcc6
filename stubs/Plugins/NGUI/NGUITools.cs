// Stands in for NGUI's NGUITools: helpers to add, find, activate and destroy UI objects, and the device notch and orientation values.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    /// <summary>Height and width (in pixels) of the screen notch that the UI keeps clear of; 0 when there is none.</summary>
    public static int NotchHeight;
    public static int NotchWidth;
    /// <summary>The index of the language the UI shows.</summary>
    public static int LanguageIndex;
    /// <summary>The last orientation that SetDeviceOrient recorded.</summary>
    public static DeviceOrientation DeviceOrient = DeviceOrientation.Unknown;

    public static void SetDeviceOrient(DeviceOrientation orient)
    {
        if (orient == DeviceOrientation.LandscapeLeft || orient == DeviceOrientation.LandscapeRight) DeviceOrient = orient;
    }

    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }

    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

    /// <summary>
    /// compatibilityMode is ignored in this stub, which only sets go's own active state, unlike
    /// NGUI, whose version also reaches into go's children when activating.
    /// </summary>
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go == null) return;
        go.SetActive(state);
    }

    public static void SetActiveChildren(GameObject go, bool state)
    {
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) t.GetChild(i).gameObject.SetActive(state);
    }

    public static void SetActiveSelf(GameObject go, bool state) { go.SetActive(state); }

    public static GameObject AddChild(GameObject parent) { return AddChild(parent, true); }

    /// <summary>
    /// undo is ignored in this stub, unlike NGUI, whose version registers the new object with the
    /// editor's undo.
    /// </summary>
    public static GameObject AddChild(GameObject parent, bool undo)
    {
        var go = new GameObject();
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>Clones prefab under parent, with the parent's layer and an identity local transform.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        return comp != null ? comp : go.AddComponent<T>();
    }

    public static T FindInParents<T>(this GameObject go) where T : Component
    {
        if (go == null) return null;
        return FindInParents<T>(go.transform);
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    public static GameObject GetRoot(GameObject go)
    {
        Transform t = go.transform;
        while (t.parent != null) t = t.parent;
        return t.gameObject;
    }

    public static bool IsChild(Transform parent, Transform child)
    {
        if (parent == null || child == null) return false;
        for (Transform t = child; t != null; t = t.parent) if (t == parent) return true;
        return false;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
    }

    /// <summary>Gives go's UI the depth given: its own panel (or else its first panel, or else its widget) takes that depth and every
    /// other panel or widget under go moves by the same amount, keeping their order. With includeInactive, inactive ones move too.
    /// Returns 1 when panels moved, 2 when widgets did, 0 when nothing did.</summary>
    public static int AdjustDepth(GameObject go, int depth, bool includeInactive = false)
    {
        if (go == null) return 0;
        var panels = go.GetComponentsInChildren<UIPanel>(includeInactive);
        if (panels.Length > 0)
        {
            var top = go.GetComponent<UIPanel>() ?? panels[0];
            int delta = depth - top.depth;
            if (delta != 0) foreach (var p in panels) p.depth = p.depth + delta;
            return 1;
        }
        var widgets = go.GetComponentsInChildren<UIWidget>(includeInactive);
        if (widgets.Length == 0) return 0;
        var first = go.GetComponent<UIWidget>() ?? widgets[0];
        int d = depth - first.depth;
        if (d != 0) foreach (var w in widgets) w.depth = w.depth + d;
        return 2;
    }

    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        foreach (var w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth);
        return depth + 1;
    }

    public static void MarkParentAsChanged(GameObject go)
    {
        foreach (var r in go.GetComponentsInChildren<UIRect>()) r.MarkAsChanged();
    }

    /// <summary>
    /// Does nothing in this stub, unlike NGUI, which marks obj dirty in the editor.
    /// </summary>
    public static void SetDirty(Object obj) { }

    /// <summary>Fits a box collider on go to its widget's rectangle.</summary>
    public static void UpdateWidgetCollider(GameObject go) { UpdateWidgetCollider(go, false); }

    public static void UpdateWidgetCollider(GameObject go, bool considerInactive)
    {
        if (go == null) return;
        var box = go.GetComponent<BoxCollider>();
        if (box == null) return;
        var w = go.GetComponent<UIWidget>();
        Bounds b;
        if (w != null)
        {
            Vector4 dr = w.drawingDimensions;
            b = new Bounds(new Vector3((dr.x + dr.z) * 0.5f, (dr.y + dr.w) * 0.5f, 0f), new Vector3(dr.z - dr.x, dr.w - dr.y, 0f));
        }
        else b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform, considerInactive);
        box.center = b.center;
        box.size = new Vector3(b.size.x, b.size.y, 0f);
    }

    public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive) { if (box != null) UpdateWidgetCollider(box.gameObject, considerInactive); }

    /// <summary>
    /// Always defers the destroy with Object.Destroy in this stub, unlike NGUI, whose version
    /// destroys at once with DestroyImmediate when the application is not playing.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        var go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }

    public static void DestroyImmediate(Object obj) { if (obj != null) Object.DestroyImmediate(obj); }

    /// <summary>Detaches and destroys every child of t.</summary>
    public static void DestroyChildren(this Transform t)
    {
        var children = new List<GameObject>();
        for (int i = 0; i < t.childCount; ++i) children.Add(t.GetChild(i).gameObject);
        foreach (var go in children) Destroy(go);
    }

    public static string GetHierarchy(GameObject obj)
    {
        if (obj == null) return "";
        string path = obj.name;
        for (Transform t = obj.transform.parent; t != null; t = t.parent) path = t.name + "\\" + path;
        return path;
    }
}
