/*
 * Renders one chat message as a list row, using the left layout for other senders and the right
 * layout for the local player. OnPostWidgetAssemble caches the two side roots and two face
 * containers by widget name, and SetContentImpl relies on them to fill the name, avatar, level,
 * text or voice bubble, link click and translate button. Text messages take their text, font size
 * and faces from ChatMessageManager. Voice messages get a bubble whose width grows with the
 * message length. The background sprite is re-anchored around whichever content is shown, and the
 * avatar is rebuilt only when the sender changes.
 */
using System;
using System.Text;
using UnityEngine;
using ProtoBuf;
using ProtoChat;
using ProtoRole;

public class FriendMsgItem : ASUIItemBase {

	/// <summary>
	/// Roots of the two layouts; SetContentImpl makes exactly one of them active per row.
	/// </summary>
	private GameObject mLeft;
	private GameObject mRight;

	/// <summary>
	/// mFaces is used for other senders and mFaces2 for the local player's messages.
	/// </summary>
	private SUIContainerWidget mFaces;
	private SUIContainerWidget mFaces2;

	/// <summary>
	/// Avatar instantiated next to the career head icon; it is destroyed and recreated when the
	/// sender changes.
	/// </summary>
	private AvatarComponent roleIcon;

	/// <summary>
	/// Click and translation callbacks read this field when they run, so they see the message the
	/// row currently shows.
	/// </summary>
	private ProtoChat.C1802_ChatRouteNotifyMessage msg;

	/// <summary>
	/// Runs for each child widget during assembly, and unmatched names are ignored. It must run
	/// before SetContentImpl, which uses these fields without checking them.
	/// </summary>
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		
		switch(widget.widgetGo.name)
		{
		case "LEFT":
			mLeft = widget.widgetGo;
			break;
		case "RIGHT":
			mRight = widget.widgetGo;
			break;
		case "FACES":
			mFaces = widget as SUIContainerWidget;
			break;
		case "FACES2":
			mFaces2 = widget as SUIContainerWidget;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Sender id that the current avatar was built for; a row showing the same sender again skips
	/// reloading it.
	/// </summary>
	private string cacheRoleId;

	public override void SetContentImpl (object param)
	{
		if (param == null)
		{
			return;
		}
		// With "as", a non-null param of another type leaves msg null, and the next line then
		// throws.
		msg = param as C1802_ChatRouteNotifyMessage;
		
		// Compares the local player's role id with the sender's id converted to a string.
		bool bRight = RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(msg.sender.roleId.ToString());
		NGUITools.SetActive(gameObject, true);
		
		
		NGUITools.SetActive(mLeft, !bRight);
		NGUITools.SetActive(mRight, bRight);
		
		
		GameObject go = bRight ? mRight : mLeft;
		
		UILabel Name = go.transform.Find("NAME").GetComponent<UILabel>();
		if (msg.sender.vipLevel > 0)
		{
			// VIP names are followed by a color prefix and the level, so level 3 shows as "
			// (VIP3)".
			Name.text = CommonTools.General + msg.sender.roleName + ChatMessageManager.GetInstance().GetVIPColor(msg.sender.vipLevel) + "  (VIP" + msg.sender.vipLevel + ")";
		}
		else
		{
			Name.text = CommonTools.General + msg.sender.roleName;
		}
		
		if (cacheRoleId != msg.sender.roleId.ToString())
		{
			UIIcon Head = go.transform.Find("Head").Find("Icon").GetComponent<UIIcon>();
			CommonTools.SetCareerHead(Head, msg.sender.career, msg.sender.headIcon);
			Head.gameObject.SetActive(true);
			
			// The previous avatar object is destroyed before a new one is created from the
			// HeadContainer_circle resource.
			if (roleIcon != null)
			{
				UnityEngine.MonoBehaviour.Destroy(roleIcon.gameObject);
				roleIcon = null;
			}
			
			if (roleIcon == null)
			{
				GameObject res = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
				roleIcon = NGUITools.AddChild(Head.transform.parent.gameObject, res).GetComponent<AvatarComponent>();
			}
			
			if (roleIcon != null)
			{
				roleIcon.BreakCallBack();
			}
			
			
			cacheRoleId = msg.sender.roleId.ToString();
			
			// The callback swaps the career head for the avatar at 68x68, one depth above it, on
			// success. On failure it keeps the career head visible.
			roleIcon.DateSet(msg.sender.roleId.ToString(), (isSuccess) =>
			                 {
				if (isSuccess)
				{
					roleIcon.gameObject.SetActive(true);
					Head.gameObject.SetActive(false);
					roleIcon.SetSize(68, 68).SetDepth(Head.GetComponent<UIWidget>().depth+1);
				}
				else
				{
					roleIcon.gameObject.SetActive(false);
					Head.gameObject.SetActive(true);
				}
			});
		}
		
		// The level label is written only for levels above 0, so otherwise it keeps whatever text
		// it already had.
		if (msg.sender.roleLevel > 0)
		{
			UILabel LevelLabel = go.transform.Find("Head").Find("Level").GetComponent<UILabel>();
			LevelLabel.text = String.Format(ManualLangCommon.GetString(24401), msg.sender.roleLevel);
		}
		UIButton Bg = go.transform.Find("CONTENT_BG").GetComponent<UIButton>();
		UILabel Content = go.transform.Find("CONTENT").GetComponent<UILabel>();
		UIButton audioButton = go.transform.Find("AUDIO").GetComponent<UIButton>();
		
		// Both face containers are hidden first; at most one is re-enabled below, and only when
		// the content has faces.
		mFaces2.widgetGo.SetActive(false);
		mFaces.widgetGo.SetActive(false);
		
		
		UISprite GrayBg = Bg.GetComponent<UISprite>();
		
		// Only the left layout has a translate button, and it starts hidden for every message.
		if (!bRight)
		{
			GameObject Translate = go.transform.Find("Translate").gameObject;
			Translate.SetActive(false);
		}

		if (msg.text)
		{
			NGUITools.SetActive(audioButton.gameObject, false);
			NGUITools.SetActive(Content.gameObject, true);
			
			
			Content.UpdateNGUIText();
			
			ChatContent cc = ChatMessageManager.GetInstance().GetMessageContent(msg, 400, 22, Content.spacingY);
			
			Content.text = CommonTools.General_Black + cc.mText;
			Content.fontSize = cc.fontSize;
			
			// A message without link content gets a disabled background. The translate button is
			// offered only when translation is enabled, the text is non-empty, and the message
			// language is neither the current target nor "und".
			if (msg.linkItem == null || msg.linkItem.content == null || msg.linkItem.content.Equals(string.Empty))
			{
				Bg.isEnabled = false;
				
				if (!bRight)
				{
					GameObject Translate = go.transform.Find("Translate").gameObject;
					Translate.SetActive(false);
					if (GameLangDataForm.sTranslateEanble && !string.IsNullOrEmpty(cc.mText) && !msg.language.Equals(GameLangDataForm.sLanguagesGoogleTrans[GameLangDataForm.sCurLanguageIndex]) && !msg.language.Equals("und"))
					{
						Translate.SetActive(true);
						UIEventListener.Get(Translate).onClick = (o) =>
						{
							// The message is captured at click time. The result is written back
							// into that message object, and the row is laid out again only if it
							// still shows the same message.
							ProtoChat.C1802_ChatRouteNotifyMessage _msg = msg;
							GoogleTranslationHelper.Trans(GameLangDataForm.sLanguagesGoogleTrans[GameLangDataForm.sCurLanguageIndex], _msg.content, (s) =>
							                              {
								if (string.IsNullOrEmpty(s))
								{
									return;
								}
								Translate.gameObject.SetActive(false);
								_msg.content = s;
								_msg.language = GameLangDataForm.sLanguagesGoogleTrans[GameLangDataForm.sCurLanguageIndex];
								if (_msg == msg && Content != null && Content.gameObject != null)
								{
									ChatSystemItemContainer container = Content.GetComponentInParent<ChatSystemItemContainer>();
									if (container != null)
									{
										container.SetContentsFrom(this);
									}
								}
							});
						};
					}
				}
			}
			else
			{
				// Earlier handlers are cleared before adding a new one, so repeated SetContentImpl
				// calls on one button do not stack clicks.
				Bg.isEnabled = true;
				Bg.onClick.Clear();
				EventDelegate.Add(Bg.onClick, () =>
				                  {
					// Clicking your own confirm link shows alert 268. Otherwise a dialog opens,
					// and request 1803 is sent only from its confirm callback. The return keeps
					// the type check below from sending a second request.
					if (msg.linkItem.confirm)
					{
						if (msg.linkItem.roleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
						{
							AlertHelper.Text(ManualLangCommon.GetString(268), 3);
						}
						else
						{
							AlertHelper.openAlert(ManualLangCommon.GetString(60110), msg.linkItem.confirmContent, ManualLangCommon.GetString(12004), (o) => {
								C1803_ChatClickLinkReqMessage ar = new C1803_ChatClickLinkReqMessage();
								ar.linkItem = msg.linkItem;
								Albenor.Commons.Network.Notification Ars = GameServerHelper.GetInstance().GetMessage(1803);
								Ars.SetData(ar);
								GameServerHelper.GetInstance().SendMessage(Ars);
							}, ManualLangCommon.GetString(12005), null);
						}
						return;
					}
					
					// Link messages that need no confirmation send 1803 only for types 1 and 2;
					// other types do nothing.
					if (msg.linkItem.type == 1 || msg.linkItem.type == 2)
					{
						C1803_ChatClickLinkReqMessage ar = new C1803_ChatClickLinkReqMessage();
						ar.linkItem = msg.linkItem;
						Albenor.Commons.Network.Notification Ars = GameServerHelper.GetInstance().GetMessage(1803);
						Ars.SetData(ar);
						GameServerHelper.GetInstance().SendMessage(Ars);
					}
				});
			}
			
			if (cc.mFaces != null)
			{
				SUIContainerWidget containerFaces = bRight ? this.mFaces2 : this.mFaces;
				containerFaces.widgetGo.SetActive(true);
				UIWidget wig = containerFaces.GetComponent<UIWidget>();
				wig.ResetAnchors();
				wig.InitUpdate();
				
				// The module id is set before OwnerModule is used to load the FRIEND_FACE prefab.
				this._moduleId = XBModuleDefine.DefineFriend.MODULE_ID;
				ChatFaceItem item = OwnerModule.LoadGameObject("FRIEND_FACE").EnsureComponent<ChatFaceItem>();
				
				containerFaces.SetPrefab(item);
				containerFaces.SetContents(cc.mFaces.ToArray());
				
			}
			
			// The background surrounds the label with 20 units of padding on each side, 15 above
			// and 10 below.
			GrayBg.leftAnchor.target = Content.transform;
			GrayBg.rightAnchor.target = Content.transform;
			GrayBg.topAnchor.target = Content.transform;
			GrayBg.bottomAnchor.target = Content.transform;
			
			GrayBg.leftAnchor.absolute = -20;
			GrayBg.rightAnchor.absolute = 20;
			GrayBg.topAnchor.absolute = 15;
			GrayBg.bottomAnchor.absolute = -10;
			
			GrayBg.InitUpdate();
		}
		else
		{
			NGUITools.SetActive(audioButton.gameObject, true);
			NGUITools.SetActive(Content.gameObject, false);
			
			UILabel audioLength = audioButton.transform.Find("AUDIO_TIME").GetComponent<UILabel>();
			// Bubble width is 120 for lengths up to 2, otherwise 120 + 80*len/10 using integer
			// division, capped at 200. For example, 5 gives 160, 10 gives 200, and 15 gives 240,
			// which is capped to 200.
			int len = (int)msg.voiceLength;
			int bgWidth= 0;
			if (len <= 2)
			{
				bgWidth = 120;
			}
			else
			{
				bgWidth= 120 + 80 * len / 10;
			}
			bgWidth = bgWidth > 200 ? 200 : bgWidth;
			
			UISprite bg = audioButton.GetComponent<UISprite>();
			bg.width = bgWidth;
			// Shows the truncated length followed by a localized suffix.
			audioLength.text = len + ManualLangCommon.GetString(350013);
			audioLength.InitUpdate();
			Content.text = string.Empty;
			
			// Same anchoring as text messages, but around the voice bubble and with 6 units of top
			// padding instead of 15.
			GrayBg.leftAnchor.target = bg.transform;
			GrayBg.rightAnchor.target = bg.transform;
			GrayBg.topAnchor.target = bg.transform;
			GrayBg.bottomAnchor.target = bg.transform;
			
			GrayBg.leftAnchor.absolute = -20;
			GrayBg.rightAnchor.absolute = 20;
			GrayBg.topAnchor.absolute = 6;
			GrayBg.bottomAnchor.absolute = -10;
			
			GrayBg.InitUpdate();
			Bg.GetComponent<UISprite>().InitUpdate();
		}
	}
	
	public void OnClickAudio() {
	}
}
