using UnityEngine;

/// <summary>
/// Sits on a screen's "freedom_view_root", the empty area over the scene (the joystick screen and
/// the share screen add it). The joystick screen switches it off while a guide must not be
/// interrupted. bInvokeClick says whether a tap on the area counts as a click on the scene; the
/// share screen turns it off and handles the tap itself.
/// </summary>
public class FreedomViewHelper : MonoBehaviour
{
    public bool bInvokeClick = true;
}
