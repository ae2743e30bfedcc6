using System;
using UnityEngine;

/// <summary>
/// One widget of a UI's DynamicUIData: its object, the kind of widget that binds it, and the names
/// of the owner's methods its events call (click, value change, input commit, progress bar drag
/// end; empty for none).
/// </summary>
[Serializable]
public class DynamicUIControlData
{
    public SteinUIWidgetType type;
    public GameObject widget;
    public string OnBtnClick;
    public string OnValueChange;
    public string OnInputCommit;
    public string OnPbDrageComplete;
}
