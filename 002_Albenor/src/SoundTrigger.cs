/*
 * Plays AudioManager combat sound id when the chosen UI event happens on this object. The hover,
 * press, click and select messages are gated by canPlay, which refuses while the component is
 * disabled or a UIButton on the object is disabled. OnEnable, OnDisable and Play skip that check.
 * mIsOver is shared by the hover and press paths to drop repeated reports of the same state.
 */
using UnityEngine;

public class SoundTrigger : MonoBehaviour
{
    public int id = 0;
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        Custom,
        OnEnable,
        OnDisable,
    }
    /// <summary>
    /// When to play the sound.
    /// </summary>
    public Trigger trigger = Trigger.OnClick;
    /// <summary>
    /// Volume multiplier.
    /// </summary>
    [Range(0f, 1f)]
    public float volume = 1f;

    /// <summary>
    /// Pitch of the sound.
    /// </summary>
    [Range(0f, 2f)]
    public float pitch = 1f;


    bool mIsOver = false;
    bool canPlay
    {
        get
        {
            if (!enabled) return false;

            UIButton btn = GetComponent<UIButton>();
            return (btn == null || btn.isEnabled);
        }
    }

    void OnEnable()
    {
        if (trigger == Trigger.OnEnable)
        {
            AudioManager.GetInstance().PlayCombatSound(id);
        }
    }

    void OnDisable()
    {
        if (trigger == Trigger.OnDisable)
        {
            AudioManager.GetInstance().PlayCombatSound(id);
        }
    }

    void OnHover(bool isOver)
    {
        if (trigger == Trigger.OnMouseOver)
        {
            // With the OnMouseOver trigger, two OnHover(true) calls in a row play the sound once;
            // OnMouseOut has no such check.
            if (mIsOver == isOver) return;
            mIsOver = isOver;
        }

        if (canPlay &&
            ((isOver && trigger == Trigger.OnMouseOver) ||
            (!isOver && trigger == Trigger.OnMouseOut)))
        {
            AudioManager.GetInstance().PlayCombatSound(id);
        }
    }

    void OnPress(bool isPressed)
    {
        if (trigger == Trigger.OnPress)
        {
            // The same guard for OnPress, reusing mIsOver as the pressed state.
            if (mIsOver == isPressed) return;
            mIsOver = isPressed;
        }

        if (canPlay &&
            ((isPressed && trigger == Trigger.OnPress) ||
            (!isPressed && trigger == Trigger.OnRelease)))
        {
            AudioManager.GetInstance().PlayCombatSound(id);
        }
    }

    void OnClick()
    {
        if (canPlay && trigger == Trigger.OnClick)
        {
            AudioManager.GetInstance().PlayCombatSound(id);
        }
    }

    void OnSelect(bool isSelected)
    {
        // Deselection always goes on as a hover-out, while selection counts as a hover-in only
        // under the controller scheme.
        if (canPlay && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
        {
            OnHover(isSelected);
        }
    }

    /// <summary>
    /// Play the sound.
    /// </summary>

    public void Play()
    {
       AudioManager.GetInstance().PlayCombatSound(id);
    }
}
