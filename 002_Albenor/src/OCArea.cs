using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A region of a scene for OCCamera: its bounds, the renderers in it, and which other areas can be
/// seen from inside it (set in the scene).
/// </summary>
public class OCArea : MonoBehaviour
{
    public Bounds bounds;
    public Renderer[] renderers;
    public List<OCAreaVisibleSetting> areaVisibleSettingList = new List<OCAreaVisibleSetting>();
}
