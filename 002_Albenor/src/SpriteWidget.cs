/*
 * Sprite widget base with an abstract sprite name and colour.
 */
using UnityEngine;

public abstract class SpriteWidget : WidgetBase
{
    public abstract string SpriteName { get; set; }
    public abstract Color Color { get; set; }
}
