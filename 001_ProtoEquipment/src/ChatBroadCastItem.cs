/*
 * Fills one chat broadcast line from a chat route message and places its sprite next to the text.
 * Widget assembly stores the label and the sprite by widget name, and SetContentImpl then formats
 * the text and measures it to position the sprite.
 */
using UnityEngine;

public class ChatBroadCastItem : ASUIItemBase {

    private UISprite mBoardCastSprite;
    private UILabel mBoardCastContent;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "BroadCastContentLabel":
                mBoardCastContent = (widget as SUILableWidget).lable;
                break;
            case "BroadCastSprite":
                mBoardCastSprite = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    /// <summary>
    /// Null content is ignored. SYSTEM and TRUMPET messages each use their own localized template
    /// with the sender's role name and the content. Any other channel leaves the label's earlier
    /// text in place but still moves the sprite.
    /// </summary>
    public override void SetContentImpl(object content) {

        if (content == null) {
            return;
        }
        ProtoChat.C1802_ChatRouteNotifyMessage msg = content as ProtoChat.C1802_ChatRouteNotifyMessage;

        if (msg.channelType == (int)ChatMessageManager.ChannelType.SYSTEM) {
            mBoardCastContent.text = string.Format(ManualLangCommon.GetString(1001140), msg.sender.roleName, msg.content);
        } else if (msg.channelType == (int)ChatMessageManager.ChannelType.TRUMPET) {
            mBoardCastContent.text = string.Format(ManualLangCommon.GetString(1001141), msg.sender.roleName, msg.content);
        }
        // NGUIText measurement uses the label's settings, so these are loaded before measuring.
        mBoardCastContent.UpdateNGUIText();

        float leftLen = NGUIText.CalculatePrintedSize(mBoardCastContent.text).x;
        float rightLen = NGUIText.CalculatePrintedSize("<"+ ManualLangCommon.GetString(310004) + ">").x;

        // The sprite's x is minus half the text width, plus the width of the bracketed string
        // 310004, plus half the sprite width. For example, 300, 60 and 40 give -150 + 60 + 20 =
        // -70.
        mBoardCastSprite.transform.localPosition = new Vector3(-leftLen / 2 + rightLen + mBoardCastSprite.width / 2, 0, 0);
    }

}
