/*
 * Widget base exposing a sprite's fill amount as an abstract property.
 */
using UnityEngine;

public abstract class FilledSpriteWidget : WidgetBase
{
    public abstract float Amount { get; set; }
}
