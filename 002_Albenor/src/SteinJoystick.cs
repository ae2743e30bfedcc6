/*
 * Works as an on-screen joystick driven by NGUI's OnPress and OnDrag messages. A press sets the
 * centre (the touch point or the stickBase position) and the world-space input position the drag
 * is measured from. Each drag moves the knob by the offset, clamped to the radius scaled by the
 * object's x scale, and writes that offset divided by the radius to mAxisH and mAxisV. Releasing
 * or disabling returns the knob to its centre and sets both axes to zero.
 */
using UnityEngine;

public class SteinJoystick : MonoBehaviour
{
    public GameObject stickRoot;
    public UISprite stickArea;
    public UISprite stickBase;
    public UISprite joystick;
    public bool useTouchPositon = false;

    /// <summary>
    /// Knob travel limit in local units; UpdateJoystick multiplies it by lossyScale.x to get a
    /// world distance.
    /// </summary>
    public float radius;

    //animation
    public bool useAnimation = false;
    public Animator joystickAnimator;

    Vector3 joystickCenter;
    Vector2 controlCenter;

    bool mStarted;
    /// <summary>
    /// Axis values lie between -1 and 1, and both are set to 0 whenever control ends.
    /// </summary>
    public float mAxisH = 0.0f;
    public float mAxisV = 0.0f;


    

    public bool useTouchExtendControl = false;
    public Vector2 extendColliderSize = new Vector2(720, 480);
    Vector2 mOriginalColliderSize;

    void Start()
    {
        if (!mStarted)
        {
            mStarted = true;
            // The collider size is saved once, so EndControll can restore it when extended touch
            // control is on.
            mOriginalColliderSize = GetComponent<BoxCollider>().size;
        }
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
            EndControll();
        }
    }

    void OnPress(bool isPressed)
    {
        // NGUI can send OnPress before Start has run, so initialisation is done here if needed.
        if (!mStarted) Start();
        if (isPressed)
        {
            BeginControl();
        }
        else
        {
            EndControll();
        }
    }

    bool underControl = false;
    void OnDrag(Vector2 delta)
    {
        underControl = true;
        UpdateJoystick();
    }

    void BeginControl()
    {
        if (useTouchPositon)
        {
            // In touch-position mode the whole control jumps to the touch point, and EndControll
            // sends it back to stickRoot.
            transform.position = UICamera.lastWorldPosition;
            joystickCenter = UICamera.lastWorldPosition;
        }
        else
        {
            joystickCenter = stickBase.transform.position;
        }
        if (useTouchExtendControl)
        {
        }
        
        // Becomes the origin for drag offsets while the touch is not over UI.
        controlCenter = GetCurInputPos();

        underControl = true;
       
        
    }

    void EndControll()
    {
        if (useTouchPositon)
        {
            transform.position = stickRoot.transform.position;
            joystickCenter = stickRoot.transform.position;
        }
        else
        {
            joystickCenter = stickBase.transform.position;
        }
        if (useTouchExtendControl)
        {
            GetComponent<BoxCollider>().size = mOriginalColliderSize;
        }
        joystick.transform.position = joystickCenter;

        mAxisH = 0;
        mAxisV = 0;

        underControl = false;

    }

    //拖动时摇杆更新
    void UpdateJoystick()
    {
        // Over UI, the offset is measured from joystickCenter using NGUI's last hit position.
        // Otherwise it is measured from controlCenter using raw input.
        Vector2 curWorldPos = UICamera.currentTouch.isOverUI?(Vector2)UICamera.lastWorldPosition: GetCurInputPos();
        float r = radius * this.transform.lossyScale.x;
        Vector2 deltaPos = new Vector2(curWorldPos.x - joystickCenter.x, curWorldPos.y - joystickCenter.y);

        deltaPos = UICamera.currentTouch.isOverUI ? new Vector2(curWorldPos.x - joystickCenter.x, curWorldPos.y - joystickCenter.y) : new Vector2(curWorldPos.x - controlCenter.x, curWorldPos.y - controlCenter.y);
        // With r = 100, an offset of (120, 160) has length 200 and is clamped to (60, 80), which
        // gives axes 0.6 and 0.8.
        deltaPos = Vector2.ClampMagnitude(deltaPos, r);

        joystick.transform.position = (Vector2)joystickCenter + deltaPos;

        mAxisH = deltaPos.x / r;
        mAxisV = deltaPos.y / r;
    }

    Vector2 GetCurInputPos()
    {
        Vector3 pos;
        // The mouse takes priority so the editor and desktop work; for touch, the touch whose
        // finger id matches currentTouchID is used, otherwise the screen origin is used.
        if (Input.GetMouseButton(0))
        {
            pos = Input.mousePosition;
        }
        else if (UICamera.currentTouchID >= 0 && System.Array.Exists(Input.touches, t => t.fingerId == UICamera.currentTouchID))
        {
            pos = System.Array.Find(Input.touches, t => t.fingerId == UICamera.currentTouchID).position;
        }
        else
        {
            pos = Vector3.zero;
        }
        // Raw input is in screen pixels, so it is converted with the NGUI camera before being
        // compared with world-space centres.
        pos = UICamera.currentCamera.ScreenToWorldPoint(pos);
        return pos;
    }




    float pinchSpeed = 0.2f;
    float lastDist = 0.0f;
    float curDist = 0.0f;
}
