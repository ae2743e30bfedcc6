/*
 * Empty widget base marking popup widgets; it adds no members.
 */
using UnityEngine;

public abstract class PopupWidget : WidgetBase
{

}
