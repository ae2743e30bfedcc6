/*
 * A singleton that gives game code one place to read input. GetAxis, GetButton and IsRotate go to
 * the handler chosen by SetInputType and return 0 or false while none is set. After Startup
 * registers it with SDevidedUpdater, FrameUpdate updates that handler and then checks the
 * registered keys. A key's delegate is called on the frame that key is released. Terminate
 * unregisters the manager, drops the key listeners and releases the handler.
 */
using System.Collections.Generic;
using UnityEngine;

public class SteinInputManager : IHFUpdateListener
{

    #region Singleton

    private static SteinInputManager mInstance;

    private SteinInputManager()
    {

    }

    public static SteinInputManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SteinInputManager();
        }

        return mInstance;
    }

    #endregion

    /// <summary>
    /// Keys are stored by their KeyCode name and parsed back every frame; each key holds one
    /// delegate.
    /// </summary>
    private Dictionary<string, SteinSimpleDele> _keyActionDic;
    private bool mInited;
    private SteinInputHandler mInputHandler;

    /// <summary>
    /// Also recreates the map after Terminate has set it to null.
    /// </summary>
    private void TryInit()
    {
        if (!mInited || _keyActionDic == null)
        {
            _keyActionDic = new Dictionary<string, SteinSimpleDele>();
            mInited = true;
        }
    }


    private void Start()
    {
        TryInit();
    }

    public void AddKeyCodeListener(KeyCode key, SteinSimpleDele dele)
    {
        TryInit();
        // Dictionary.Add throws ArgumentException when the key already has a listener, so remove
        // the old one before registering a new one.
        _keyActionDic.Add(key.ToString(), dele);
    }

    public void RemoveKeyCodeListener(KeyCode key)
    {
        TryInit();
        _keyActionDic.Remove(key.ToString());
    }

    private void UpdateKeyCode()
    {
        if (_keyActionDic == null)
            Start();

        foreach (var kv in _keyActionDic)
        {
            if (Input.GetKeyUp((KeyCode)System.Enum.Parse(typeof(KeyCode), kv.Key)))
            {
                kv.Value();
            }
        }
    }

    #region Public API

    public SteinInputHandler InputHandler
    {
        get { return mInputHandler; }
    }

    public float GetAxis(string name)
    {
        if (mInputHandler == null)
            return 0f;

        return mInputHandler.GetAxis(name);
    }

    public bool GetButton(string name)
    {
        if (mInputHandler == null)
            return false;

        return mInputHandler.GetButton(name);
    }

    public bool IsRotate()
    {
        if (mInputHandler == null)
            return false;

        return mInputHandler.IsRotate();
    }

    #endregion

    public void Startup()
    {
        SDevidedUpdater.AddUpdateListener(this);

        // Replaces the map, so any listeners added before Startup are dropped.
        _keyActionDic = new Dictionary<string, SteinSimpleDele>();
    }

    public void Terminate()
    {
        SDevidedUpdater.RemoveUpdateListener(this);

        if (_keyActionDic != null)
        {
            _keyActionDic.Clear();
            _keyActionDic = null;
        }

        if(mInputHandler!=null)
        {
            mInputHandler.Release();
            mInputHandler = null;
        }
    }

    /// <summary>
    /// The default branch, which Total reaches, only logs and keeps the current handler. A new
    /// VirtualJoysticInputHandler reports 0 and false until SetJoystick is called on it.
    /// </summary>
    public void SetInputType(SteinInputDevice type)
    {
        switch (type)
        {
            case SteinInputDevice.UnityInput:
                mInputHandler = new UnityInputHandler();
                break;

            case SteinInputDevice.VirtualJoystick:
                mInputHandler = new VirtualJoysticInputHandler();
                break;

            default:
                Debug.LogWarning("Unsupported input Deveice[" + type + "]");
                break;
        }
    }

    public void FrameUpdate(float delta)
    {
        if (mInputHandler != null)
        {
            mInputHandler.Update(delta);
        }

        UpdateKeyCode();
    }
}
