/*
 * Declares shared input types: a bool-returning delegate, the devices
 * SteinInputManager.SetInputType can build a handler for, and default axis and button names.
 */
using UnityEngine;
public delegate bool SteinButtonDele();

public enum SteinInputDevice
{
    UnityInput,
    VirtualJoystick,

    Total
}

public class SteinInputCommon
{
    public const string AXIS_HORIZONTAL = "Horizontal";
    public const string AXIS_VERTICAL = "Vertical";

    public const string BUTTON_TEST = "Fire1";
    
}
