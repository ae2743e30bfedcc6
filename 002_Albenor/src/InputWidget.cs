/*
 * Text input widget base whose text property concrete widgets implement.
 */
using UnityEngine;

public abstract class InputWidget : WidgetBase
{
    public abstract string Text { get; set; }
}
