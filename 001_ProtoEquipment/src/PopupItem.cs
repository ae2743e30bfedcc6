/*
 * Base for timed popups. StartPop records the real start time, and the subclasses set mActive.
 * While active, Update calls SetDone once more than 1.2 seconds have passed; SetDone raises
 * OnComplete and marks the item done.
 */
using UnityEngine;

public abstract class PopupItem : WidgetsOwner
{
    public event SteinSimpleDele OnComplete;

    protected bool mIsDone = false;
    protected bool mActive = false;
    public RuntimeAnimatorController mController;

    private float mStart = 0;
    private float mTimeTick = 1.2f;

    public bool IsDone
    {
        get { return mIsDone; }
    }

    void Update()
    {
        if (!mActive)
        {
            return;
        }

        // Uses realtimeSinceStartup, so changes to Time.timeScale do not stretch or shrink the 1.2
        // second lifetime.
        if (Time.realtimeSinceStartup - mStart > mTimeTick)
        {
            SetDone();
        }
    }

   

    public void SetDone()
    {
        // The mActive guard turns later calls into no-ops, so OnComplete fires at most once per
        // pop.
        if (mActive)
        {  
            if (OnComplete != null)
            {
                OnComplete();
            }
            mActive = false;
            mIsDone = true;
        }
    }
   
    public virtual void StartPop(string content, AttChangeTextPopup.PopupFontType pFontType, RuntimeAnimatorController controller)
    {
        mController = controller;
        mStart = Time.realtimeSinceStartup;
    }
}
