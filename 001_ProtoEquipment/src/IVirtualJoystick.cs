/// <summary>
/// An on-screen joystick that the input handler reads axes, buttons and rotation from.
/// </summary>
public interface IVirtualJoystick
{
    float GetAxis(string name);
    bool GetButton(string name);
    bool IsRotate();
}
