/*
 * Progress bar widget base exposing its value as an abstract property.
 */
using UnityEngine;

public abstract class ProgressBarWidget : WidgetBase
{
    public abstract float Value { get; set; }
}
