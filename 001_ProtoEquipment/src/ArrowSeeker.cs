using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The turntable's arrow over its prize slots (children named by slot index). Play turns the arrow
/// to the slot that SetContentImpl chose, with a few full turns first when isAni is set, and then
/// calls back; isCheck is true while it turns.
/// </summary>
public class ArrowSeeker : WidgetsOwner
{
    private const float TURN_SECONDS = 2f;
    private const int FULL_TURNS = 3;

    public bool isAni;
    public bool isCheck;

    private Transform mArrow;
    private int mTarget;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.widgetGo.name == "Arrow")
        {
            mArrow = widget.widgetGo.transform;
        }
    }

    public void SetContentImpl(int index)
    {
        mTarget = index;
    }

    public void Play(Action onFinish)
    {
        StopAllCoroutines();
        StartCoroutine(Turn(onFinish));
    }

    public void Reset()
    {
        StopAllCoroutines();
        isCheck = false;
        if (mArrow != null)
        {
            mArrow.localRotation = Quaternion.identity;
        }
    }

    private IEnumerator Turn(Action onFinish)
    {
        isCheck = true;
        Transform slot = transform.Find(mTarget.ToString());
        // The arrow points up at rotation 0; the slot's angle on the circle is measured from the right.
        float end = slot == null ? 0f : Mathf.Atan2(slot.localPosition.y, slot.localPosition.x) * Mathf.Rad2Deg - 90f;
        if (isAni)
        {
            float start = end - 360f * FULL_TURNS;
            for (float t = 0f; t < TURN_SECONDS; t += Time.deltaTime)
            {
                SetAngle(Mathf.Lerp(start, end, t / TURN_SECONDS));
                yield return null;
            }
        }
        SetAngle(end);
        isCheck = false;
        if (onFinish != null)
        {
            onFinish();
        }
    }

    private void SetAngle(float angle)
    {
        if (mArrow != null)
        {
            mArrow.localRotation = Quaternion.Euler(0f, 0f, angle);
        }
    }
}
