/*
 * Text label widget base with abstract text and colour; it sets up no executer.
 */
using UnityEngine;

public abstract class LableWidget : WidgetBase
{
    public abstract string Text { get; set; }

    public abstract Color Color { get; set; }

    protected override void SetupExecuter()
    {
        
    }
}
