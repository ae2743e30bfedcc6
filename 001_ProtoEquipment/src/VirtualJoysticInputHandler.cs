/*
 * Reads input from an IVirtualJoystick set with SetJoystick and returns 0 or false while none is
 * set. In the editor and the Windows player it also merges keyboard axes in and turns the mouse
 * wheel into camera zoom.
 */
using UnityEngine;

public class VirtualJoysticInputHandler : SteinInputHandler
{
    private IVirtualJoystick mVirtualJoystick;
    /// <summary>
    /// Overwritten from the camera's normalDistance before each zoom, so the starting value is not
    /// used by Update.
    /// </summary>
    private float distance = 13.5f;//动态相机拉近距离时的默认值

    public void SetJoystick(IVirtualJoystick joystick)
    {
        mVirtualJoystick = joystick;
    }

    public override float GetAxis(string name)
    {
        if (mVirtualJoystick == null)
            return 0f;

        if(Application.isEditor || (Application.platform == RuntimePlatform.WindowsPlayer))
        {
            float axisV = mVirtualJoystick.GetAxis(name);
            float axisD = Input.GetAxis(name);
            // Takes whichever source has the larger magnitude: a joystick value of 0.3 and a
            // keyboard value of -1 give -1.
            return Mathf.Abs(axisV) > Mathf.Abs(axisD) ? axisV : axisD;
        }

        return mVirtualJoystick.GetAxis(name);
    }

    public override bool GetButton(string name)
    {
        if (mVirtualJoystick == null)
            return false;

        return mVirtualJoystick.GetButton(name);
    }

    public override bool IsRotate()
    {
        if (mVirtualJoystick == null)
            return false;

        return mVirtualJoystick.IsRotate();
    }

    public override void Update(float delta)
    {
        if (Application.isEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (mVirtualJoystick == null)
                return;

            if(RoleCharacter.GetInstance().MoveController.IsManualMoving)//手动移动时，禁用鼠标缩放镜头
            {
                return;
            }

            // Example: a wheel step of -0.2 becomes -1, so with a normalDistance of 12 the camera
            // zooms to 11.
            float wheelAxis = Input.GetAxis("Mouse ScrollWheel") * 5;
            if(wheelAxis != 0)
            {
                distance = SteinSceneCamManager.GetInstance().RoleCamera.normalDistance;
                SteinSceneCamManager.GetInstance().RoleCamera.ApplyZoom(distance + wheelAxis);
            }
        }
    }
}
