/*
 * Drives the main chat window. Widgets are picked up by name as the UI framework assembles them,
 * then ManualAssembleUI gives the message and player lists their item prefabs, and Start sets the
 * starting scroll position. Channel tabs call RefreshMessages, which rebuilds the public or
 * private list from ChatMessageManager. RefreshNewMsg appends single incoming messages under the
 * same channel and language rules. mCurChannel and mIsAll hold the active view and are read when
 * sending, reopening and picking a language; a second click on an already selected tab toggles
 * that channel's shield instead of switching. The lock flag stops appends from re-laying out the
 * list.
 */
using Albenor.Commons.Network;
using ProtoChat;
using UnityEngine;

public class ChatSystemMainUI : ASteinUIBase
{
	private ChatSystemItemContainer mMsgContain;

	private ChatSystemItemContainer mPrivateMsgContain;

	private GameObject mMsgPanel;

	private GameObject mPrivateMsgPanel;

	private GameObject mAudio;

	private UIInput mInputLabel;

	private UIToggle mAllButton;

	private UIToggle mWorldButton;

	private UIToggle mTeamButton;

	private UIToggle mLaborUnitButton;

	private UIToggle mPrivateButton;

	private UIToggle mAnchorButton;

	private UIToggle mSystemButton;

	private UIToggle mAllyButton;

	private UIButton mLockBtn;

	private UIButton mLock2Btn;

	private UISprite mShieldWorld;

	private UISprite mShieldUnion;

	private UISprite mShieldTeam;

	private UISprite mShieldArea;

	private UISprite mShieldAnchor;

	private UISprite mShieldAlly;

	private UIButton mAudioButton;

	private UIButton mRedButton;

	private GameObject mNoMsg;

	private GameObject mPrivateNoMsg;

	/// <summary>
	/// Index into GameLangDataForm.sLanguagesGoogleTrans used to filter public messages by
	/// language; -1 turns the filter off. It is static, so the choice carries over to later
	/// instances of this window.
	/// </summary>
	private static int mShowLanguageChannelIndex = -1;
	private GameObject mCLObj;
	private GameObject mClBtn;
	private UILabel mCLBtnLable;
	private ContainerWidget mClContainer;
	private GameObject mClTween;
	/// <summary>
	/// Row selected in sLanguages for the language picker. It is static like the index above, and
	/// OnCLItemSelect keeps the two in step.
	/// </summary>
	public static int mShowLanguageChannle = 0;


	/// <summary>
	/// Channel shown when mIsAll is false, and the channel used for sending. The numbers used in
	/// this class are 4, 5, 3, 12, 2, 7, 1 and 21, with 0 passed to RefreshMessages for the
	/// combined view.
	/// </summary>
	public int mCurChannel = 4;

	private GameObject mInputObj;

	private UIToggle mPrivateListBtn;

	private ContainerWidget mPrivatePlayerList;

	private GameObject mPrivateCurPlayer;

	/// <summary>
	/// Message that identifies the current private conversation partner; the partner is whichever
	/// of sender and receiver is not the local role. Null means no partner is chosen yet.
	/// </summary>
	public C1802_ChatRouteNotifyMessage mPrivateCurPlayerChat;

	/// <summary>
	/// When true, incoming messages are still stored in the containers but the visible list is not
	/// rebuilt, so scrolling is not disturbed. It is set by dragging either scroll view and toggled
	/// by the lock buttons.
	/// </summary>
	private bool mIsLock;

	/// <summary>
	/// True while the combined view is shown. It overrides mCurChannel for filtering and for
	/// restoring the tab on open.
	/// </summary>
	private bool mIsAll = true;

	private bool mIsWorldPressed;

	private bool mIsUnionPressed;

	private bool mIsTeamPressed;

	private bool mIsPrivatePressed;

	private bool mIsAnhorPressed;

	private bool mIsSystemPressed;

	private bool mIsAllyPressed;

	/// <summary>
	/// Channel of the last sent message, recorded by OnClickSend and read by AddMyselfMessage.
	/// </summary>
	private int mSendChannel;

	private AvatarComponent roleIcon;

	/// <summary>
	/// Rows of the language picker; the position in this array is the id that OnCLItemSelect
	/// receives.
	/// </summary>
	private string[] sLanguages = new string[] { ManualLangCommon.GetString(310007), "简体中文", "EngLish", "ไทย", "Việt Nam" };

	/// <summary>
	/// Called once per assembled widget and dispatched on the GameObject name. Each field is set
	/// only if a widget of that name exists, and later methods dereference these fields without
	/// null checks, so the prefab must contain all of them.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "AUDIO_PANEL":
			mAudio = widget.widgetGo;
			break;
		case "BTN_AUDIO":
			mAudioButton = widget.widgetGo.GetComponent<UIButton>();
			UIEventListener.Get(mAudioButton.gameObject).onPress += OnClickAudio;
			if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer)
			{
				mAudioButton.gameObject.SetActive(false);
			}
			mAudioButton.gameObject.SetActive(false);
			break;
		case "SHIELD_WORLD":
			mShieldWorld = (widget as SUISpriteWidget).sprite;
			break;
		case "SHIELD_UNION":
			mShieldUnion = (widget as SUISpriteWidget).sprite;
			break;
		case "SHIELD_TEAM":
			mShieldTeam = (widget as SUISpriteWidget).sprite;
			break;
		case "SHIELD_AREA":
			mShieldArea = (widget as SUISpriteWidget).sprite;
			break;
		case "SHIELD_ANCHOR":
			mShieldAnchor = (widget as SUISpriteWidget).sprite;
			break;
		case "SHIELD_ALLY":
			mShieldAlly = (widget as SUISpriteWidget).sprite;
			break;
		case "MCONTAIN":
			// The UITable is disabled because layout is handed to the ChatSystemItemContainer
			// added here. The same is done for the private message list below.
			widget.widgetGo.GetComponent<UITable>().enabled = false;
			mMsgContain = widget.widgetGo.AddComponent<ChatSystemItemContainer>();
			break;
		case "INPUT_MSG":
			mInputLabel = (widget as SUIInputWidget).textInput;
			mInputObj = widget.widgetGo.transform.parent.gameObject;
			break;
		case "AllButton":
			mAllButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "AllyButton":
			mAllyButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "WorldButton":
			mWorldButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "GonghuiButton":
			mLaborUnitButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "TeamButton":
			mTeamButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "PrivateButton":
			mPrivateButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "AnchorButton":
			mAnchorButton = widget.widgetGo.GetComponent<UIToggle>();
			// Anchor entry points are forced hidden whatever SDKConnecterRoot.sChecking says,
			// because the second SetActive(false) always wins.
			mAnchorButton.gameObject.SetActive(!SDKConnecterRoot.sChecking);
			mAnchorButton.gameObject.SetActive(false);
			break;
		case "SystemButton":
			mSystemButton = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "LOCK":
			mLockBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "LOCK2":
			mLock2Btn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "VisitAnchor":
			widget.widgetGo.gameObject.SetActive(!SDKConnecterRoot.sChecking);
			widget.widgetGo.SetActive(false);
			break;
		case "Red":
			mRedButton = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "PRIVATE_MSGS_MCONTAIN":
			widget.widgetGo.GetComponent<UITable>().enabled = false;
			mPrivateMsgContain = widget.widgetGo.AddComponent<ChatSystemItemContainer>();
			break;
		case "PrivateListBtn":
			mPrivateListBtn = widget.widgetGo.GetComponent<UIToggle>();
			// Uses assignment rather than +=, so this handler replaces any onClick already set on
			// the private list toggle.
			UIEventListener.Get(widget.widgetGo).onClick = OnClickPrivateListBtn;
			break;
		case "CurTalker":
			mPrivateCurPlayer = widget.widgetGo;
			break;
		case "PRIVATE_MCONTAIN":
			mPrivatePlayerList = widget as ContainerWidget;
			break;
		case "MAIN":
		{
			// On devices with a notch the anchor helper is left in place. Otherwise it is removed.
			if (NGUITools.NotchHeight != 0)
			{
				break;
			}
			NGUIRootAnchorHelper component = widget.widgetGo.GetComponent<NGUIRootAnchorHelper>();
			AnchorUIData component2 = gameObject.GetComponent<AnchorUIData>();
			if (component2 != null)
			{
				// Any anchorList entries pointing at the helper are nulled before it is destroyed,
				// so the list does not keep a reference to a destroyed component.
				for (int i = 0; i < component2.anchorList.Count; i++)
				{
					NGUIRootAnchorHelper nGUIRootAnchorHelper = component2.anchorList[i];
					if (nGUIRootAnchorHelper == component)
					{
						component2.anchorList[i] = null;
					}
				}
			}
			if (component != null)
			{
				Object.Destroy(component);
			}
			break;
		}
		case "PRIVATE_PANEL":
		{
			mPrivateMsgPanel = widget.widgetGo;
			UIScrollView component3 = mPrivateMsgPanel.transform.Find("PRIVATE_MSGS").GetComponent<UIScrollView>();
			// Starting a drag locks the list, so new messages stop snapping the view while the
			// user reads older ones. The lock button pair is flipped to show the locked state.
			component3.onDragStarted = delegate
			{
				if (!mIsLock)
				{
					mIsLock = true;
					NGUITools.SetActive(mLockBtn.gameObject, !mIsLock);
					NGUITools.SetActive(mLock2Btn.gameObject, mIsLock);
				}
			};
			break;
		}
		case "MSG_PANEL":
		{
			mMsgPanel = widget.widgetGo;
			UIScrollView component = mMsgPanel.transform.Find("MSGS").GetComponent<UIScrollView>();
			// In the sea build the MSGS panel anchors are shifted, and CLObj (the language picker)
			// is shown by the same flag.
			if (SDKConnecterRoot.sIsSea)
			{
				UIPanel component4 = mMsgPanel.transform.Find("MSGS").GetComponent<UIPanel>();
				component4.bottomAnchor.absolute = 4;
				component4.topAnchor.absolute = -66;
			}
			component.onDragStarted = delegate
			{
				if (!mIsLock)
				{
					mIsLock = true;
					NGUITools.SetActive(mLockBtn.gameObject, !mIsLock);
					NGUITools.SetActive(mLock2Btn.gameObject, mIsLock);
				}
			};
			break;
		}
		case "NoMsg":
			mNoMsg = widget.widgetGo;
			break;
		case "PRIVATE_NoMsg":
			mPrivateNoMsg = widget.widgetGo;
			break;
		case "CLObj":
		{
			mCLObj = widget.widgetGo;
			mCLObj.SetActive(SDKConnecterRoot.sIsSea);
			break;
		}
		case "CLBtn":
		{
			mClBtn = widget.widgetGo;
			UIEventListener.Get(widget.widgetGo).onClick = (UnityEngine.GameObject o) =>
			{
				// Opens the picker only when it is closed: the popup scales to full size over 0.2
				// s and the list is refilled from sLanguages every time.
				if (mClTween.activeSelf == false)
				{
					mClTween.SetActive(true);
					iTween.ScaleTo(mClTween, Vector3.one, 0.2f);

					mClContainer.SetContents(sLanguages);
				}
			};
			break;
		}
		case "CLName":
		{
			mCLBtnLable = widget.widgetGo.GetComponent<UILabel>();
			// Shows the remembered static selection, so a reopened window shows the language that
			// was last chosen.
			mCLBtnLable.text = sLanguages[mShowLanguageChannle];
			break;
		}
		case "CLTween":
			mClTween = widget.widgetGo;
			break;
		case "CLTable":
		{
			mClContainer = widget as ContainerWidget;
			// Language rows use the LanuageChanelTemplate prefab, and selecting a row raises
			// OnItemEvent, which is handled by OnCLItemSelect.
			var item = SteinGeneralUtils.EnsureComponent<ChatLanguageChannelItem>(Module.LoadGameObject("LanuageChanelTemplate"));
			mClContainer.SetPrefab(item);
			mClContainer.container.OnItemEvent += OnCLItemSelect;
			break;
		}
		case "CLClose":
		{
			UIEventListener.Get(widget.widgetGo).onClick = (UnityEngine.GameObject o) =>
			{
				mClTween.SetActive(false);
			};
			break;
		}
		}
	}


	/// <summary>
	/// Runs after widget assembly, so mMsgContain, mPrivateMsgContain and mPrivatePlayerList must
	/// already be set. Both message lists share one MESSAGE_ITEM prefab.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		ChatMessageItem prefab = SteinGeneralUtils.EnsureComponent<ChatMessageItem>(Module.LoadGameObject("MESSAGE_ITEM"));
		mMsgContain.SetPrefab(prefab);
		mPrivateMsgContain.SetPrefab(prefab);
		ChatPrivatePlayer prefab2 = SteinGeneralUtils.EnsureComponent<ChatPrivatePlayer>(Module.LoadGameObject("Private_Player"));
		mPrivatePlayerList.SetPrefab(prefab2);
		// Clicking a player row in the private list opens that conversation through
		// OnPlayerSelectInvoke.
		mPrivatePlayerList.container.OnItemEvent += OnPlayerSelectInvoke;
		// All is set off and Private is cleared before All is set on again, so All ends as the
		// selected tab.
		mAllButton.Set(false);
		mPrivateButton.Set(false);
		mAllButton.Set(true);
	}

	protected override void InitUI()
	{
		base.InitUI();
	}

	private void Start()
	{
		// If the content is taller than the panel clip height, the scroll view is dragged to the
		// bottom (amount 1) so the newest messages are visible; otherwise it stays at the top
		// (amount 0).
		UIScrollView componentInParent = mMsgContain.GetComponentInParent<UIScrollView>();
		UIPanel component = componentInParent.GetComponent<UIPanel>();
		componentInParent.UpdateScrollbars();
		if (componentInParent.bounds.size.y > component.baseClipRegion.w - component.baseClipRegion.y)
		{
			componentInParent.SetDragAmount(0f, 1f, false);
		}
		else
		{
			componentInParent.SetDragAmount(0f, 0f, false);
		}
		// The containers' own UIWidget components are disabled once the initial scroll position
		// has been set.
		mMsgContain.GetComponent<UIWidget>().enabled = false;
		mPrivateMsgContain.GetComponent<UIWidget>().enabled = false;
	}

	public override void OnStart(object param = null)
	{
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// Offline messages are requested from the server with message id 1804, but only when the
		// manager reports that it needs them.
		if (ChatMessageManager.GetInstance().mNeedOffLineMsg)
		{
			C1804_ChatFetchOfflineReqMessage cmd = new C1804_ChatFetchOfflineReqMessage();
			Notification message = GameServerHelper.GetInstance().GetMessage(1804);
			message.SetData(cmd);
			GameServerHelper.GetInstance().SendMessage(message);
		}
		NGUITools.SetActive(mAudio, false);
		// Shows LOCK while unlocked and LOCK2 while locked; every place that changes mIsLock
		// repeats this pairing.
		NGUITools.SetActive(mLockBtn.gameObject, !mIsLock);
		NGUITools.SetActive(mLock2Btn.gameObject, mIsLock);
		mRedButton.gameObject.SetActive(FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.REDPACK) == EnumFunctionState.Open);
		// All shield markers are cleared and then turned back on from the manager's shield list: 4
		// world, 5 area, 3 union, 12 ally, 2 team, 7 anchor. The checks run once per list entry,
		// so an empty list leaves every marker hidden.
		NGUITools.SetActive(mShieldWorld.gameObject, false);
		NGUITools.SetActive(mShieldUnion.gameObject, false);
		NGUITools.SetActive(mShieldAlly.gameObject, false);
		NGUITools.SetActive(mShieldTeam.gameObject, false);
		NGUITools.SetActive(mShieldArea.gameObject, false);
		NGUITools.SetActive(mShieldAnchor.gameObject, false);
		for (int i = 0; i < ChatMessageManager.GetInstance().mShieldList.Count; i++)
		{
			if (ChatMessageManager.GetInstance().IsShield(4))
			{
				NGUITools.SetActive(mShieldWorld.gameObject, true);
			}
			if (ChatMessageManager.GetInstance().IsShield(5))
			{
				NGUITools.SetActive(mShieldArea.gameObject, true);
			}
			if (ChatMessageManager.GetInstance().IsShield(3))
			{
				NGUITools.SetActive(mShieldUnion.gameObject, true);
			}
			if (ChatMessageManager.GetInstance().IsShield(12))
			{
				NGUITools.SetActive(mShieldAlly.gameObject, true);
			}
			if (ChatMessageManager.GetInstance().IsShield(2))
			{
				NGUITools.SetActive(mShieldTeam.gameObject, true);
			}
			if (ChatMessageManager.GetInstance().IsShield(7))
			{
				NGUITools.SetActive(mShieldAnchor.gameObject, true);
			}
		}
		// Restores the previous view: the combined view if mIsAll, otherwise the toggle matching
		// mCurChannel. Private (1) goes through OnClickPrivateListBtn instead of RefreshMessages,
		// because that view depends on the list toggle.
		if (mIsAll)
		{
			mAllButton.value = true;
			RefreshMessages(0);
			return;
		}
		switch (mCurChannel)
		{
		case 4:
			mWorldButton.value = true;
			break;
		case 3:
			mLaborUnitButton.value = true;
			break;
		case 12:
			mAllyButton.value = true;
			break;
		case 2:
			mTeamButton.value = true;
			break;
		case 1:
			mPrivateButton.value = true;
			OnClickPrivateListBtn(null);
			break;
		case 7:
			mAnchorButton.value = true;
			break;
		}
		if (mCurChannel != 1)
		{
			RefreshMessages(mCurChannel);
		}
	}

	public override void OnStop(object param = null)
	{
		// Clears the deferred refresh flags on both containers and closes chat UI 4, the face
		// panel opened by OnClickFace.
		mMsgContain.mRefreshContent = false;
		mPrivateMsgContain.mRefreshContent = false;
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 4);
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// On close the private player list is emptied and the lock is reset, so the next open
		// starts unlocked.
		mPrivatePlayerList.container.Clear();
		mIsLock = false;
		NGUITools.SetActive(mLockBtn.gameObject, !mIsLock);
		NGUITools.SetActive(mLock2Btn.gameObject, mIsLock);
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

	/// <summary>
	/// Rebuilds a whole list for a channel. 1 selects the private panel; 0 selects the combined
	/// view; any other value becomes mCurChannel. The message input is always made visible again,
	/// because the private player list hides it.
	/// </summary>
	public void RefreshMessages(int channel)
	{
		mInputObj.SetActive(true);
		if (channel == 1)
		{
			mPrivateMsgPanel.SetActive(true);
			mMsgPanel.SetActive(false);
			mPrivateNoMsg.SetActive(false);
			mCurChannel = channel;
			mIsAll = false;
			// When the private player list is showing, or no partner is chosen, only the panel
			// switch happens and the message list is left as it was.
			if (mPrivateListBtn.value || mPrivateCurPlayerChat == null)
			{
				return;
			}
			// The partner is the sender unless the sender is the local role, in which case it is
			// the receiver. Their unread marker is removed before the history is loaded.
			ChatRoleItem chatRoleItem = (!mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)) ? mPrivateCurPlayerChat.sender : mPrivateCurPlayerChat.recver;
			ChatMessageManager.GetInstance().RemovePoint(chatRoleItem.roleId);
			var myNearPlayerMsg = ChatMessageManager.GetInstance().GetMyNearPlayerMsg(mPrivateCurPlayerChat);
			mPrivateMsgContain.SetContents(myNearPlayerMsg.ToArray());
			mPrivateNoMsg.SetActive(myNearPlayerMsg.Count == 0);
		}
		else
		{
			mPrivateMsgPanel.SetActive(false);
			mMsgPanel.SetActive(true);
			mNoMsg.SetActive(false);
			if (channel == 0)
			{
				mIsAll = true;
			}
			else
			{
				mCurChannel = channel;
				mIsAll = false;
			}
			var list = ChatMessageManager.GetInstance().GetMessageList();
			// Combined view: everything except types 21 and 10. A single channel keeps its own
			// type. Channel 21 also takes types 10 and 8 and any message whose sender roleId is -1
			// or lower. Example: a type 8 message appears under 21 but not under 4.
			var collection = list.FindAll((C1802_ChatRouteNotifyMessage o) => (mIsAll && o.channelType != 21 && o.channelType != 10) || (!mIsAll && o.channelType == mCurChannel) || (!mIsAll && channel == 21 && (o.channelType == 10 || o.channelType == 8 || o.sender.roleId <= -1)));
			// With a language chosen, other players' text messages are kept only if their language
			// matches. Non-text messages, messages without a sender, sender ids of -1 or lower,
			// the player's own messages and messages addressed to the player always stay.
			if(mShowLanguageChannelIndex >= 0)
				collection = collection.FindAll((o) => !o.text || o.sender == null || o.sender.roleId <= -1 ||
				 o.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) || o.language.Equals(GameLangDataForm.sLanguagesGoogleTrans[mShowLanguageChannelIndex]) ||
                (o.recver != null && o.recver.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)));
			mMsgContain.SetContents(collection.ToArray());
			mNoMsg.SetActive(collection.Count == 0);
		}
	}

	/// <summary>
	/// Appends one incoming message to whichever list is open, using the same rules as
	/// RefreshMessages so that appends and full rebuilds agree. Null input is ignored.
	/// </summary>
	public void RefreshNewMsg(object param)
	{
		if (param == null)
		{
			return;
		}
		if (mCurChannel == 1)
		{
			if (!mPrivateListBtn.value && mPrivateCurPlayerChat != null)
			{
				// While the private list is hidden, the container is only flagged through
				// mRefreshContent. While it is visible, the partner's unread marker is cleared at
				// once because the player is reading the conversation.
				if (!mPrivateMsgContain.gameObject.activeInHierarchy)
				{
					mPrivateMsgContain.mRefreshContent = true;
				}
				else
				{
					ChatRoleItem chatRoleItem = (!mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)) ? mPrivateCurPlayerChat.sender : mPrivateCurPlayerChat.recver;
					ChatMessageManager.GetInstance().RemovePoint(chatRoleItem.roleId);
				}
				C1802_ChatRouteNotifyMessage c1802_ChatRouteNotifyMessage = param as C1802_ChatRouteNotifyMessage;
				// Only private messages with the current partner are appended. When unlocked, the
				// container is rebuilt from its own mContents so the new item is laid out.
				if (c1802_ChatRouteNotifyMessage.channelType == mCurChannel && ChatMessageManager.GetInstance().IsSameNearPlayer(c1802_ChatRouteNotifyMessage, mPrivateCurPlayerChat))
				{
					mPrivateMsgContain.AddItem(c1802_ChatRouteNotifyMessage);
					if (!mIsLock)
					{
						mPrivateMsgContain.SetContents(mPrivateMsgContain.mContents.ToArray());
					}
					mPrivateNoMsg.SetActive(false);
				}
			}
			else if (mPrivateListBtn.value)
			{
				// In list mode the player list is rebuilt from scratch so that new conversations
				// and their order show up.
				mPrivatePlayerList.container.Clear();
				var myNearPlayer = ChatMessageManager.GetInstance().GetMyNearPlayer();
				mPrivatePlayerList.SetContents(myNearPlayer.ToArray());
				mPrivatePlayerList.container.Reposition();
				mPrivateNoMsg.SetActive(myNearPlayer.Count == 0);
			}
		}
		else
		{
			C1802_ChatRouteNotifyMessage c1802_ChatRouteNotifyMessage2 = param as C1802_ChatRouteNotifyMessage;
			// Drops a message hidden by the language filter: another player's text in a different
			// language that is not addressed to the player. Here the sender id must be above 0;
			// RefreshMessages instead tests for -1 or lower.
			if (mShowLanguageChannelIndex >= 0 && c1802_ChatRouteNotifyMessage2.text
				&& c1802_ChatRouteNotifyMessage2.sender != null && c1802_ChatRouteNotifyMessage2.sender.roleId > 0
				&& (!c1802_ChatRouteNotifyMessage2.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)
				&& !c1802_ChatRouteNotifyMessage2.language.Equals(GameLangDataForm.sLanguagesGoogleTrans[mShowLanguageChannelIndex]))
				&& (c1802_ChatRouteNotifyMessage2.recver == null || !c1802_ChatRouteNotifyMessage2.recver.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)))
			{
				return;
			}
			if (!mMsgContain.gameObject.activeInHierarchy)
			{
				mMsgContain.mRefreshContent = true;
			}
			// Returns when the message is outside the current view. The condition is the negation
			// of the filter in RefreshMessages: combined view rejects 21 and 10, a single channel
			// needs a type match, and 21 also accepts 10, 8 and sender ids of -1 or lower.
			if ((!mIsAll || (c1802_ChatRouteNotifyMessage2.channelType == 21 || c1802_ChatRouteNotifyMessage2.channelType == 10)) && (mIsAll || mCurChannel != c1802_ChatRouteNotifyMessage2.channelType) && (mIsAll || mCurChannel != 21 || (c1802_ChatRouteNotifyMessage2.channelType != 10 && c1802_ChatRouteNotifyMessage2.channelType != 8 && c1802_ChatRouteNotifyMessage2.sender.roleId > -1)))
			{
				return;
			}
			mMsgContain.AddItem(c1802_ChatRouteNotifyMessage2);
			if (!mIsLock)
			{
				mMsgContain.SetContents(mMsgContain.mContents.ToArray());
			}
			mNoMsg.SetActive(false);
		}
	}

	public void OnClickClose()
	{
		// The window stays open while chat UI 2, the recording panel opened by OnClickAudio, is
		// open.
		if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 2))
		{
			SelfClose();
		}
	}

	/// <summary>
	/// Clears every pressed flag, so the next click on any channel tab selects it rather than
	/// toggling its shield.
	/// </summary>
	public void OnClickAll()
	{
		mIsWorldPressed = false;
		mIsUnionPressed = false;
		mIsTeamPressed = false;
		mIsPrivatePressed = false;
		mIsAnhorPressed = false;
		mIsSystemPressed = false;
		mIsAllyPressed = false;
		RefreshMessages(0);
	}

	public void OnClickWorld()
	{
		int num = 4;
		// A second click on the tab that is already selected toggles the world shield in the
		// manager's list and its marker. Adding a shield also shows alert text 332 formatted with
		// the channel name. The same pattern repeats for union, ally, team and anchor.
		if (mIsWorldPressed)
		{
			if (ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Remove(num);
				NGUITools.SetActive(mShieldWorld.gameObject, false);
			}
			else if (!ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Add(num);
				NGUITools.SetActive(mShieldWorld.gameObject, true);
				AlertHelper.Text(string.Format(ManualLangCommon.GetString(332), ChatMessageManager.GetInstance().GetChannelName(num)), 3f);
			}
			return;
		}
		mIsWorldPressed = true;
		mIsUnionPressed = false;
		mIsTeamPressed = false;
		mIsPrivatePressed = false;
		mIsAnhorPressed = false;
		mIsAllyPressed = false;
		mIsSystemPressed = false;
		RefreshMessages(num);
	}

	public void OnClickUnion()
	{
		int num = 3;
		if (mIsUnionPressed)
		{
			if (ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Remove(num);
				NGUITools.SetActive(mShieldUnion.gameObject, false);
			}
			else if (!ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Add(num);
				NGUITools.SetActive(mShieldUnion.gameObject, true);
				AlertHelper.Text(string.Format(ManualLangCommon.GetString(332), ChatMessageManager.GetInstance().GetChannelName(num)), 3f);
			}
			return;
		}
		mIsWorldPressed = false;
		mIsUnionPressed = true;
		mIsTeamPressed = false;
		mIsPrivatePressed = false;
		mIsAnhorPressed = false;
		mIsAllyPressed = false;
		mIsSystemPressed = false;
		RefreshMessages(num);
	}

	public void OnClickAlly()
	{
		int num = 12;
		if (mIsAllyPressed)
		{
			if (ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Remove(num);
				NGUITools.SetActive(mShieldAlly.gameObject, false);
			}
			else if (!ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Add(num);
				NGUITools.SetActive(mShieldAlly.gameObject, true);
				AlertHelper.Text(string.Format(ManualLangCommon.GetString(332), ChatMessageManager.GetInstance().GetChannelName(num)), 3f);
			}
			return;
		}
		mIsWorldPressed = false;
		mIsUnionPressed = false;
		mIsTeamPressed = false;
		mIsPrivatePressed = false;
		mIsAnhorPressed = false;
		mIsSystemPressed = false;
		mIsAllyPressed = true;
		RefreshMessages(num);
	}

	public void OnClickTeam()
	{
		int num = 2;
		if (mIsTeamPressed)
		{
			if (ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Remove(num);
				NGUITools.SetActive(mShieldTeam.gameObject, false);
			}
			else if (!ChatMessageManager.GetInstance().IsShield(num))
			{
				ChatMessageManager.GetInstance().mShieldList.Add(num);
				NGUITools.SetActive(mShieldTeam.gameObject, true);
				AlertHelper.Text(string.Format(ManualLangCommon.GetString(332), ChatMessageManager.GetInstance().GetChannelName(num)), 3f);
			}
			return;
		}
		mIsWorldPressed = false;
		mIsUnionPressed = false;
		mIsTeamPressed = true;
		mIsPrivatePressed = false;
		mIsAnhorPressed = false;
		mIsSystemPressed = false;
		mIsAllyPressed = false;
		RefreshMessages(num);
	}

	/// <summary>
	/// System has no shield toggle; repeat clicks on it do nothing.
	/// </summary>
	public void OnClickSystem()
	{
		int num = 21;
		if (!mIsSystemPressed)
		{
			mIsWorldPressed = false;
			mIsUnionPressed = false;
			mIsTeamPressed = false;
			mIsAllyPressed = false;
			mIsPrivatePressed = false;
			mIsAnhorPressed = false;
			mIsSystemPressed = true;
			RefreshMessages(num);
		}
	}

	public void OnClickAnchor()
	{
		// Anchor behaves like the other tabs only when the last 1812 message holds at least one
		// anchor.
		if (ChatMessageManager.GetInstance().mMsg1812 != null && ChatMessageManager.GetInstance().mMsg1812.anchors != null && ChatMessageManager.GetInstance().mMsg1812.anchors.Count > 0)
		{
			int num = 7;
			if (mIsAnhorPressed)
			{
				if (ChatMessageManager.GetInstance().IsShield(num))
				{
					ChatMessageManager.GetInstance().mShieldList.Remove(num);
					NGUITools.SetActive(mShieldAnchor.gameObject, false);
				}
				else if (!ChatMessageManager.GetInstance().IsShield(num))
				{
					ChatMessageManager.GetInstance().mShieldList.Add(num);
					NGUITools.SetActive(mShieldAnchor.gameObject, true);
					AlertHelper.Text(string.Format(ManualLangCommon.GetString(332), ChatMessageManager.GetInstance().GetChannelName(num)), 3f);
				}
				return;
			}
			mIsWorldPressed = false;
			mIsUnionPressed = false;
			mIsTeamPressed = false;
			mIsPrivatePressed = false;
			mIsAnhorPressed = true;
			mIsSystemPressed = false;
			mIsAllyPressed = false;
			RefreshMessages(num);
		}
		else
		{
			// With no anchors the previous tab is set on again so that the Anchor toggle does not
			// stay selected. For private, the container is flagged for a deferred refresh before
			// its toggle is set.
			AlertHelper.Text(ManualLangCommon.GetString(9019), 3f);
			if (mIsAll)
			{
				mAllButton.Set(true);
				return;
			}
			switch ((ChatMessageManager.ChannelType)mCurChannel)
			{
			case ChatMessageManager.ChannelType.WORLD:
				mWorldButton.Set(true);
				break;
			case ChatMessageManager.ChannelType.TEAM:
				mTeamButton.Set(true);
				break;
			case ChatMessageManager.ChannelType.UNION:
				mLaborUnitButton.Set(true);
				break;
			case ChatMessageManager.ChannelType.UNIONALLY:
				mAllyButton.Set(true);
				break;
			case ChatMessageManager.ChannelType.SYSTEM:
				mSystemButton.Set(true);
				break;
			case ChatMessageManager.ChannelType.PRIVATE:
				mPrivateMsgContain.mRefreshContent = true;
				mPrivateButton.Set(true);
				break;
			}
		}
	}

	/// <summary>
	/// Toggle on shows the nearby player list, hides the input and turns the arrow pObj to 0°.
	/// Toggle off opens the current partner's conversation and turns the arrow to -90°. If no
	/// partner exists, the toggle is forced back on.
	/// </summary>
	private void OnClickPrivateListBtn(GameObject pObj)
	{
		mPrivateMsgPanel.SetActive(true);
		mMsgPanel.SetActive(false);
		mPrivateNoMsg.SetActive(false);
		if (mPrivateListBtn.value)
		{
			mInputObj.SetActive(false);
			mPrivatePlayerList.container.Clear();
			var myNearPlayer = ChatMessageManager.GetInstance().GetMyNearPlayer();
			mPrivatePlayerList.SetContents(myNearPlayer.ToArray());
			mPrivateNoMsg.SetActive(myNearPlayer.Count == 0);
			mPrivatePlayerList.container.Reposition();
			if ((UnityEngine.Object)(object)pObj != null)
			{
				iTween.RotateTo(pObj, Vector3.zero, 0.1f);
			}
		}
		else if (mPrivateCurPlayerChat != null)
		{
			RefreshCurPlayer();
			RefreshMessages(1);
			if ((UnityEngine.Object)(object)pObj != null)
			{
				iTween.RotateTo(pObj, Vector3.back * 90f, 0.1f);
			}
		}
		else
		{
			mPrivateListBtn.Set(true);
		}
	}

	/// <summary>
	/// Clicking a player row takes that row's message as the partner, switches to conversation mode
	/// and turns the list arrow.
	/// </summary>
	private void OnPlayerSelectInvoke(int eventOp, ASUIItemBase item)
	{
		ChatPrivatePlayer chatPrivatePlayer = item as ChatPrivatePlayer;
		mPrivateCurPlayerChat = chatPrivatePlayer.mMsg;
		mPrivateListBtn.Set(false);
		RefreshCurPlayer();
		RefreshMessages(1);
		if ((UnityEngine.Object)(object)mPrivateListBtn != null)
		{
			iTween.RotateTo(mPrivateListBtn.gameObject, Vector3.back * 90f, 0.1f);
		}
	}

	/// <summary>
	/// Fills the header from the Head, Name and Carea children with the partner's career icon, head
	/// and name. The avatar component is created on first use from Resources and placed over the
	/// head icon.
	/// </summary>
	private void RefreshCurPlayer()
	{
		UIIcon pIcon = mPrivateCurPlayer.transform.Find("Head").GetComponent<UIIcon>();
		UILabel nameLabel = mPrivateCurPlayer.transform.Find("Name").GetComponent<UILabel>();
		UISprite careerSprite = mPrivateCurPlayer.transform.Find("Carea").GetComponent<UISprite>();
		ChatRoleItem chatRoleItem = (!mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)) ? mPrivateCurPlayerChat.sender : mPrivateCurPlayerChat.recver;
		CommonTools.SetCareerIcon(careerSprite, chatRoleItem.career);
		CommonTools.SetCareerHead(pIcon, chatRoleItem.career, chatRoleItem.headIcon);
		nameLabel.text = chatRoleItem.roleName;
		if ((UnityEngine.Object)(object)roleIcon == null)
		{
			GameObject original = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
			roleIcon = NGUITools.AddChild(pIcon.transform.parent.gameObject, original).GetComponent<AvatarComponent>();
roleIcon.gameObject.transform.localPosition = pIcon.transform.localPosition;
		}
		if ((UnityEngine.Object)(object)roleIcon != null)
		{
			// Any pending avatar callback is broken before a new request, so a late result for the
			// previous partner does not overwrite this one.
			roleIcon.BreakCallBack();
		}
		roleIcon.DateSet(chatRoleItem.roleId.ToString(), delegate(bool isSuccess)
		{
			// On success the avatar replaces the head icon at 68x68, one depth above it. On
			// failure the career head is shown only when career is 0 or more.
			if (isSuccess)
			{
roleIcon.gameObject.SetActive(true);
pIcon.gameObject.SetActive(false);
				roleIcon.SetSize(68, 68).SetDepth(pIcon.GetComponent<UIWidget>().depth + 1);
			}
			else
			{
roleIcon.gameObject.SetActive(false);
				if (chatRoleItem.career >= 0)
				{
pIcon.gameObject.SetActive(true);
				}
				else
				{
pIcon.gameObject.SetActive(false);
				}
			}
		});
	}

	/// <summary>
	/// Unlike the other tabs, this sets channel 1 directly and lets OnClickPrivateListBtn choose
	/// between list and conversation, without passing through RefreshMessages first.
	/// </summary>
	public void OnClickPrivate()
	{
		int num = 1;
		mCurChannel = num;
		mIsAll = false;
		OnClickPrivateListBtn(null);
		mIsWorldPressed = false;
		mIsUnionPressed = false;
		mIsTeamPressed = false;
		mIsPrivatePressed = true;
		mIsAnhorPressed = false;
		mIsAllyPressed = false;
		mIsSystemPressed = false;
	}

	public void OnClickSend()
	{
		// Channel 21 cannot be sent to. Private needs a chosen partner. A send from the combined
		// view (0) goes to world (4), and mCurChannel keeps that value afterwards.
		if (mCurChannel == 21)
		{
			AlertHelper.Text(ManualLangCommon.GetString(310020), 3f);
			return;
		}
		if (mCurChannel == 1 && mPrivateCurPlayerChat == null)
		{
			AlertHelper.Text(ManualLangCommon.GetString(1001057), 3f);
			return;
		}
		if (mCurChannel == 0)
		{
			mCurChannel = 4;
		}
		C1801_ChatSendReqMessage c1801_ChatSendReqMessage = new C1801_ChatSendReqMessage();
		c1801_ChatSendReqMessage.text = true;
		c1801_ChatSendReqMessage.channelType = mCurChannel;
		// Input over 50 characters is cut to its first 50, trimmed of spaces and given "..."
		// appended. For example, a 60-character input becomes at most 53 characters. Shorter input
		// is only trimmed.
		if (mInputLabel.value.Length > 50)
		{
			c1801_ChatSendReqMessage.content = mInputLabel.value.Substring(0, 50).Trim(' ') + "...";
		}
		else
		{
			c1801_ChatSendReqMessage.content = mInputLabel.value.Trim(' ');
		}
		if (mCurChannel == 1)
		{
			// Private messages target whichever side of the partner message is not the local role.
			c1801_ChatSendReqMessage.targetRoleId = (mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) ? mPrivateCurPlayerChat.recver.roleId : mPrivateCurPlayerChat.sender.roleId);
		}
		// After the request is handed to the manager, the face panel is closed, the window slides
		// back to y 0 and the send channel is recorded for AddMyselfMessage.
		ChatMessageManager.GetInstance().SendLanguageInCheck(c1801_ChatSendReqMessage);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 4);
		TweenPosition.Begin(gameObject, 0.25f, new Vector3(0f, 0f, 0f));
		mSendChannel = mCurChannel;
	}

	public void OnClickFace()
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 4);
		// Opening the face panel slides the window up 200 units; OnClickSend and DownUI slide it
		// back to 0.
		TweenPosition.Begin(gameObject, 0.25f, new Vector3(0f, 200f, 0f));
	}

	/// <summary>
	/// Press and release handler. A press checks the record permission and, only if it is granted,
	/// opens chat UI 2 with the current channel's message data; without it, only a permission
	/// request is made. A release calls chat module function 1 while UI 2 is open.
	/// </summary>
	public void OnClickAudio(GameObject go, bool isPressed)
	{
		if (mCurChannel == 21)
		{
			AlertHelper.Text(ManualLangCommon.GetString(310020), 3f);
		}
		else if (isPressed)
		{
			if (!SDKConnecterRoot.CheckPermision("record", string.Empty))
			{
				SDKConnecterRoot.RequestPermission("record", string.Empty, delegate(bool b)
				{
				});
			}
			else
			{
				MessageData messageData = ChatMessageManager.GetInstance().GetMessageData(mCurChannel);
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 2, messageData);
			}
		}
		else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 2))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 1);
		}
	}

	public void OnClickLock()
	{
		mIsLock = !mIsLock;
		NGUITools.SetActive(mLockBtn.gameObject, !mIsLock);
		NGUITools.SetActive(mLock2Btn.gameObject, mIsLock);
	}

	public void OnClickVisitAnchor()
	{
		if (ChatMessageManager.GetInstance().mMsg1812 != null && ChatMessageManager.GetInstance().mMsg1812.anchors != null && ChatMessageManager.GetInstance().mMsg1812.anchors.Count > 0)
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 9);
		}
		else
		{
			AlertHelper.Text(ManualLangCommon.GetString(1000599), 3f);
		}
	}

	public void OnClickSetting()
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_MAIN, "chat");
	}

	public void OnClickTrumpet()
	{
		// The trumpet window (UI 8) opens only after the 1806 chat config has been received. Until
		// then a click only sends the 1806 request.
		if (ChatMessageManager.GetInstance().mMsg1806 == null)
		{
			C1806_ChatConfigReqMessage cmd = new C1806_ChatConfigReqMessage();
			Notification message = GameServerHelper.GetInstance().GetMessage(1806);
			message.SetData(cmd);
			GameServerHelper.GetInstance().SendMessage(message);
		}
		else
		{
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 8);
		}
	}

	public void OnClickRed()
	{
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 0, 4);
	}

	/// <summary>
	/// Appends the face string passed in param to the input text; param must be a string, and null
	/// is ignored.
	/// </summary>
	public void AddFace(object param)
	{
		if (param != null)
		{
			string text = (string)param;
			mInputLabel.label.UpdateNGUIText();
			UIInput uIInput = mInputLabel;
			uIInput.value += text;
		}
	}

	/// <summary>
	/// Backspace. If the last four characters are '#' followed by three characters containing at
	/// least one digit, all four are removed as one face code. For example, "hi#012" becomes "hi".
	/// Otherwise one character is removed, and an empty input is left unchanged.
	/// </summary>
	public void DelInputContent()
	{
		if (mInputLabel.value.Length >= 4)
		{
			string input = mInputLabel.value.Substring(mInputLabel.value.Length - 4, 4);
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]+");
			System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("#");
			System.Text.RegularExpressions.Match match = regex.Match(input.Substring(1, 3));
			System.Text.RegularExpressions.Match match2 = regex2.Match(input.Substring(0, 1));
			if (match.Success && match2.Success)
			{
				mInputLabel.value = mInputLabel.value.Remove(mInputLabel.value.Length - 4, 4);
			}
			else
			{
				mInputLabel.value = mInputLabel.value.Remove(mInputLabel.value.Length - 1);
			}
		}
		else if (mInputLabel.value.Length > 0)
		{
			mInputLabel.value = mInputLabel.value.Remove(mInputLabel.value.Length - 1);
		}
	}

	public void AddMyselfMessage(object param)
	{
		if (param != null)
		{
			// The input is cleared after the player's own message comes back; the message data is
			// looked up from the channel recorded at send time.
			MessageData messageData = ChatMessageManager.GetInstance().GetMessageData(mSendChannel);
			if (messageData.mChannel == 7)
			{
				ClearInput();
			}
			else
			{
				ClearInput();
			}
		}
	}

	public void ClearInput()
	{
		mInputLabel.value = string.Empty;
	}

	public void DownUI()
	{
		TweenPosition.Begin(gameObject, 0.25f, new Vector3(0f, 0f, 0f));
	}

	/// <summary>
	/// Closes the picker, stores the chosen row and maps it to a translation-language index. Row 0
	/// gives -1 (no filter), row 1 gives 0, and rows 2 to 4 give the same number. The label is
	/// updated and the current view is rebuilt so the filter applies at once.
	/// </summary>
	public void OnCLItemSelect(int code, ASUIItemBase pItem)
	{
		mClTween.SetActive(false);
		mShowLanguageChannle = pItem.id;
		//设置index
		switch(mShowLanguageChannle)
		{
			case 0:
				mShowLanguageChannelIndex = -1;
				break;
			case 1:
				mShowLanguageChannelIndex = 0;
				break;
			case 2:
				mShowLanguageChannelIndex = 2;
				break;
			case 3:
				mShowLanguageChannelIndex = 3;
				break;
			case 4:
				mShowLanguageChannelIndex = 4;
				break;
		}
		mCLBtnLable.text = sLanguages[mShowLanguageChannle];
		RefreshMessages(mIsAll ? 0 : mCurChannel);
	}
}
