// Stands in for NGUI's UIButton: a clickable control that runs its onClick delegates and swaps its sprite by state.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public bool dragHighlight;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    string mNormalSprite;
    UISprite mSprite;

    /// <summary>Enabled while its collider (if any) is enabled and the script itself is.</summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            var col = GetComponent<Collider>();
            // Here a missing collider counts as enabled and Collider2D is not checked; NGUI's
            // version needs an enabled Collider or Collider2D.
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            var col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public string normalSprite
    {
        get { if (mNormalSprite == null) { mSprite = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UISprite>(); mNormalSprite = mSprite != null ? mSprite.spriteName : null; } return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            if (mSprite == null) mSprite = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UISprite>();
            if (mSprite != null && mState == State.Normal) mSprite.spriteName = value;
        }
    }

    public override void SetState(State state, bool instant)
    {
        string normal = normalSprite;
        base.SetState(state, instant);
        if (mSprite == null) return;
        switch (state)
        {
            case State.Hover: if (!string.IsNullOrEmpty(hoverSprite)) mSprite.spriteName = hoverSprite; break;
            case State.Pressed: if (!string.IsNullOrEmpty(pressedSprite)) mSprite.spriteName = pressedSprite; break;
            case State.Disabled: if (!string.IsNullOrEmpty(disabledSprite)) mSprite.spriteName = disabledSprite; break;
            default: if (normal != null) mSprite.spriteName = normal; break;
        }
    }

    protected virtual void OnClick()
    {
        // Every touch ID fires onClick here; NGUI's version ignores right and middle mouse clicks.
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}
