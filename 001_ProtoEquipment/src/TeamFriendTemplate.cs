/*
 * One row of the friend list in the team invite panel. OnPostWidgetAssemble binds the career
 * sprite, the head icon and four labels by GameObject name. SetContentImpl then fills them from a
 * FriendItem, and OnInviteClick sends a team invite (message 2611) for that friend's roleId.
 */
using ProtoTeam;
using Albenor.Commons.Network;
using UnityEngine;

public class TeamFriendTemplate : ASUIItemBase
{
    private UISprite career;
    private UIIcon headIcon;
    private UILabel roleName;
    private UILabel roleLevel;
    private UILabel fightingValue;
    private UILabel roleUnion;

    /// <summary>
    /// Set by SetContentImpl and read by OnInviteClick, so an invite goes to the friend shown last.
    /// </summary>
    public FriendItem friendItem
    {
        get;
        set;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.SpriteWidget:
                SUISpriteWidget bg = widget as SUISpriteWidget;
                switch (widget.widgetGo.name)
                {
                    case "Career":
                        {
                            career = bg.sprite;
                            break;
                        }
                    case "headIcon":
                        {
                            // The head icon is a UIIcon component taken from the sprite widget's
                            // GameObject, not the widget's sprite.
                            headIcon = (bg.widgetGo).GetComponent<UIIcon>();
                            break;
                        }
                }
                break;
            case SteinUIWidgetType.Label:
                SUILableWidget slw = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "Name":
                        {
                            roleName = slw.lable;
                            break;
                        }
                    case "Level":
                        {
                            roleLevel = slw.lable;
                            break;
                        }
                    case "fighting":
                        {
                            fightingValue = slw.lable;
                            break;
                        }
                    case "Union":
                        {
                            roleUnion = slw.lable;
                            break;
                        }

                }
                break;

        }

    }

    public override void SetContentImpl(object content)
    {
        // On null the row keeps whatever it showed before, and friendItem still refers to the
        // previous friend.
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        // _itemData keeps the raw object even if the cast below yields null for a type other than
        // FriendItem.
        _itemData = content;
        friendItem = content as FriendItem;
        CommonTools.SetCareerHead(headIcon, friendItem.career, 0);
        roleName.text = friendItem.roleName;
        roleLevel.text = string.Format(ManualLangCommon.GetString(24401), friendItem.level);
        // A missing or empty faction name is replaced by a fixed localized string inside the same
        // format.
        if (friendItem.factionName == null || friendItem.factionName.Length == 0)
        {
            roleUnion.text = string.Format(ManualLangCommon.GetString(1001165), ManualLangCommon.GetString(283));

        }
        else
        {
            roleUnion.text = string.Format(ManualLangCommon.GetString(1001165), friendItem.factionName);
        }

        fightingValue.text = string.Format(ManualLangCommon.GetString(191000), friendItem.battleScore);
        CommonTools.SetCareerIcon(career, friendItem.career);
    }

    /// <summary>
    /// Only sends the request; the row and panel stay open, so each further click sends another
    /// invite.
    /// </summary>
    public void OnInviteClick()
    {
        C2611_TeamInviteReqMessage reqMessage = new C2611_TeamInviteReqMessage();
        reqMessage.tarRoleId = friendItem.roleId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(2611);
        notification.SetData<C2611_TeamInviteReqMessage>(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
