/*
 * Panel listing friends to invite into the team, filled from the friend panel response passed as
 * the open parameter. OnPostWidgetAssemble binds the container and hooks the bg button to close
 * the panel. ManualAssembleUI gives the container a TeamFriendTemplate row prefab, and
 * OnOpenComplete hands it the friend items.
 */
using System.Linq;
using ProtoTeam;
using Albenor.Commons.Network;
using UnityEngine;

public class TeamInviteUI : ASteinUIBase
{
    private ContainerWidget mGrid;
    C2613_TeamInviteFriendPanelRespMessage notify;

    public override void OnStart(object param = null)
    {
        // Only stored here; the grid is filled later, in OnOpenComplete.
        notify = param as C2613_TeamInviteFriendPanelRespMessage;
        
    }

    public override void OnOpenBegin()
    {
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        
        // Needs notify set in OnStart and mGrid bound in OnPostWidgetAssemble.
        mGrid.SetContents(notify.friendItem.ToArray(), -1);
        mGrid.container.Reposition();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.Container:
                mGrid = widget as ContainerWidget;
                break;
            case SteinUIWidgetType.Button:
                if (widget.widgetGo.name.Equals("bg"))
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                }
              
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Uses mGrid, so the container widget must already be bound by OnPostWidgetAssemble. The
        // loaded prefab goes through EnsureComponent for TeamFriendTemplate before becoming the
        // row prefab.
        TeamFriendTemplate template = SteinGeneralUtils.EnsureComponent<TeamFriendTemplate>(Module.LoadGameObject("TeamFriendTemplate"));
        mGrid.SetPrefab(template);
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

    public override void OnStop(object param = null)
    {
    }

    public void OnCloseClick(GameObject go)
    {
        SelfClose();
    }
}
