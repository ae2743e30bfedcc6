// Stands in for NGUI's UICamera: the event state of the UI (current touch, last hit); events reach objects through UICamera.Notify.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ControlScheme { Mouse, Touch, Controller }
    public enum ClickNotification { None, Always, BasedOnDelta }
    public enum EventType { World_3D, UI_3D, World_2D, UI_2D }

    public class MouseOrTouch
    {
        public KeyCode key = KeyCode.None;
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public float pressTime;
        public float clickTime;
        public ClickNotification clickNotification = ClickNotification.Always;
        public bool touchBegan = true;
        public bool pressStarted;
        public bool dragStarted;

        public bool isOverUI { get { return current != null && NGUITools.FindInParents<UIRoot>(current) != null; } }
    }

    public static List<UICamera> list = new List<UICamera>();
    public static ControlScheme currentScheme = ControlScheme.Mouse;
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static int currentTouchID = -100;
    public static Camera currentCamera;
    public static Vector3 lastWorldPosition = Vector3.zero;
    public static Vector2 lastTouchPosition = Vector2.zero;
    public static RaycastHit lastHit;
    public static GameObject hoveredObject;
    public static GameObject selectedObject;
    public static bool isDragging;

    public EventType eventType = EventType.UI_3D;
    public LayerMask eventReceiverMask = -1;
    public bool useMouse = true;
    public bool useTouch = true;
    public bool useKeyboard = true;
    public bool useController = true;
    public float dragThreshold = 4f;

    public static Camera mainCamera { get { return list.Count > 0 ? list[0].cachedCamera : null; } }

    public static UICamera first { get { return list.Count > 0 ? list[0] : null; } }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    public static bool IsPressed(GameObject go) { return currentTouch != null && currentTouch.pressed == go; }

    /// <summary>Sends an event (OnClick, OnPress, ...) to a game object's scripts, as the camera does when it is touched.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        // Here Notify also sets currentTouch.current to the target; NGUI's version sends the
        // message without changing the touch state.
        currentTouch.current = go;
        if (obj == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
        else go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    protected virtual void Awake()
    {
        // The list keeps the order of Awake calls here; NGUI's version sorts it by camera depth,
        // so first and mainCamera can differ.
        if (!list.Contains(this)) list.Add(this);
        if (currentCamera == null) currentCamera = cachedCamera;
    }

    protected virtual void OnDestroy() { list.Remove(this); }
}
