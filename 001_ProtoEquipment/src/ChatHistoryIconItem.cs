/*
 * Shows one message in the chat history list as a short text line with inline faces, and reports a
 * cancel event when its background is clicked. SetContentImpl builds the shortened content through
 * ChatMessageManager and prefixes it. It then either fills the face container or hides it.
 */
using UnityEngine;

public class ChatHistoryIconItem : ASUIItemBase
{

    private GameObject mContentBg;
    private ContainerWidget mFaces;
    private UILabel mContent;
    /// <summary>
    /// Holds the message currently shown, so the owner can read it after the item event.
    /// </summary>
    public ProtoChat.C1802_ChatRouteNotifyMessage mChatItem;

    #region override

    public override void OnRemove()
    {
        base.OnRemove();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CONTENT":
                mContent = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FACES":
                mFaces = widget as ContainerWidget;
                break;
            case "CONTENT_BG":
                mContentBg = widget.widgetGo;
                // Only the background widget is clickable; clicks on the text or faces are not
                // wired up here.
                UIEventListener.Get(widget.widgetGo).onClick = this.ItemClick;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        mChatItem = content as ProtoChat.C1802_ChatRouteNotifyMessage;
        // Refreshes the label's text settings before the short content is laid out against them.
        mContent.UpdateNGUIText();
        // Line spacing comes from the label itself, so the layout of the faces follows the label's
        // settings.
        ChatContent item = ChatMessageManager.GetInstance().GetMessageShortContent(mChatItem, 210, 20, mContent.spacingY, false, false);
        mContent.text = CommonTools.Chat_Default + item.mText;
        if (item.mFaces != null)
        {
            NGUITools.SetActive(mFaces.widgetGo, true);
            _moduleId = XBModuleDefine.DefineChatSystem.MODULE_ID;
            //表情item
            ChatFaceItem prefab = SteinGeneralUtils.EnsureComponent<ChatFaceItem>(OwnerModule.LoadGameObject("FACE"));
            mFaces.SetPrefab(prefab);
            mFaces.SetContents(item.mFaces.ToArray());
        }
        else
        {
            // The container is hidden explicitly because a reused item may still show faces from
            // an earlier message.
            NGUITools.SetActive(mFaces.widgetGo, false);
        }
    }

    #endregion

    public void ItemClick(GameObject pObj) 
    {
        // Raises ChatCancelEvent for the owner; this item does nothing else itself.
        InvokeItemEvent((int)ItemEvent.ChatCancelEvent);
    }
}
