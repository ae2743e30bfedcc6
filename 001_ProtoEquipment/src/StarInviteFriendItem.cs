/*
 * Binds one invite-friend row from a ProtoCommon.InviteNewFriendItem. OnPostWidgetAssemble caches
 * the name label and the invite button by object name, and SetContentImpl then fills them; the
 * null checks skip any widget that was never assembled.
 */
using UnityEngine;

/// <summary>
/// One friend row of StarInviteUI: the friend's name and an invite button; the click goes to
/// StarInviteUI.OnFriendItemSelect, which invites by sopenId.
/// </summary>
public class StarInviteFriendItem : ASUIItemBase
{
    public ProtoCommon.InviteNewFriendItem mFriendItem;
    private UILabel mName;
    private GameObject mInvite;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Invite":
                mInvite = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickInvite;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content of any other type leaves mFriendItem null and the row as it was.
        mFriendItem = content as ProtoCommon.InviteNewFriendItem;
        if (mFriendItem == null)
        {
            return;
        }
        if (mName != null)
        {
            mName.text = mFriendItem.nickName;
        }
        if (mInvite != null)
        {
            // The button is grayed when the friend cannot be invited, but it stays visible.
            ColorUtils.GraySprite(mInvite.GetComponent<UISprite>(), !mFriendItem.canInvite);
        }
    }

    private void OnClickInvite(GameObject go)
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }
}
