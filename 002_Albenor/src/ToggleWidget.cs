/*
 * Toggle widget base; subclasses call InvokeOnValueChange to raise OnValueChange with the new
 * value.
 */
using UnityEngine;

public abstract class ToggleWidget : WidgetBase
{
    public event SteinBoolDele OnValueChange;
    public abstract bool Value { get; set; }

    protected void InvokeOnValueChange(bool value)
    {
        if (null != OnValueChange)
        {
            OnValueChange(value);
        }
    }
}
