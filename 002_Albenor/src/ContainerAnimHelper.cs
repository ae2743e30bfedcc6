/*
 * Plays a one-at-a-time pop-in animation over a container's items. Items from the current index
 * onward are enlarged and hidden first. Each item in turn is then shown, tweened down to a small
 * scale and tweened back to unit scale. The chain runs through tween finish callbacks, or through
 * direct calls when a duration is zero or less: ScaleToSmall, OnScaleToSmallFinished,
 * OnScaleToNormalFinished, NextScale, and back to ScaleToSmall. It ends when the container gives
 * no item for the index, and then the all-complete event fires. itemIndexToPlay is the shared
 * position; Pause, Continue, Reset, AddItem and RemoveItem all act on it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ContainerAnimHelper
{
    protected SUIFactoryContainer container;

    /// <summary>
    /// Position of the item being animated. PrepareItem works from here to the end, and NextScale
    /// advances it by one.
    /// </summary>
    protected int itemIndexToPlay;

    /// <summary>
    /// With the defaults, an item starts hidden at 1.2, shrinks to 0.9 over 0.2 seconds, then grows
    /// to 1 over 0.1 seconds.
    /// </summary>
    public float beginScale = 1.2f;
    public float smallScale = 0.9f;
    public float scaleToSmallTime = 0.2f;
    public float scaleToNormalTime = 0.1f;

    protected ASUIItemBase currentItem;

    public event SteinSimpleDele OnAllAnimComplete;
    public event ItemAnimCompleteDele itemAnimCompleteEvt;
    

    public ContainerAnimHelper(SUIFactoryContainer container)
    {
        this.container = container;
    }

    /// <summary>
    /// Only items from itemIndexToPlay onward are reset, so items already played keep their state.
    /// </summary>
    public virtual void PrepareItem()
    {
        for (int i = itemIndexToPlay; i < container.Count;++i)
        {
            ASUIItemBase item = container.GetItem(i);
            item.transform.localScale = new Vector3(beginScale, beginScale, beginScale);
            NGUITools.SetActive(item.gameObject,false);
        }
    }

    public void Begin()
    {
        itemIndexToPlay = 0;
        // An empty container reports completion at once and prepares nothing.
        if (container.Count < 1)
        {
            if (OnAllAnimComplete != null)
            {
                OnAllAnimComplete();
            }
            return;
        }

        PrepareItem();

        ScaleToSmall();
    }

    protected virtual void ScaleToSmall()
    {
        // A missing item at this index is the end of the sequence and raises the all-complete
        // event.
        currentItem = container.GetItem(itemIndexToPlay);
        if (currentItem == null)
        {
            InvokeAllCompleteEvent();
            return;
        }
        NGUITools.SetActive(currentItem.gameObject,true);
        // Repositioning right after activation lets the layout include the item that has just
        // become visible.
        container.Reposition();

        // A zero or negative duration sets the scale directly and continues synchronously in the
        // same call.
        if (scaleToSmallTime <= 0)
        {
            currentItem.gameObject.transform.localScale = new Vector3(smallScale, smallScale, smallScale);
            OnScaleToSmallFinished();
        }
        else
        {
            TweenScale scale = TweenScale.Begin(currentItem.gameObject, scaleToSmallTime, new Vector3(smallScale, smallScale, smallScale));
            // The last argument makes this a one-shot handler, so it is removed after it fires
            // once.
            EventDelegate.Add(scale.onFinished, OnScaleToSmallFinished, true);
        }
    }

    protected virtual void OnScaleToSmallFinished()
    {       
        if (scaleToNormalTime <= 0)
        {
            currentItem.gameObject.transform.localScale = Vector3.one;
            OnScaleToNormalFinished();
        }
        else
        {
            TweenScale scale = TweenScale.Begin(currentItem.gameObject, scaleToNormalTime, Vector3.one);
            EventDelegate.Add(scale.onFinished, OnScaleToNormalFinished, true);
        }

       
    }

    protected virtual void OnScaleToNormalFinished()
    {
        // The per-item event fires even while paused; pausing only stops the move to the next
        // item.
        if (itemAnimCompleteEvt != null)
        {
            itemAnimCompleteEvt(currentItem);
        }

        if (_paused)
        {
            return;
        }

        NextScale();
    }

    protected void InvokeAllCompleteEvent()
    {
        if (OnAllAnimComplete != null)
        {
            OnAllAnimComplete();
        }
    }

    public virtual void NextScale()
    {
        itemIndexToPlay++;
        ScaleToSmall();
    }

    protected bool _paused = false;

    public void Pause()
    {
        _paused = true;
    }

    /// <summary>
    /// Continue moves on to the next index and does not replay the item already shown.
    /// </summary>
    public virtual void Continue()
    {
        _paused = false;
        NextScale();
    }

    public void Reset()
    {
        // Rewinds to the first item, halts any running tween on the current item and clears the
        // pause flag.
        itemIndexToPlay = 0;

        if (currentItem != null)
        {
            Stop();
            currentItem = null;
        }
        _paused = false;
    }

    public void Stop()
    {
        if (currentItem == null)
        {
            return;
        }
        // Looks up the TweenScale component on the current item, which is the one the
        // TweenScale.Begin calls above drive.
        TweenScale tween = currentItem.GetComponent<TweenScale>();
        if (tween != null)
        {
            // The finish callbacks are detached before the tween is disabled, so a halted item
            // does not push the chain forward.
            EventDelegate.Remove(tween.onFinished, OnScaleToSmallFinished);
            EventDelegate.Remove(tween.onFinished, OnScaleToNormalFinished);
            // Setting both the start and the end to the current value freezes the item at whatever
            // scale it had reached.
            tween.SetStartToCurrentValue();
            tween.SetEndToCurrentValue();
            tween.enabled = false;

            
        }
    }

    public void RemoveItem()
    {
        // Shifts the play position back by one, so that after an earlier item is removed the next
        // NextScale lands on the following item.
        itemIndexToPlay--;
    }

    public void AddItem()
    {
        itemIndexToPlay++;
    }
}
