/*
 * Moves one object from a start position to an end position with iTween, configured through Setup
 * before Play. An event handler component on the object receives iTween's callbacks. Each update
 * marks the object dirty, and completion removes the handler and raises the completion event.
 */
using UnityEngine;

public class MoveUIAnimator : UIAnimatorBase
{
    protected Vector3 _from;
    protected Vector3 _to;
    protected float _duration;
    protected GameObject _moveObj;
    protected bool _isLocalPos;

    /// <summary>
    /// Without it Play moves nothing and completes at once.
    /// </summary>
    public void Setup(GameObject go, Vector3 from, Vector3 to, float duration, bool isLocal = true)
    {
        _moveObj = go;
        _from = from;
        _to = to;
        _duration = duration;
        _isLocalPos = isLocal;
    }

    public override void Play(ASteinUIBase ui)
    {
        if (null == _moveObj)
        {
            InvokeOnAnimComplete();
            return;
        }

        AddAnimHandler(_moveObj);

        // Snaps the object to _from as a local position before the tween starts.
        _moveObj.transform.localPosition = _from;
        iTween.MoveTo(_moveObj, 
            iTween.Hash("target", _moveObj,
                "position", _to,
                "islocal", _isLocalPos,
                "time", _duration,
                "oncompletetarget", _moveObj,
                "oncomplete", "OnUIAnimComplete",
                "onupdatetarget", _moveObj,
                "onupdate", "OnUIAnimUpdate"));
    }

    public override void HandleAnimComplete()
    {
        RemoveAnimHandler(_moveObj);
        InvokeOnAnimComplete();
    }
}
