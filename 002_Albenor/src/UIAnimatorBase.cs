/*
 * Base for UI animators: Play starts the effect, HandleAnimComplete finishes it, and completion
 * listeners run once.
 */
using UnityEngine;

public abstract class UIAnimatorBase
{
    public event SteinSimpleDele OnAnimComplete;
    protected ASteinUIBase mTarget;

    public abstract void Play(ASteinUIBase ui);

    public abstract void HandleAnimComplete();

    protected void InvokeOnAnimComplete()
    {
        if (null != OnAnimComplete)
        {
            OnAnimComplete.Invoke();
            // Listeners are cleared after firing, so each subscription hears only one completion.
            OnAnimComplete = null;
        }
    }

    protected void ClearAnimCompleteListener()
    {
        OnAnimComplete = null;
    }
    
    protected void AddAnimHandler(GameObject go)
    {
        // Adds the handler if it is missing and points it at this animator, so the object's
        // callbacks reach the animator that set it most recently.
        var handler = go.EnsureComponent<UIAnimEventHandler>();
        handler.owner = this;
    }

    protected void RemoveAnimHandler(GameObject go)
    {
        SteinGeneralUtils.DestroyComponent<UIAnimEventHandler>(go);
    }
}
