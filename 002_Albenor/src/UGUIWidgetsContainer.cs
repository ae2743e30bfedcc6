/*
 * UGUI widgets container whose GetWidget returns null for every widget request.
 */
using UnityEngine;

//--------------------------
// UGUI实现的Widgets容器
//--------------------------
public class UGUIWidgetsContainer : WidgetsContainerBase
{
    public override WidgetBase GetWidget(DynamicUIControlData widgetData, WidgetsOwner callTarget, bool isLua)
    {
        WidgetBase result = null;

        return result;
    }
}
