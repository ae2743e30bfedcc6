/*
 * Receives iTween's named completion and update callbacks on the animated object and forwards them
 * to its owning animator.
 */
using UnityEngine;

public class UIAnimEventHandler : MonoBehaviour
{
    public UIAnimatorBase owner;

    public void OnUIAnimComplete()
    {
        owner.HandleAnimComplete();
    }

    public void OnUIAnimUpdate()
    {
        NGUITools.SetDirty(gameObject);
    }

    public void OnScaleToBig()
    {
        (owner as ScaleUIAnimator).HandleScaleToBigComplete();
    }
}
