/*
 * Records a button's press state and last drag delta, and passes press and drag on to a parent
 * SteinJoystickButtonRotateControl. Start finds the parent with GetComponentInParent unless
 * SetRotateControl has already supplied one. Only buttons flagged as rotate controls forward press
 * and drag. A press on any other button clears the parent's maxDragAngle.
 */
using UnityEngine;

public class SteinJoystickButton : MonoBehaviour
{
    private bool mStarted;

    public string ButtonName;
    public bool ButtonValue;
    public Vector2 ButtonTouch;

    private SteinJoystickButtonRotateControl mParentRotateControl;
    private bool mRotateControl;


    // Use this for initialization
    void Start()
    {
        if(!mStarted)
        {
            mStarted = true;
            if (mParentRotateControl == null)
            {
                mParentRotateControl = this.GetComponentInParent<SteinJoystickButtonRotateControl>();
            }

            
        }
    }

    /// <summary>
    /// An existing parent reference is kept. Only the rotate flag is always replaced.
    /// </summary>
    public void SetRotateControl(SteinJoystickButtonRotateControl pRotateControl, bool bControl)
    {
        if (mParentRotateControl == null)
        {
            mParentRotateControl = pRotateControl;
        }
        mRotateControl = bControl;
    }

    void OnEnable()
    {
        if (mStarted)
        {

        }
    }

    void OnDisable()
    {
        if (mStarted)
        {

        }
    }

    void OnPress(bool isPressed)
    {
        if (!mStarted) Start();
        ButtonValue = isPressed;  
        // Nothing is forwarded while the parent component is disabled.
        if (mParentRotateControl != null && mParentRotateControl.enabled)
        {
            if (mRotateControl)
            {
                mParentRotateControl.OnPress(isPressed);
            }
            else
            {
                // Non-rotate buttons only reset the largest drag angle recorded by the parent.
                mParentRotateControl.maxDragAngle = 0;
            }
        }
    }

    void OnClick()
    {
    }

    void OnDrag(Vector2 delta)
    {
        // Drags are ignored while this component is disabled.
        if (!enabled) return;

        ButtonTouch = delta;
        if (mParentRotateControl != null && mParentRotateControl.enabled)
        {
            if (mRotateControl)
            {
                mParentRotateControl.OnDrag(delta);
            }
        }
    }
}
