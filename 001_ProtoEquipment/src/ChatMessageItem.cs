/*
 * Draws one chat message row in either a player layout (avatar, name, level, channel tag, and a
 * text bubble or voice bar) or a system layout (channel tag and text). OnPostWidgetAssemble must
 * run first; it caches child widgets by GameObject name. SetContentImpl then stores the message in
 * mMsg and routes it to Refresh or RefreshSystem. ChatMessageManager.GetMessageContent turns the
 * message into a string, a font size and optional face placements, and the bubble background is
 * anchored around the text label or the voice button. Other players' text messages can get a
 * translate button that rewrites the stored message, and the link and head click handlers also
 * read mMsg.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using ProtoChat;
using Albenor.Commons.Network;

/// <summary>
/// Widget fields stay null until OnPostWidgetAssemble has seen a child with the matching name, so
/// Refresh and RefreshSystem need the whole prefab assembled first.
/// </summary>
public class ChatMessageItem : ASUIItemBase
{
    private GameObject mHeadBg;
    private GameObject mPanel;
    private GameObject mSystem;
    private UILabel mSpeaker;
    private UILabel mSpeakerLevel;
    private UILabel mPosition;
    private UIIcon mHead;

    private UISprite mChannelBG;
    private UILabel mChannelName;

    private SUIContainerWidget mFacesContain;
    private UIButton mContentBGBtn;
    private UISprite mContentBGSprite;
    private UILabel mContent;
    private UIButton mAudio;
    private UISprite mAudioIco;
    private UILabel mAudioText;
    private UILabel mAudioTime;


    private UIButton mContentBG2Btn;
    private UILabel mContent2;
    private SUIContainerWidget mFaces2Contain;

    private UILabel mSysName;
    private UISprite mSysChannelBG;

    private UISprite mTranslate;

    /// <summary>
    /// The message currently bound to this row. SetContentImpl replaces it, and the click handlers
    /// and the translation callback read it later.
    /// </summary>
    private C1802_ChatRouteNotifyMessage mMsg;
    /// <summary>
    /// Circular custom avatar, created on the first Refresh and reused after that.
    /// </summary>
    private AvatarComponent roleIcon;

    /// <summary>
    /// Called once per assembled widget and matched only by GameObject name; unknown names are
    /// ignored. If a named widget has a different wrapper type, the as cast yields null and the
    /// following member access throws.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Head":
                mHeadBg = widget.widgetGo;
                break;
            case "NAME":
                mSpeaker = (widget as SUILableWidget).lable;
                // ResizeFreely lets the name label's width follow its text, and the translate
                // button anchors to that label's right edge.
                mSpeaker.overflowMethod = UILabel.Overflow.ResizeFreely;
                break;
            case "Level":
                mSpeakerLevel = (widget as SUILableWidget).lable;
                break;
            case "CHANNEL_NAME":
                mChannelName = (widget as SUILableWidget).lable;
                break;
            case "CONTENT":
                mContent = (widget as SUILableWidget).lable;
                break;
            case "CONTENT2":
                mContent2 = (widget as SUILableWidget).lable;
                break;
            case "AUDIO_TIME":
                mAudioTime = (widget as SUILableWidget).lable;
                break;
            case "AUDIO_TEXT":
                mAudioText = (widget as SUILableWidget).lable;
                break;
            case "SYS_NAME":
                mSysName = (widget as SUILableWidget).lable;
                break;
            case "POSITION":
                mPosition = (widget as SUILableWidget).lable;
                mPosition.gameObject.SetActive(false);
                break;
            case "Icon":
                mHead = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "CHANNEL":
                mChannelBG = (widget as SUISpriteWidget).sprite;
                break;
            case "SYS_CHANNEL":
                mSysChannelBG = (widget as SUISpriteWidget).sprite;
                break;
            case "FACES":
                mFacesContain = widget as SUIContainerWidget;
                break;
            case "FACES2":
                mFaces2Contain = widget as SUIContainerWidget;
                break;
            case "CONTENT_BG":
                mContentBGBtn = (widget as SUIButtonWidget).button;
                mContentBGSprite = widget.widgetGo.GetComponent<UISprite>();
                // A top pivot makes the background grow downward when it is anchored around
                // multi-line content.
                mContentBGSprite.pivot = UIWidget.Pivot.Top;
                break;
            case "CONTENT_BG2":
                mContentBG2Btn = (widget as SUIButtonWidget).button;
                break;
            case "AUDIO":
                mAudio = (widget as SUIButtonWidget).button;
                break;
            case "AUDIO_ICO":
                mAudioIco = (widget as SUISpriteWidget).sprite;
                break;
            case "PANEL":
                mPanel = widget.widgetGo;
                break;
            case "SYSTEM":
                mSystem = widget.widgetGo;
                break;
            case "Translate":
                mTranslate = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    /// <summary>
    /// Null content is ignored. Any other content must be a C1802_ChatRouteNotifyMessage, because
    /// the as cast otherwise leaves mMsg null before channelType is read.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        transform.Find("CLICK").gameObject.SetActive(false);
        // Stored before branching, so the link, head and translate handlers see the same message
        // that was drawn.
        mMsg = content as C1802_ChatRouteNotifyMessage;

        
        //系统消息
        if (mMsg.channelType == 21 || mMsg.channelType == 10 || mMsg.sender.roleId <= -1)
        {
            // Channel types 21 and 10, or a sender roleId of -1 or lower, use the system layout;
            // the return keeps the player layout from being applied as well.
            RefreshSystem(mMsg); 
            return;
        }


        Refresh(mMsg);
    }

    /// <summary>
    /// Lays out a player message. The translate button is hidden first and is shown again only if
    /// every translation check below passes, so it never carries over from an earlier binding.
    /// </summary>
    public void Refresh(C1802_ChatRouteNotifyMessage msg)
    {
        NGUITools.SetActive(mPanel, true);
        NGUITools.SetActive(mSystem, false);
        mTranslate.gameObject.SetActive(false);
        mHead.gameObject.SetActive(true);

        // The career head is set first as the fallback picture for when no custom avatar loads.
        CommonTools.SetCareerHead(mHead, msg.sender.career, msg.sender.headIcon);
        if (roleIcon == null)
        {
            // The avatar prefab is added under the head's parent, so it shares the head's position
            // in the layout.
            GameObject go = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            roleIcon = NGUITools.AddChild(mHead.transform.parent.gameObject, go).GetComponent<AvatarComponent>();
        }


        if (roleIcon != null)
        {
            // While the avatar request is pending, the custom avatar stays hidden and the career
            // head shows only when career is 0 or more; the failure branch below applies the same
            // rule.
            roleIcon.BreakCallBack();
            roleIcon.gameObject.SetActive(false);
            if (msg.sender.career >= 0)
            {
                mHead.gameObject.SetActive(true);
            }
            else
            {
                mHead.gameObject.SetActive(false);
            }
        }

        //创建Icon

        roleIcon.DateSet(msg.sender.roleId.ToString(), (isSuccess) =>
        {
            // On success the avatar replaces the career head at 68 by 68 pixels, one depth above
            // the head widget so it draws on top.
            if (isSuccess)
            {
                roleIcon.gameObject.SetActive(true);
                mHead.gameObject.SetActive(false);

                roleIcon.SetSize(68, 68).SetDepth(mHead.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);

                if (msg.sender.career >= 0)
                {
                    mHead.gameObject.SetActive(true);
                }
                else
                {
                    mHead.gameObject.SetActive(false);
                }
            }


        });


        mSpeaker.text = msg.sender.roleName;
        // Language string 24401 is a format pattern that receives the sender's level.
        mSpeakerLevel.text = string.Format(ManualLangCommon.GetString(24401), msg.sender.roleLevel);
        mChannelBG.spriteName = ChatMessageManager.GetInstance().GetChannelSpriteBG(msg.channelType);
        mChannelName.text = ChatMessageManager.GetInstance().GetChannelName(msg.channelType);

        // The voice button depends on a non-empty voiceId, the text label and face container on
        // the text flag, and the voice caption and icon on a voiceLength above zero.
        NGUITools.SetActive(mAudio.gameObject, msg.voiceId.Length > 0);
        NGUITools.SetActive(mContent.gameObject, msg.text);
        NGUITools.SetActive(mFacesContain.widgetGo, msg.text);
        NGUITools.SetActive(mAudioText.gameObject, msg.voiceLength > 0);
        NGUITools.SetActive(mAudioIco.gameObject, msg.voiceLength > 0);




        // RoleId is compared as strings. The local player's own messages are mirrored to the right
        // (head at x 435, right-aligned name, content pivot TopRight), and everyone else's sit on
        // the left.
        if ( msg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            mHeadBg.transform.localPosition = new Vector3(435f, -17f, 0f);
            mSpeaker.alignment = NGUIText.Alignment.Right;
            mSpeaker.pivot = UIWidget.Pivot.Right;
            mSpeaker.gameObject.transform.localPosition = new Vector3(340f, 5f, 0f);

            mChannelBG.transform.localPosition = new Vector3(370f, 5f, 0f);
            mContent.pivot = UIWidget.Pivot.TopRight;
            mContent.transform.localPosition = new Vector3(370f, -20f, 0f);
            mFacesContain.widgetGo.transform.localPosition = new Vector3(5f, -30f, 0f);

            // An x scale of -1 flips the bubble sprite so its tail points right, toward the
            // player's own head.
            mContentBGBtn.gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
            mContentBGSprite.color = ColorUtils.GetColor(229, 254, 255, 255);
            mAudio.transform.localPosition = new Vector3(-35f, -40f, 0f);
        }
        else
        {
            mHeadBg.transform.localPosition = new Vector3(-5f, -17f, 0f);
            mSpeaker.alignment = NGUIText.Alignment.Left;
            mSpeaker.pivot = UIWidget.Pivot.Left;
            mSpeaker.gameObject.transform.localPosition = new Vector3(90f, 5f, 0f);

            mChannelBG.transform.localPosition = new Vector3(60f, 5f, 0f);
            mContent.pivot = UIWidget.Pivot.TopLeft;
            mContent.transform.localPosition = new Vector3(60f, -20f, 0f);
            mFacesContain.widgetGo.transform.localPosition = new Vector3(70f, -30f, 0f);

            mContentBGBtn.gameObject.transform.localScale = Vector3.one;
            mContentBGSprite.color = ColorUtils.GetColor(255, 249, 249, 255);
            mAudio.transform.localPosition = new Vector3(70f, -40f, 0f);

        }

        // Text messages size the label to the shaped content; otherwise the row is drawn as a
        // voice bar.
        if (msg.text)
        {
            mContent.overflowMethod = UILabel.Overflow.ResizeFreely;
            // UpdateNGUIText runs before GetMessageContent so the label's spacingY passed in
            // reflects its current settings.
            mContent.UpdateNGUIText();
            ChatContent chatcontent = ChatMessageManager.GetInstance().GetMessageContent(msg, 380, 22, mContent.spacingY);
            // CommonTools.Chat_Default is put in front of the shaped text before it is displayed.
            mContent.text = CommonTools.Chat_Default + chatcontent.mText;

            mContent.fontSize = chatcontent.fontSize;

            // The bubble is anchored on all four sides to the content label with 25 pixels of side
            // padding and 10 pixels above and below. InitUpdate applies the anchors at once, so
            // the size matches the new text.
            mContentBGSprite.leftAnchor.target = mContent.transform;
            mContentBGSprite.rightAnchor.target = mContent.transform;
            mContentBGSprite.topAnchor.target = mContent.transform;
            mContentBGSprite.bottomAnchor.target = mContent.transform;
            mContentBGSprite.leftAnchor.absolute = -25;
            mContentBGSprite.rightAnchor.absolute = 25;
            mContentBGSprite.topAnchor.absolute = 10;
            mContentBGSprite.bottomAnchor.absolute = -10;
            mContentBGSprite.InitUpdate() ;

            // A null mFaces means there are no emoticons, so the face container is hidden;
            // otherwise the FACE prefab drives the container's items.
            if (chatcontent.mFaces != null)
            {
                NGUITools.SetActive(mFacesContain.widgetGo, true);
                _moduleId = XBModuleDefine.DefineChatSystem.MODULE_ID; // Chat模块ID
                ChatFaceItem faceitem = OwnerModule.LoadGameObject("FACE").EnsureComponent<ChatFaceItem>(); 

                mFacesContain.SetPrefab(faceitem);
                mFacesContain.SetContents(chatcontent.mFaces.ToArray());
            }
            else
            {
                NGUITools.SetActive(mFacesContain.widgetGo, false);
            }


            /* 聊天翻译 */
            if (GameLangDataForm.sTranslateEanble)
            {
                // The translate button needs all of these: translation is enabled, the message is
                // from someone else, it has no link item, the shaped text is not empty, and its
                // language is neither the current target language nor "und", the standard code for
                // an undetermined language.
                if (!msg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
                {
                    if (mMsg.linkItem == null)
                    {
                        if (!string.IsNullOrEmpty(chatcontent.mText))
                        {
                            if (!mMsg.language.Equals(GameLangDataForm.sLanguagesGoogleTrans[GameLangDataForm.sCurLanguageIndex]))
                            {
                                if (!mMsg.language.Equals("und"))
                                {
                                    mTranslate.gameObject.SetActive(true);

                                    // The button is anchored just right of the speaker name (left
                                    // relative 1 is the name's right edge), 75 pixels wide and
                                    // inset 6 pixels at top and bottom, and it re-anchors whenever
                                    // it is enabled.
                                    mTranslate.updateAnchors = UIRect.AnchorUpdate.OnEnable;
                                    mTranslate.leftAnchor.target = mSpeaker.transform;
                                    mTranslate.rightAnchor.target = mSpeaker.transform;
                                    mTranslate.topAnchor.target = mSpeaker.transform;
                                    mTranslate.bottomAnchor.target = mSpeaker.transform;
                                    mTranslate.leftAnchor.relative = 1f;
                                    mTranslate.leftAnchor.absolute = 0;
                                    mTranslate.rightAnchor.absolute = 75;
                                    mTranslate.topAnchor.absolute = 6;
                                    mTranslate.bottomAnchor.absolute = -6;
                                    mTranslate.InitUpdate();

                                    // Assigning onClick replaces any handler from an earlier
                                    // binding, so rebinding the row does not stack translate
                                    // requests.
                                    UIEventListener.Get(mTranslate.gameObject).onClick = (o) =>
                                    {
                                        // The message is captured at click time. If the row is
                                        // rebound while the translation is pending, the pMsg ==
                                        // mMsg check below stops it from redrawing with someone
                                        // else's message.
                                        C1802_ChatRouteNotifyMessage pMsg = mMsg;
                                        GoogleTranslationHelper.Trans(GameLangDataForm.sLanguagesGoogleTrans[GameLangDataForm.sCurLanguageIndex], pMsg.content, (s) =>
                                        {
                                            // An empty result changes nothing, and the button
                                            // stays visible so it can be tapped again.
                                            if (string.IsNullOrEmpty(s))
                                                return;
                                            mTranslate.gameObject.SetActive(false);
                                            // The translation is written into the message itself,
                                            // and its language is set to the target. On the next
                                            // draw the language check above fails, so the button
                                            // stays hidden and the translated text is shown.
                                            pMsg.content = s;
                                            pMsg.language = GameLangDataForm.sLanguagesGoogleTrans[GameLangDataForm.sCurLanguageIndex];
                                            if (pMsg == mMsg)
                                            {
                                                if (mContent != null && mContent.gameObject != null)
                                                {
                                                    // This item is passed back to the enclosing
                                                    // ChatSystemItemContainer through SetContentsFrom,
                                                    // only while the content label still exists.
                                                    ChatSystemItemContainer parentCtner = mContent.GetComponentInParent<ChatSystemItemContainer>();
                                                    if (parentCtner != null)
                                                        parentCtner.SetContentsFrom(this);
                                                }
                                            }
                                        });
                                    };
                                }
                            }
                        }
                    }
                }
            }
            /* 聊天翻译 end */

        }
        else
        {
            // The voice bar width grows with the clip length in whole seconds.
            int sec = (int)mMsg.voiceLength;
            int audioWidth=0;
            if (sec <= 2)
            {
                audioWidth = 120;
            }
            else
            {
                // 200 / 10 is integer division, giving 20 pixels per second: 3 s gives 180, 5 s
                // gives 220 and 10 s gives 320. Anything longer is capped at 320 below, and up to
                // 2 s stays at 120.
                audioWidth = 120 + 200 / 10 * sec;
            }

            if (audioWidth > 320)
            {
               audioWidth = 320;
             }

            UISprite btnSprite = mAudio.GetComponent<UISprite>();
            btnSprite.width = audioWidth;
            if (msg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                // Own voice bars keep their right edge at x 350; for example, a width of 220 gives
                // x 130.
                mAudio.transform.localPosition = new Vector3(350 - audioWidth, -40f, 0f); 
            }
            else
            {
                mAudio.transform.localPosition = new Vector3(70f, -40f, 0f);

            }
            
            // The displayed length is the whole seconds followed by language string 350013.
            mAudioTime.text =sec + ManualLangCommon.GetString(350013);

            mAudioTime.InitUpdate();
            mAudioText.InitUpdate();
            // The bubble uses the same 25 and 10 pixel padding as for text, but it wraps the voice
            // button instead of the label.
            mContentBGSprite.leftAnchor.target = btnSprite.transform;
            mContentBGSprite.rightAnchor.target = btnSprite.transform;
            mContentBGSprite.topAnchor.target = btnSprite.transform;
            mContentBGSprite.bottomAnchor.target = btnSprite.transform;
            mContentBGSprite.leftAnchor.absolute = -25;
            mContentBGSprite.rightAnchor.absolute = 25;
            mContentBGSprite.topAnchor.absolute = 10;
            mContentBGSprite.bottomAnchor.absolute = -10;
            mContentBGSprite.InitUpdate();
            (mFacesContain.GetComponent<UIWidget>()).InitUpdate();

        }
    }

    /// <summary>
    /// Lays out a system or announcement row: the player panel is hidden and the content goes into
    /// the second label and face container, with no avatar or name.
    /// </summary>
    public void RefreshSystem(C1802_ChatRouteNotifyMessage msg)
    {
        NGUITools.SetActive(mPanel, false);
        NGUITools.SetActive(mSystem, true);
        mSysChannelBG.spriteName = ChatMessageManager.GetInstance().GetChannelSpriteBG(msg.channelType);
        mSysName.text = ChatMessageManager.GetInstance().GetChannelName(msg.channelType);
        mContent2.UpdateNGUIText();
        ChatContent chatcontent = ChatMessageManager.GetInstance().GetMessageContent(msg, 380, 22, mContent.spacingY);
        mContent2.text = chatcontent.mText;
        mContent2.fontSize = chatcontent.fontSize;
        // Faces are loaded the same way as in Refresh, using the FACE prefab and ChatFaceItem, but
        // into the second container.
        if (chatcontent.mFaces != null)
        {
            NGUITools.SetActive(mFaces2Contain.widgetGo, true);
            _moduleId = XBModuleDefine.DefineChatSystem.MODULE_ID; // Chat模块ID
            ChatFaceItem faceitem = OwnerModule.LoadGameObject("FACE").EnsureComponent<ChatFaceItem>();
            mFaces2Contain.SetPrefab(faceitem);
            mFaces2Contain.SetContents(chatcontent.mFaces.ToArray());
        }

    }

    /// <summary>
    /// Does nothing unless the bound message has a link item with non-empty content.
    /// </summary>
    public void OnClickLink()
    {
        if (mMsg == null || mMsg.linkItem == null || string.IsNullOrEmpty(mMsg.linkItem.content))
        {
            return;
        }
        ChatRouteLinkItem link = mMsg.linkItem;

        // 弹窗提示
        if (link.confirm == true)
        {
            // Confirmed links that point at the local player only show language string 268 as a
            // short notice. Links for anyone else open a dialog whose confirm action is
            // SendLinkMsg.
            if (link.roleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                AlertHelper.Text(ManualLangCommon.GetString(268), 3);
            }
            else
            {
                AlertHelper.openAlert(ManualLangCommon.GetString(60110), link.confirmContent, ManualLangCommon.GetString(12004), SendLinkMsg, ManualLangCommon.GetString(12005));
            }
            return;
        }

        // 不弹窗,直接发送
        if (link.type == 11 || link.type == 12)
        {
            SendLinkMsg(null);
        }
        // Links that need no confirmation send the click request straight away.
        SendLinkMsg(null);
    }

    /// <summary>
    /// Wraps the bound message's link item in request 1803 and sends it through GameServerHelper.
    /// It reads mMsg at send time, so a rebind before the dialog is confirmed sends the new
    /// message's link.
    /// </summary>
    public void SendLinkMsg(object data)
    {
        C1803_ChatClickLinkReqMessage mess = new C1803_ChatClickLinkReqMessage();
        mess.linkItem = mMsg.linkItem;
        Notification 消息 = GameServerHelper.GetInstance().GetMessage(1803);
        消息.SetData(mess);
        GameServerHelper.GetInstance().SendMessage(消息);
    }

    public void OnClickAudio()
    {
    }

    public void OnClickHead()
    {
        // Clicking one's own head does nothing.
        if (RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(mMsg.sender.roleId.ToString()))
        {
            // 判断 如果点击自己的名字
            return;
        }

        // Player info is filled from the message's sender before the role head module is called,
        // because that module is opened right after.
        PlayerOperationInfo.GetInstance().SetInfo(mMsg.sender, Vector3.zero);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);  // 调用玩家详情
    }
}

public class MessageData
{
    public Int32 mChannel;
    public ChatRoleItem mSender;
    public ChatRoleItem mRecver;
    

}
/// <summary>
/// One emoticon placement from ChatContent.mFaces, passed to the FACES containers as an item of
/// their content array.
/// </summary>
public class ChatFace
{
    public int mID;
    public Vector2 mPos;
    public int mSize;
}

/// <summary>
/// Result of ChatMessageManager.GetMessageContent: the display text, the font size to apply, and
/// the face placements, which are null when the message has none.
/// </summary>
public class ChatContent
{
    public string mText;
    public int fontSize;
    public List<ChatFace> mFaces;
}
