/*
 * Base for objects that own assembled UI. AutoAssembleUI makes sure an NGUIWidgetsContainer is on
 * the same GameObject, caches it and has it assemble with this owner as the target.
 * OnPostWidgetAssemble runs once for each kept widget.
 */
using UnityEngine;
/// <summary>
/// 用于拥有UI的对象
/// </summary>
public class WidgetsOwner : MonoBehaviour
{
    /// <summary>
    /// 控件容器
    /// </summary>
    protected WidgetsContainerBase _widgetContainer;

    /// <summary>
    /// 对象自行组装UI
    /// </summary>
    public void AutoAssembleUI(bool isLua = false)
    {      
        if (_widgetContainer == null)
        {
            _widgetContainer = SteinGeneralUtils.EnsureComponent<NGUIWidgetsContainer>(gameObject);
        }
        _widgetContainer.AssembleWidget(this, isLua);
    }
    
    public virtual void OnPostWidgetAssemble(WidgetBase widget)
    {
    }
}
