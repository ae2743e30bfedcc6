using UnityEngine;

/// <summary>
/// One rim flash from RimFlashStyle.xml: the rim grows by flashRange over flashTime, holds for
/// holdTime and shrinks back; the lowest priority value among active flashes is shown.
/// </summary>
public class RimFlashStyleData : IClientData
{
    public int id;
    public int priority;
    public bool oneTime;
    public float flashRange;
    public float flashTime;
    public float holdTime;
    public float rimWith;
    public float rimSharpness;
    public float rimPower;
    public Color rimColor;

    public int MainKey
    {
        get { return id; }
    }
}
