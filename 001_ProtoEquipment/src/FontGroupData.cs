using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on a popup text widget and holds its bitmap fonts, one for each AttChangeTextPopup.PopupFontType.
/// </summary>
public class FontGroupData : MonoBehaviour
{
    public List<UIFont> FontList = new List<UIFont>();
}
