// Stands in for NGUI's UIWidgetContainer: the common base of buttons, toggles, grids and tables.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour { }
