using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Transform helpers. DestroyChildrenNotVisible removes the children that are shown (active) and
/// keeps the hidden ones, such as the inactive row template that a list clones under the same
/// parent; the removed children are detached at once, so a reposition in the same frame no longer
/// counts them.
/// </summary>
public static class TransformEx
{
    public static void DestroyChildrenNotVisible(this Transform t)
    {
        if (t == null)
        {
            return;
        }
        List<GameObject> shown = new List<GameObject>();
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject child = t.GetChild(i).gameObject;
            if (child.activeSelf)
            {
                shown.Add(child);
            }
        }
        for (int i = 0; i < shown.Count; i++)
        {
            NGUITools.Destroy(shown[i]);
        }
    }
}
