/*
 * Tells a press-and-hold apart from a swipe on an NGUI object and, once a hold is recognised,
 * takes the gesture away from any UIDragScrollView on that object. OnPressBg starts and ends each
 * gesture: it saves the scroll view's enabled state on press, restores it on release and calls the
 * DefineSceneLoading module. OnDragBg adds up movement during the first mDragTime seconds after
 * the press, then decides once whether the gesture is a hold. While the hold lasts, it passes this
 * controller to that module on every drag event.
 */
using UnityEngine;

public class ItemDragController : MonoBehaviour
{
    public float mDragTime = 0.5f;
    public int mDragRange = 110;
    public GameObject mDragItem;
    private bool mDraged = false;
    private bool mPressed = false;
    private bool mHoldOK = false;
    /// <summary>
    /// Public record of whether the gesture just released had been a hold; it is set on release.
    /// </summary>
    public bool mPreHoldOK = false;
    private bool mDragCompEnable = false;
    private float mDragTotalLength = 0f;
    private float mPressedTime = 0f;
    void Awake()
    {
        UIEventListener.Get(gameObject).onDrag = OnDragBg;
        UIEventListener.Get(gameObject).onPress = OnPressBg;
    }

    void OnDisable()
    {
        // Disabling the object mid-hold ends the hold and sends the same module call as a release,
        // so no hold is left open.
        if (mHoldOK)
        {
            mHoldOK = false;
		    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSceneLoading.MODULE_ID,1,null);
        }
    }

    private void OnPressBg(GameObject pObj, bool bPressed)
    {
        if (!enabled)
            return;
        mPressed = bPressed;
        mDraged = false;
        mDragTotalLength = 0f;
        UIDragScrollView dragScroview = pObj.GetComponent<UIDragScrollView>();
        if (mPressed)
        {
            mPressedTime = Time.realtimeSinceStartup;
            if (null != dragScroview)
            {
                mDragCompEnable = dragScroview.enabled;
            }
        }
        else
        {
            mPreHoldOK = mHoldOK;
            if (null != dragScroview)
			    dragScroview.enabled = mDragCompEnable;
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSceneLoading.MODULE_ID,1,null);
        }
        mHoldOK = false;
    }

    private void OnDragBg(GameObject pObj, Vector2 pDrag)
    {
        if (!enabled)
            return;
        if (mPressed && !mDraged)
        {
            if (Time.realtimeSinceStartup - mPressedTime < mDragTime)
            {//如果滑动量超限则取消处理
                mDragTotalLength += pDrag.sqrMagnitude;
            }
            else
            {
                mDraged = true;
                // The threshold is mDragRange * mDragTime, compared against the sum of squared
                // drag deltas; with the defaults it is 110 * 0.5 = 55, so two moves of (3,4) sum
                // to 50 and still count as a hold.
                if (mDragTotalLength < mDragRange * mDragTime)
                {
                    mHoldOK = true;
                    UIDragScrollView dragScroview = pObj.GetComponent<UIDragScrollView>();
                    if (null != dragScroview)
                    {
                        dragScroview.OnPress(false);
                        dragScroview.enabled = false;
                    }
                }
            }
        }
        if (mHoldOK)
        {
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSceneLoading.MODULE_ID,1,this);
        }
    }
}
