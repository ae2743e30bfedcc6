/*
 * When Init is called, finds the Name, Icon and Stars descendants with a depth-first name search
 * and keeps their components. A field stays null when no descendant matches.
 */
using UnityEngine;

public class BattleDivisionTemplate : MonoBehaviour {
    private ContainerWidget mStars;
    private UILabel mNameLabel;
    private UISprite mIcon;

    public void Init() {
        GameObject go = GetGameObjectInChildren("Name");
        if(go != null) {
            mNameLabel = go.GetComponent<UILabel>();
        }

        go = GetGameObjectInChildren("Icon");
        if(go != null) {
            mIcon = go.GetComponent<UISprite>();
        }

        go = GetGameObjectInChildren("Stars");
        if(go != null) {
            mStars = go.GetComponent<ContainerWidget>();
        }
    }

    /// <summary>
    /// Depth-first search: each child is checked, then its whole subtree, before the next sibling,
    /// so the first match in that order wins. The starting transform itself is never compared.
    /// </summary>
    GameObject GetGameObjectInChildren(string name, Transform t = null) {
        if (t == null) {
            t = transform;
        }
        foreach (Transform child in t) {
            if (child.name.Equals(name)) {
                return child.gameObject;
            }
            GameObject go = GetGameObjectInChildren(name, child);
            if(go != null) {
                return go;
            }
        }
        return null;
    }
}
