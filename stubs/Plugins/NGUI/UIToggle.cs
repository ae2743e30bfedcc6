// Stands in for NGUI's UIToggle: a checkbox or, with a group, a radio button; calls its onChange delegates when its value changes.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    public static BetterList<UIToggle> list = new BetterList<UIToggle>();
    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    public Animation activeAnimation;
    public bool startsActive;
    public bool instantTween;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    /// <summary>True once Start has run; callers start a toggle by hand before the loop does.</summary>
    [System.NonSerialized] public bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set { if (!mStarted) startsActive = value; else if (group == 0 || value || optionCanBeNone || !mIsActive) Set(value); }
    }

    public bool isChecked { get { return value; } set { this.value = value; } }

    public static UIToggle GetActiveToggle(int group)
    {
        for (int i = 0; i < list.size; ++i)
        {
            var t = list[i];
            if (t != null && t.group == group && t.mIsActive) return t;
        }
        return null;
    }

    /// <summary>Sets the state at once, without a transition.</summary>
    public void SetImmediate(bool state) { bool was = instantTween; instantTween = true; Set(state); instantTween = was; }

    public void Set(bool state) { Set(state, true); }

    public void Set(bool state, bool notify)
    {
        if (!mStarted) { mIsActive = state; startsActive = state; if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f; return; }
        if (mIsActive == state) return;
        if (group != 0 && state)
        {
            for (int i = 0; i < list.size; )
            {
                var t = list[i];
                if (t != this && t != null && t.group == group) t.Set(false, notify);
                if (list.size != 0 && i < list.size && list[i] != t) continue;
                ++i;
            }
        }
        mIsActive = state;
        // The sprite's alpha is always set at once and activeAnimation is never played, so
        // instantTween changes nothing here; NGUI fades the sprite with a tween and plays the
        // animation unless the change is instant.
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        if (notify)
        {
            UIToggle prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }

    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    public void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        bool inst = instantTween;
        instantTween = true;
        Set(startsActive, false);
        mIsActive = startsActive;
        instantTween = inst;
    }

    protected virtual void OnClick()
    {
        if (!enabled) return;
        if (!mStarted) Start();
        value = !value;
    }
}
