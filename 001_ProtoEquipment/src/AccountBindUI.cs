/*
 * Shows the account-binding screen, where each numbered button starts an account bind through the
 * SDK connector with its own key. During assembly, OnPostWidgetAssemble matches each widget by its
 * GameObject name: it keeps the grid and attaches a click handler to the close button and to each
 * numbered button. OnStart then lays out the grid, so it depends on a widget named "Grid" having
 * been assembled first. Button "5" is shown and wired only in builds where
 * SDKConnecterRoot.sIsSeaViVersion is set.
 */
using Albenor;
using Albenor.Commons;
using UnityEngine;

public class AccountBindUI : ASteinUIBase
{
    /// <summary>
    /// Set only in the "Grid" case below; it stays null if no widget carries that name.
    /// </summary>
    UIGrid mGrid;
    public override void OnStart(object param = null)
    {
        // Reposition runs after assembly, so it also sees button "5" in its final shown or hidden
        // state.
        mGrid.Reposition();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets whose names match no case get no handler and keep whatever the base class gave
        // them.
        switch (widget.widgetGo.name)
        {
            case "Close":
                // Closing goes through an inline delegate; OnCloseClick below does the same thing
                // but is not attached here.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    SelfClose();
                };
                break;
            case "Grid":
                {
                    mGrid = widget.widgetGo.GetComponent<UIGrid>();
                    break;
                }
            case "1":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        SDKConnecterRoot.BindSDKUserAccout("bind_fb");
                    };
                    break;
                }
            case "2":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        SDKConnecterRoot.BindSDKUserAccout("bind_twitter");
                    };
                    break;
                }
            case "3":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        SDKConnecterRoot.BindSDKUserAccout("bind_line");
                    };
                    break;
                }
            case "4":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                    {
                        SDKConnecterRoot.BindSDKUserAccout("bind_google");
                    };
                    break;
                }
            case "5":
                {
                    // When the flag is off, the button is deactivated as well as left unwired, so
                    // it can neither be seen nor clicked.
                    if (SDKConnecterRoot.sIsSeaViVersion)
                    {
                        widget.widgetGo.gameObject.SetActive(true);
                        UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                        {
                            SDKConnecterRoot.BindSDKUserAccout("bind_vtc");
                        };
                    }
                    else
                    {
                        widget.widgetGo.gameObject.SetActive(false);
                    }
                    break;
                }


        }
    }

    private void OnCloseClick(GameObject go)
    {
        SelfClose();
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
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

}
