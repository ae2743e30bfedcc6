/*
 * Floating experience text. The label widget is captured when the widgets are assembled.
 * PlayUIAnim moves it 250 units up while fading it out over mDurationTime seconds, then raises
 * item event 0 so the owner can dispose of the item.
 */
using System;
using System.Collections;
using UnityEngine;

public class AddExpItem : ASUIItemBase
{
    public UILabel mExpLabel;
    AddTypeDataBase mExpNum;
    float mDurationTime = 2f;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type)
        {
            case SteinUIWidgetType.SuiLabel:
                mExpLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
    }

    public void PlayUIAnim()
    {
        Vector3 endPos = new Vector3(0f, 250f, 0f);

        // The end point is relative to where the label starts: its local position plus (0, 250,
        // 0). A label at y=40 ends at y=290.
        TweenPosition tweenPos = TweenPosition.Begin(mExpLabel.gameObject, mDurationTime, endPos + mExpLabel.transform.localPosition);
        TweenAlpha tweenAlpha = TweenAlpha.Begin(mExpLabel.gameObject, mDurationTime, 0);
        // Only the alpha tween signals completion, and both tweens share mDurationTime, so they
        // finish together.
        EventDelegate.Add(tweenAlpha.onFinished, AnimFinish);
    }

    private void AnimFinish()
    {
        InvokeItemEvent(0);
    }

    IEnumerator DestoryItem(float tTime)
    {
        yield return new WaitForSeconds(tTime);
        InvokeItemEvent(0);
    }
}
