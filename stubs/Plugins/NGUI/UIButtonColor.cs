// Stands in for NGUI's UIButtonColor: a control whose target widget takes a colour for each state.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    protected State mState = State.Normal;
    protected Color mDefaultColor = Color.white;
    bool mInitDone;

    public State state { get { return mState; } set { SetState(value, false); } }

    public Color defaultColor { get { Init(); return mDefaultColor; } set { Init(); mDefaultColor = value; } }

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    protected void Init()
    {
        if (mInitDone) return;
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        var w = tweenTarget.GetComponent<UIWidget>();
        if (w != null) mDefaultColor = w.color;
    }

    public virtual void SetState(State state, bool instant)
    {
        Init();
        if (mState == state) return;
        mState = state;
        var w = tweenTarget != null ? tweenTarget.GetComponent<UIWidget>() : null;
        if (w == null) return;
        // Colours are set at once here, ignoring duration and instant; NGUI's version tweens them
        // with TweenColor over duration unless instant is set.
        switch (state)
        {
            case State.Hover: w.color = hover; break;
            case State.Pressed: w.color = pressed; break;
            case State.Disabled: w.color = disabledColor; break;
            default: w.color = mDefaultColor; break;
        }
    }

    public void ResetDefaultColor() { mInitDone = false; Init(); }

    protected virtual void OnPress(bool isPressed)
    {
        if (!isEnabled) return;
        SetState(isPressed ? State.Pressed : State.Normal, false);
    }
}
