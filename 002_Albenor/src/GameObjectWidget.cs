/*
 * Plain widget for a bare game object; it sets up no executer.
 */
using UnityEngine;

public class GameObjectWidget : WidgetBase
{
    protected override void SetupExecuter()
    {
            
    }
}
