/*
 * One line of the chat feed at the bottom of the screen: a channel badge and name, then either a
 * voice bubble sized by its length or formatted text with emoticons and possibly links.
 * OnPostWidgetAssemble binds the labels and sprites by object name, taking them from
 * SUILableWidget and SUISpriteWidget wrappers. SetContentImpl keeps the message for the click
 * handlers. ClickOpenManUI opens the chat system UI. If the tap hit a URL in the content and the
 * message carries a link item, it shows a confirm dialog or goes straight to SendLinkMsg, which
 * sends request 1803.
 */
using ProtoChat;
using Albenor.Commons.Network;
using System;
using UnityEngine;

public class ChatSystemBottomItem : ASUIItemBase
{
  private UISprite mChannelBG;
  private UILabel mChannelName;
  private UILabel mContent;
  private UISprite mAudio;
  private UILabel mAudioTime;
  private UILabel mAudioText;
  private ContainerWidget mFace;
  private UILabel mSenderName;
  private UISprite mClickSpr;
  public C1802_ChatRouteNotifyMessage mMsg;

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    string name = widget.widgetGo.name;
    if (name == null)
      return;
    switch (name)
    {
      case "CHANNEL_NAME":
        // The as cast feeds straight into .lable, so a widget with this name but a different
        // wrapper type throws NullReferenceException.
        this.mChannelName = (widget as SUILableWidget).lable;
        break;
      case "CONTENT":
        this.mContent = (widget as SUILableWidget).lable;
        break;
      case "AUDIO_TIME":
        this.mAudioTime = (widget as SUILableWidget).lable;
        break;
      case "AUDIO_TEXT":
        this.mAudioText = (widget as SUILableWidget).lable;
        break;
      case "NAME":
        this.mSenderName = (widget as SUILableWidget).lable;
        break;
      case "CHANNEL":
        this.mChannelBG = (widget as SUISpriteWidget).sprite;
        break;
      case "AUDIO":
        this.mAudio = widget.widgetGo.GetComponent<UISprite>();
        break;
      case "FACE":
        this.mFace = widget as SUIContainerWidget;
        break;
      case "Click_Drag":
        this.mClickSpr = widget.widgetGo.GetComponent<UISprite>();
        break;
    }
  }

  public override void SetContentImpl(object content)
  {
    if (content == null)
      return;
    C1802_ChatRouteNotifyMessage msg = content as C1802_ChatRouteNotifyMessage;
    this.mMsg = msg;
    NGUITools.SetActive(this.gameObject, true);
    this.mChannelBG.spriteName = ChatMessageManager.GetInstance().GetChannelSpriteBG(msg.channelType);
    this.mChannelName.text = ChatMessageManager.GetInstance().GetChannelName(msg.channelType);
    // Unlike the voice branch below, the audio sprite's visibility checks only for a non-empty
    // voiceId and ignores voiceLength.
    NGUITools.SetActive(this.mAudio.gameObject, msg.voiceId.Length > 0);
    NGUITools.SetActive(this.mAudioText.gameObject, false);
    NGUITools.SetActive(this.mContent.gameObject, msg.text);
    NGUITools.SetActive(this.mFace.widgetGo, msg.text);
    // The sender name label appears only for non-text messages, next to the voice bubble.
    NGUITools.SetActive(this.mSenderName.gameObject, !msg.text);
    // Branches on voiceId, not on the text flag used for the visibility calls above.
    if (msg.voiceId.Length > 0)
    {
      this.mSenderName.text = ChatMessageManager.GetInstance().GetNameText(msg);
      this.mSenderName.UpdateNGUIText();
      // The name's printed width plus 5 pixels becomes an x offset, using the text settings that
      // UpdateNGUIText just prepared on the sender label.
      int nameWidth = (int) NGUIText.CalculatePrintedSize(ChatMessageManager.GetInstance().GetNameText(msg)).x + 5;
      // The width is reset to 200 so the shift computed below always starts from the same base
      // width.
      this.mAudio.width = 200;
      this.mAudio.transform.localPosition = new Vector3(150f + (float) nameWidth, this.mAudio.transform.localPosition.y, this.mAudio.transform.localPosition.z);
      int voiceSeconds = (int) msg.voiceLength;
      // Up to 2 seconds gives 120. Otherwise the width is 120 + 100*s/10 in integer math, so 7 s
      // gives 190. A 25 s message would give 370, which the cap brings down to 320.
      int bubbleWidth = voiceSeconds > 2 ? 120 + 100 * voiceSeconds / 10 : 120;
      if (bubbleWidth > 320)
        bubbleWidth = 320;
      // The bubble moves by half the width change from 200. With a width of 190, (190-200)/2 moves
      // it by -5.
      this.mAudio.transform.localPosition = new Vector3(this.mAudio.transform.localPosition.x + (float) ((bubbleWidth - this.mAudio.width) / 2), this.mAudio.transform.localPosition.y, this.mAudio.transform.localPosition.z);
      this.mAudio.width = bubbleWidth;
      this.mAudioTime.width = bubbleWidth;
      this.mAudioTime.text = voiceSeconds + ManualLangCommon.GetString(350013, false);
    }
    else
    {
      this.mContent.UpdateNGUIText();
      // Links in the content are made clickable only when the sender has a positive roleId and a
      // non-empty name.
      bool isActiveHyperlink = msg.sender.roleId > 0L && msg.sender.roleName != null && !msg.sender.roleName.Equals(string.Empty);
      ChatContent detailMessageContent = ChatMessageManager.GetInstance().GetMessageContent(msg, 340, 18, this.mContent.spacingY, isActiveHyperlink, false);
      this.mContent.text = detailMessageContent.mText;
      // The manager's formatted content sets both the text and the font size.
      this.mContent.fontSize = detailMessageContent.fontSize;
      if (detailMessageContent.mFaces != null)
      {
        NGUITools.SetActive(this.mFace.widgetGo, true);
        this._moduleId = XBModuleDefine.DefineChatSystem.MODULE_ID;
        ChatFaceItem face = SteinGeneralUtils.EnsureComponent<ChatFaceItem>(this.OwnerModule.LoadGameObject("FACE"));
        this.mFace.SetPrefab(face);
        this.mFace.SetContents(detailMessageContent.mFaces.ToArray(), -1);
      }
      else
        NGUITools.SetActive(this.mFace.widgetGo, false);
      // The tap sprite is resized to width 340 and to the label's height, after the text is set so
      // that height matches the new content.
      ChatMessageManager.GetInstance().adjustSpriteSize(this.mClickSpr, 340, this.mContent.height);
    }
  }

  public void ClickOpenManUI()
  {
    if (this.mMsg == null)
      return;
    // Finds the URL, if any, under the point where UICamera's last raycast hit the content label.
    string urlAtPosition = this.mContent.GetUrlAtPosition(UICamera.lastHit.point);
    if (string.IsNullOrEmpty(urlAtPosition))
    {
      SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 0, null);
    }
    else
    {
      ChatRouteLinkItem linkItem = this.mMsg.linkItem;
      if (linkItem == null)
      {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 0, null);
      }
      else
      {
        if (linkItem.confirm)
        {
          // If the link belongs to the local player, a 3-second notice with string 268 appears.
          // Otherwise a confirm dialog opens, with SendLinkMsg as the confirm callback.
          if (linkItem.roleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            AlertHelper.Text(ManualLangCommon.GetString(268, false), 3f);
          else
            AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), linkItem.confirmContent, ManualLangCommon.GetString(12004, false), new AlertDelegate(this.SendLinkMsg), ManualLangCommon.GetString(12005, false), null);
        }
        else
          this.SendLinkMsg(null);
      }
    }
  }

  public void SendLinkMsg(object data)
  {
    // The data argument is ignored; the request always carries the link item of the message stored
    // by SetContentImpl.
    C1803_ChatClickLinkReqMessage messageBody = new C1803_ChatClickLinkReqMessage();
    messageBody.linkItem = this.mMsg.linkItem;
    Notification message = GameServerHelper.GetInstance().GetMessage(1803);
    ProtobufMessageExtensions.SetData<C1803_ChatClickLinkReqMessage>(message, messageBody);
    GameServerHelper.GetInstance().SendMessage(message);
  }

  /// <summary>
  /// Empty handler; tapping the audio bubble does nothing here.
  /// </summary>
  public void OnClickAudio()
  {
  }
}
