/*
 * Passes axis and button queries straight to Unity's Input. IsRotate is always false, so
 * SteinButtonWrapper never holds back a click for rotation, and Update does nothing.
 */
using UnityEngine;

public class UnityInputHandler : SteinInputHandler
{
    public override float GetAxis(string name)
    {
        return Input.GetAxis(name);
    }

    public override bool GetButton(string name)
    {
        return Input.GetButton(name);
    }

    public override bool IsRotate()
    {
        return false;
    }

    public override void Update(float delta)
    {
    }
}
