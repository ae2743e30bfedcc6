/*
 * Builds the NGUI-backed widget object for one piece of dynamic UI data, chosen by its
 * SteinUIWidgetType. Every supported type follows the same steps: get an executer for Lua or
 * non-Lua handling, create the matching widget class, and call Init with the data, that executer
 * and the owner. A type without a case logs a warning and yields null, so callers must check the
 * result.
 */
using UnityEngine;

public class NGUIWidgetsContainer : WidgetsContainerBase
{
    public override WidgetBase GetWidget(DynamicUIControlData widgetData, WidgetsOwner callTarget, bool isLua)
    {
        // Stays null when the switch reaches the default case.
        WidgetBase result = null;
        switch (widgetData.type)
        {
            case SteinUIWidgetType.Button:
                {
                    // Each case asks for its own executer, so the default case never requests one.
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIButtonWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.Container:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIContainerWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.FilledSprite:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIFilledSpriteWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.TextInput:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIInputWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            // The Lable type maps to SUILableWidget, which wraps a UILabel.
            case SteinUIWidgetType.Lable:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUILableWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.PopupList:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIPopupListWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.ProgressBar:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIProgressBarWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.Sprite:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUISpriteWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            case SteinUIWidgetType.Toggle:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIToggleWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            // GameObject data is wrapped by GameObjectWidget rather than an SUI class.
            case SteinUIWidgetType.GameObject:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new GameObjectWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            // WrapContent maps to SUIWrapContainerWidget, which looks for an SUIWrapContainer.
            // Container instead uses SUIContainerWidget and an SUIItemContainer.
            case SteinUIWidgetType.WrapContent:
                {
                    WidgetExecuterBase exec = GetExecuter(isLua);
                    result = new SUIWrapContainerWidget();
                    result.Init(widgetData, exec, callTarget);
                    break;
                }
            default:
                Debug.LogWarning("UNSupported widget type [" + widgetData.type + "]");
                break;
        }

        return result;
    }
}
