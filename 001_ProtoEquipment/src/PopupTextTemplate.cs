/*
 * Shows one floating text entry. SetContentImpl fills the label from a PopupItemData and resets
 * the fade and position tweens. PlayAnim then fades the item to transparent while moving it to (0,
 * 80, 0) over one second. When the fade finishes, item event 0 tells the owner it can recycle the
 * object.
 */
using UnityEngine;

public class PopupTextTemplate : ASUIItemBase {

    private PopupTextUI.PopupItemData popData;

    private UILabel text;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type) {
            case SteinUIWidgetType.Label:
                SUILableWidget label = widget as SUILableWidget;
                text = label.lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        popData = content as PopupTextUI.PopupItemData;
        if(popData == null)
            return;
        text.text = popData.text;

        // Resets the tweens so a pooled item reused after an earlier fade starts fully opaque,
        // with its position tween at zero and both tweens stopped until PlayAnim.
        TweenAlpha alpha = SteinGeneralUtils.EnsureComponent<TweenAlpha>(text.gameObject);
        alpha.value = 1;
        alpha.SetStartToCurrentValue();
        alpha.enabled = false;
        TweenPosition tp = SteinGeneralUtils.EnsureComponent<TweenPosition>(gameObject);
        tp.value =new  Vector3(0, 0, 0);
        tp.SetStartToCurrentValue();
        tp.enabled = false;
    }

    public void PlayAnim() {
        // PlayAnim does nothing until SetContentImpl has stored valid data.
        if (popData == null)
            return;
        // Any type other than Top takes the right-bottom path.
        if (popData.type == PopupTextUI.PopupTextType.Top)
        {
            PlayTopAnim();
        }
        else { 
            PlayRightBottomAnim();
        }
    }

    void PlayTopAnim()
    {
        TweenAlpha alpha = TweenAlpha.Begin(gameObject, 1.0f, 0.0f);
        // Only the fade's finish raises the completion event; the position tween is not listened
        // to.
        EventDelegate.Add(alpha.onFinished, AnimComplete);
        TweenPosition.Begin(gameObject, 1, new Vector3(0, 80.0f, 0));

    }

    void PlayRightBottomAnim()
    {
        TweenAlpha alpha = TweenAlpha.Begin(gameObject, 1.0f, 0.0f);
        EventDelegate.Add(alpha.onFinished, AnimComplete);
        TweenPosition.Begin(gameObject, 1, new Vector3(0, 80.0f, 0));

    }

    void AnimComplete() {
        InvokeItemEvent(0);
    }

}
