/*
 * Shows one intro line as a label over a background sprite that fades in after a delay that
 * depends on the row's id, so rows appear one after another. SetContentImpl sets the text, sizes
 * the sprite, hides both and starts a countdown timer. The timer handler starts the fade-in once,
 * and ResetState fades both out.
 */
using UnityEngine;

public class NPCIntroItem : ASUIItemBase
{
    private UILabel mDesLbl;
    private UISprite diSpt;
    private SteinTimer mTimer;
    private SteinTimer mTimer2;
    private float alpha;
    private bool occ;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "mDesLbl":
                this.mDesLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                this.diSpt = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            UnityEngine.Debug.Log("item data is null");
            return;
        }
        // Names the row 9 minus id; id 2 becomes "8".
        gameObject.name = (9 - id).ToString();
        string str = (string)content;
        mDesLbl.text = str;
        // The background is kept 130 units taller than the label.
        diSpt.height = mDesLbl.height + 130;
        diSpt.alpha = 0;
        mDesLbl.alpha = 0;
        // Clears the one-shot flag and disables leftover tweens so a reused row starts hidden.
        occ = false;
        TweenAlpha tweenA = this.diSpt.transform.GetComponent<TweenAlpha>();
        if (tweenA != null)
            tweenA.enabled = false;
        TweenAlpha tween = mDesLbl.transform.GetComponent<TweenAlpha>();
        if (tween != null)
            tween.enabled = false;
        // The timer is created once and restarted for every new content.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
        }
        mTimer.StartTimer(3f, 0.1f);
    }

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (paramArray == null || paramArray.Length <= 0) return;
        // The fade starts once paramArray[0] is at most 2.9 - 0.5 * id: 2.9 for id 0 and 1.9 for
        // id 2. occ makes it start only once per content.
        float _alpha = paramArray[0] - (2.9f - this.id * 0.5f);
        if (_alpha > 0)
            return;
        if (occ) return;
        occ = true;
        TweenAlpha.Begin(this.diSpt.gameObject, 0.5f, 1f);
        TweenAlpha.Begin(this.mDesLbl.gameObject, 0.5f, 1f);
    }

    /// <summary>
    /// Shows both elements fully, then fades them to transparent over 0.5 s.
    /// </summary>
    public void ResetState()
    {
        diSpt.alpha = 1f;
        mDesLbl.alpha = 1f;
        TweenAlpha.Begin(this.diSpt.gameObject, 0.5f, 0f);
        TweenAlpha.Begin(this.mDesLbl.gameObject, 0.5f, 0f);
    }

    void HandleOnSteinTimerEvent02(SteinTimerEvent eventType, float[] paramArray)
    {
        if (diSpt == null || mDesLbl == null)
            return;
        alpha -= 0.1f;
        this.diSpt.alpha -= alpha;
        this.mDesLbl.alpha -= alpha;
    }
}
