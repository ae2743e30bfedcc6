using System;
using UnityEngine;

/// <summary>
/// One widget of a UI's DynamicUIData: its object and the kind of widget that binds it.
/// </summary>
[Serializable]
public class DynamicUIControlData
{
    public SteinUIWidgetType type;
    public GameObject widget;
}
