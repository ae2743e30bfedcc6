/*
 * Turns the per-frame state of one named button, read through SteinInputManager, into events. It
 * raises OnPress(true) on the frame the button goes down, OnDrag on each later frame it stays
 * down, OnPress(false) on release, and OnClick on a quick release. HandleButtonInput must be
 * called once per frame, because edges come from comparing each call with the one before.
 */
using UnityEngine;

// 按钮输出（Click，Hit）
// 按键响应，防止手机操作时按键无效的问题
public class SteinButtonWrapper 
{
    private const float CLICK_THRSHOLD = 0.5f;

    private float mPressTime;
    private bool mLastButtonState = false;
    private bool mButtonState = false;

    private string mButtonName;

    public string ButtonName
    {
        get { return mButtonName; }
    }

    public event SteinSimpleDele OnClick;

    public event SteinBoolDele OnPress;

    public event SteinSimpleDele OnDrag;

    public SteinButtonWrapper(string buttonName)
    {
        mButtonName = buttonName;
    }


    public void HandleButtonInput()
    {
        mLastButtonState = mButtonState;
        mButtonState = SteinInputManager.GetInstance().GetButton(mButtonName);

        if (mButtonState)
        {
            if (mLastButtonState)       // 持续
            {
                InvokeOnDrag();
            }
            else
            {
                InvokeOnPress(true);
                mPressTime = Time.time;
            }
        }
        else
        {
            if (mLastButtonState)       // 松开
            {
                InvokeOnPress(false);
                // Example: pressed at 10.0 s and released at 10.4 s gives 0.4 ≤ 0.5, so a click is
                // raised unless the input handler reports a rotation.
                if ((Time.time - mPressTime) <= CLICK_THRSHOLD
                    && !SteinInputManager.GetInstance().IsRotate())
                {
                    InvokeOnClick();
                }
            }
            else
            {
                // none
            }
        }
    }

    #region Private method
    private void InvokeOnClick()
    {
        if (OnClick != null)
        {
            OnClick();
        }
    }

    private void InvokeOnPress(bool isPressed)
    {
        if (OnPress != null)
        {
            OnPress(isPressed);
        }
    }

    private void InvokeOnDrag()
    {
        if(OnDrag != null)
        {
            OnDrag();
        }
    }

    #endregion
}
