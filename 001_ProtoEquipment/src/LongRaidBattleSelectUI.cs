/*
 * Declares a full-screen panel on the main layer that opens with a bottom-to-top animation. It
 * only keeps references to its List, Save, Cancle and Grid widgets, matched by name. Its lifecycle
 * hooks either do nothing or defer to the base class.
 */
using System.Collections.Generic;
using UnityEngine;

public class LongRaidBattleSelectUI : ASteinUIBase
{
    GameObject mMyList; 
    GameObject mSave;
    GameObject mCancle;
    ContainerWidget mContainer;

    public override void OnStart(object param = null)
    {
    }

    /// <summary>
    /// Opens with BOTTOM_TOP, while the fellow info and main panels use NORMAL.
    /// </summary>
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.BOTTOM_TOP;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    { 
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched on their GameObject name; any other name is left to the base class
        // handling above.
        switch (widget.widgetGo.name)
        {
            case "List":
                {
                    mMyList = widget.widgetGo; 
                    return;
                }
            case "Save":
                {
                    mSave = widget.widgetGo; 
                    return;
                }
            case "Cancle":
                {
                    mCancle = widget.widgetGo; 
                    return;
                }
            case "Grid":
                {
                    // The as cast leaves mContainer null when the Grid widget is not a
                    // ContainerWidget.
                    mContainer = widget as ContainerWidget;
                    return;
                }
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
}
