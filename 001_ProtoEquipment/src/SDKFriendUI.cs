/*
 * Shows the player's platform friends in two lists inside one panel: one for friends who already
 * play, one for invite candidates. The Old and New toggles only send requests. OnStart then takes
 * a reply object and fills the matching ContainerWidget, one row per entry. Each SDKFriendItem row
 * binds its child widgets by GameObject name, renders a PlayFriendItem in SetContentImpl and sends
 * gift send, receive and recall requests from its buttons. RefreshItemCanSend and
 * RefreshItemCanRcv clear a flag on the stored PlayFriendItem and re-render that row in place, so
 * widget binding must be complete before any content is set.
 */
using UnityEngine;
using ProtoFriend;
using Albenor.Commons.Network;
using ProtoCommon;
using ProtoGateWay;

/// <summary>
/// One row of the played-friends list. It keeps the PlayFriendItem it shows in mSDKFriendItem so
/// that the click handlers and SDKFriendUI's refresh methods can read and change it after
/// rendering.
/// </summary>
public class SDKFriendItem : ASUIItemBase
{
	/// <summary>
	/// Platform codes compared against SDKConnecterRoot.sPlatformType. SDKFriendUI declares the
	/// same two values, so both copies must change together.
	/// </summary>
	const int PlatformWeixin = 1;
	const int PlatformQQ = 2;
	/// <summary>
	/// The vipType value that makes the VIP icon clickable, and only while the platform is
	/// PlatformWeixin.
	/// </summary>
	const int VipTypeYellowScatter = 10;

	public PlayFriendItem mSDKFriendItem;
	UIIcon mIcon;
	UILabel mName;
	UILabel mLevel;
	UISprite mSDKIcon;
	UILabel mFight;
	UILabel mServerName;
	UILabel mDate;
	GameObject mSDKCenter;
	GameObject mSend,mGet,mCall;
	/// <summary>
	/// Circular avatar created the first time content is set, then reused by every later
	/// SetContentImpl call on the same row.
	/// </summary>
	AvatarComponent roleIcon;
	/// <summary>
	/// RGB 208, 201, 171 scaled into the 0..1 range that Color expects.
	/// </summary>
	static Color s_pFontGrayColor = new Color(208.0f / 255.0f, 201.0f / 255.0f, 171.0f / 255.0f);

	/// <summary>
	/// Runs once per child widget during assembly. Any name missing from the prefab leaves its
	/// field null, and SetContentImpl dereferences each of these fields, so the prefab must contain
	/// them all.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Icon":
				mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Level":
				mLevel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "MsdkIcon":
				mSDKIcon = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "Name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "ServerName":
				mServerName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Fight":
				mFight = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Send":
				mSend = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = OnClickSend;
				break;
			case "Get":
				mGet = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = OnClickRcv;
				break;
			case "Call":
				mCall = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = OnClickCall;
				break;
			case "Center":
				mSDKCenter = widget.widgetGo;
				// Fixes the badge's NGUI draw depth at 21; SetContentImpl sets it again after
				// swapping the sprite.
				mSDKCenter.GetComponent<UISprite>().depth = 21;
				UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
				{
					// Clicking the badge sends a game-center intro request that carries only the
					// current platform type.
					Notification req = GameServerHelper.GetInstance().GetMessage(3504);
					var proto = new ProtoMsdk.C3504_MsdkGoGameCenterIntroReqMessage();
					proto.platformType = SDKConnecterRoot.sPlatformType;
					req.SetData(proto);
					GameServerHelper.GetInstance().SendMessage(req);
				};
				break;
			case "Date":
				mDate = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	/// <summary>
	/// Also re-run by SDKFriendUI on an existing row, so each branch below sets its widget state
	/// explicitly instead of relying on what the previous friend left behind.
	/// </summary>
	public override void SetContentImpl(object content)
	{
		mSDKFriendItem = content as PlayFriendItem;
		// Names longer than seven characters are cut. A ten-character name shows its first seven
		// characters plus three dots; a seven-character name is shown whole.
		if (mSDKFriendItem.nickName.Length > 7)
		{
			mName.text = mSDKFriendItem.nickName.Substring(0, 7) + "...";
		}
		else
		{
			mName.text = mSDKFriendItem.nickName;
		}

		// The badge can appear only on the two SDK platforms, and then only for friends who
		// started from the game center. On any other platform it is hidden.
		if(SDKConnecterRoot.sPlatformType == PlatformQQ ||
			SDKConnecterRoot.sPlatformType == PlatformWeixin)
		{
			mSDKCenter.SetActive(mSDKFriendItem.startFromGameCenter);
			mSDKCenter.GetComponent<UISprite>().spriteName = 
				SDKConnecterRoot.sPlatformType == PlatformQQ ? "SDK_CENTER_QQ" : "SDK_CENTER_WX";
			mSDKCenter.GetComponent<UISprite>().depth = 21;
		}
		else
		{
			mSDKCenter.SetActive(false);
		}

		// Zero or less means no known last login, so the label is emptied. Otherwise seconds are
		// divided down to whole minutes before formatting: 7250 seconds becomes 120.
		if (mSDKFriendItem.lastLoginDateSec > 0)
		{
			mDate.text = string.Format(ManualLangCommon.GetString(360021), CommonTools.ConvertToHMS7(mSDKFriendItem.lastLoginDateSec / 60));
		}
		else
		{
			mDate.text = string.Empty;
		}

		mFight.text = mSDKFriendItem.battleScore.ToString();
		mLevel.text = mSDKFriendItem.roleLevel.ToString();
		mServerName.text = mSDKFriendItem.serverName;

		// The VIP sprite always comes from vipType. The collider is added if absent and then
		// explicitly enabled or disabled, so a reused row that was clickable stops reacting when
		// the new friend does not qualify.
		mSDKIcon.spriteName = CommonTools.GetSDKUserVipType(mSDKFriendItem.vipType);
		if (SDKConnecterRoot.sPlatformType == PlatformWeixin &&  mSDKFriendItem.vipType == VipTypeYellowScatter)
		{
			BoxCollider collider = mSDKIcon.gameObject.EnsureComponent<BoxCollider>();
			collider.enabled = true;
			mSDKIcon.autoResizeBoxCollider = true;
			// Assigning onClick instead of adding to it keeps a single handler on the icon across
			// repeated refreshes.
			UIEventListener.Get(mSDKIcon.gameObject).onClick = (GameObject o) =>
				{
					AlertHelper.Text(ManualLangCommon.GetString(1001060), 3);
				};
		}
		else
		{
			BoxCollider collider = mSDKIcon.gameObject.EnsureComponent<BoxCollider>();
			collider.enabled = false;
		}

		Debug.LogWarning("SDKFriend Set " + mSDKFriendItem.nickName + " " + mSDKFriendItem.roleId);
		CommonTools.SetCareerHead(mIcon, mSDKFriendItem.career);

		// Each button is greyed when its flag is false. Greying does not block clicks, and only
		// OnClickCall checks its own flag.
		mSend.GetComponent<UISprite>().GraySprite(!mSDKFriendItem.canSend);
		mGet.GetComponent<UISprite>().GraySprite(!mSDKFriendItem.canRecv);
		mCall.GetComponent<UISprite>().GraySprite(!mSDKFriendItem.canRecall);
		// The career head is shown first as the fallback; the callback below swaps to the avatar
		// only on success.
		mIcon.gameObject.SetActive(true);
		if (roleIcon == null)
		{
			// The avatar is instantiated from the circular mask prefab as a sibling of mIcon, once
			// per row.
			var mask = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
			var role = NGUITools.AddChild(mIcon.transform.parent.gameObject, mask).GetComponent<AvatarComponent>();
			roleIcon = role;
		}
		if (roleIcon != null)
		{
			roleIcon.BreakCallBack();
		}
		// Registers the friend's picture URL under the roleId before DateSet asks for the avatar
		// by that same roleId string.
		AvatarService.SetRoleToUrlDic(mSDKFriendItem.roleId, CommonTools.GetSDKPicURL(mSDKFriendItem.figureurl, true));
		roleIcon.DateSet(mSDKFriendItem.roleId.ToString(), (isSuccess) =>
			{
				if(isSuccess)
				{
					roleIcon.gameObject.SetActive(true);
					mIcon.gameObject.SetActive(false);
                    // On success the avatar takes the career icon's width and height and sits one
                    // depth above it: an icon at depth 5 gives the avatar depth 6.
                    roleIcon.SetSize(mIcon.GetComponent<UISprite>().width, mIcon.GetComponent<UISprite>().height).SetDepth(mIcon.GetComponent<UIWidget>().depth + 1);
				}
				else
				{
					roleIcon.gameObject.SetActive(false);
					mIcon.gameObject.SetActive(true);
				}
			});
	}

	/// <summary>
	/// Builds the gift-send request with both the friend's roleId and openId and sends it through
	/// the shared GameServerHelper.
	/// </summary>
	void OnClickSend(GameObject pObj)
	{
		Debug.LogWarning("OnClickSend " + mSDKFriendItem.roleId);
		Notification proxy = GameServerHelper.GetInstance().GetMessage(1195);
		var backproto = new C1195_FriendMsdkSendGiftReqMessage();
		backproto.friendRoleId = mSDKFriendItem.roleId;
		backproto.openId = mSDKFriendItem.openId;
		proxy.SetData(backproto);
		GameServerHelper.GetInstance().SendMessage(proxy);
	}

	/// <summary>
	/// Same pattern as sending, but the receive request carries only the roleId.
	/// </summary>
	void OnClickRcv(GameObject pObj)
	{
		Debug.LogWarning("OnClickRcv " + mSDKFriendItem.roleId);
        Notification proxy = GameServerHelper.GetInstance().GetMessage(1194);
		var backproto = new C1194_FriendMsdkRecvGiftReqMessage();
		backproto.friendRoleId = mSDKFriendItem.roleId;
		proxy.SetData(backproto);
		GameServerHelper.GetInstance().SendMessage(proxy);
	}

	/// <summary>
	/// When canRecall is false the click ends with a text alert. Otherwise a confirmation opens
	/// whose message depends on the platform, and only its confirm callback requests role info. The
	/// roleId is parsed to int there, so it must be numeric.
	/// </summary>
	void OnClickCall(GameObject pObj)
	{
		if (!mSDKFriendItem.canRecall)
		{
            AlertHelper.Text(ManualLangCommon.GetString(9059), 3);
			return;
		}

		Debug.LogWarning("OnClickCall " + mSDKFriendItem.roleId);
		AlertHelper.openAlert(ManualLangCommon.GetString(191002), SDKConnecterRoot.sPlatformType == PlatformWeixin
								  ? ManualLangCommon.GetString(9061) : ManualLangCommon.GetString(9062),
		ManualLangCommon.GetString(12501),
		param =>
		{
			GameMainSocialManager.GetInstance().RequestMsdkRoleInfo(4, int.Parse(mSDKFriendItem.roleId), 0, mSDKFriendItem.openId);
		},
		ManualLangCommon.GetString(12502), null);
	}

	/// <summary>
	/// Clears the avatar's texture when the row is removed.
	/// </summary>
	public override void OnRemove()
	{
		base.OnRemove();
		if(roleIcon != null)
		{
			roleIcon.SetTexture(null);
		}
	}
}

/// <summary>
/// Panel hosting the played-friends list in m_Container and the invite list in m_ContainerNew. The
/// toggles request data, and OnStart receives the reply object and fills the matching list.
/// </summary>
public class SDKFriendUI : ASteinUIBase
{
	const int PlatformWeixin = 1;
	const int PlatformQQ = 2;

	UIScrollView m_ScrollView;
	ContainerWidget m_Container;
	UIToggle mOldToggle;
	UIToggle mNewToggle;
	ContainerWidget m_ContainerNew;
	UIScrollView mContainerScrollView;
	UIScrollView mContainerNewScrollView;
	UILabel mTip2;
	UILabel mTip;
	GameObject mNoSDKFriend;
	/// <summary>
	/// Last invite-list reply. RefreshInvite writes into it, so OnStart must have stored one first;
	/// OnChangeClick reads it.
	/// </summary>
	public ProtoFriend.C1193_FriendInviteNewFriendsRespMessage m_pSDKFriendNewMsg = null;
	C1196_FriendPlayFriendsRespMessage m_pSDKFriendMsg = null;

	/// <summary>
	/// The param type selects the tab. Each branch flips both toggles, then clears, refills and
	/// repositions its container and resets its scroll view's drag amount to zero.
	/// </summary>
	public override void OnStart(object param = null)
	{
		if (param is C1193_FriendInviteNewFriendsRespMessage)
		{
			Debug.LogWarning("sdkfriend ui start 1193");
			mOldToggle.Set(false);
			mNewToggle.Set(true);
			m_pSDKFriendNewMsg = param as C1193_FriendInviteNewFriendsRespMessage;
			m_ContainerNew.container.Clear();
			m_ContainerNew.SetContents(m_pSDKFriendNewMsg.newFriends.ToArray());
			m_ContainerNew.container.Reposition();
			mContainerNewScrollView.SetDragAmount(0, 0, false);
			if (mTip2 != null)
			{
				mTip2.text = string.Format(ManualLangCommon.GetString(9060), m_pSDKFriendNewMsg.inviteTime);
			}
		}
		else if(param is C1196_FriendPlayFriendsRespMessage)
		{
			Debug.LogWarning("sdkfriend ui start 1196");
			mNewToggle.Set(false);
			mOldToggle.Set(true);
			m_pSDKFriendMsg = param as C1196_FriendPlayFriendsRespMessage;
			mTip.text = string.Format(ManualLangCommon.GetString(1137), m_pSDKFriendMsg.dayToRecall);
			m_Container.container.Clear();
			// Sorts the reply's own list in place, highest battleScore first: scores 500, 900, 700
			// become 900, 700, 500.
			m_pSDKFriendMsg.playFriends.Sort((a,b) => { return b.battleScore.CompareTo(a.battleScore);});
			m_Container.SetContents(m_pSDKFriendMsg.playFriends.ToArray());
			m_Container.container.Reposition();
			mContainerScrollView.SetDragAmount(0, 0, false);
			// The empty-state object shows only when the list has no entries.
			mNoSDKFriend.SetActive(m_pSDKFriendMsg.playFriends.Count <= 0);
		}
	}

	/// <summary>
	/// Copies the new inviteTime into the stored reply and re-formats the tip; the list itself is
	/// untouched.
	/// </summary>
	public void RefreshInvite(ProtoFriend.C1192_FriendInviteNewFriendRespMessage pMsg)
	{
		m_pSDKFriendNewMsg.inviteTime = pMsg.inviteTime;
		if (mTip2!=null)
		{
			mTip2.text = string.Format(ManualLangCommon.GetString(9060), m_pSDKFriendNewMsg.inviteTime);
		}
	}
    
	/// <summary>
	/// Every row whose roleId matches has canSend cleared on its stored PlayFriendItem and is
	/// re-rendered, which greys its Send button. Each item is cast to SDKFriendItem, so this
	/// container must hold only such rows.
	/// </summary>
	public void RefreshItemCanSend(string roleID)
	{
		foreach (var item in  m_Container.container.itemList )
		{
			if ((item as SDKFriendItem).mSDKFriendItem.roleId.Equals( roleID))
			{
				(item as SDKFriendItem).mSDKFriendItem.canSend = false;
				(item as SDKFriendItem).SetContentImpl((item as SDKFriendItem).mSDKFriendItem);
			}
		}
	}

	/// <summary>
	/// Same as RefreshItemCanSend, but it clears canRecv, which greys the Get button.
	/// </summary>
	public void RefreshItemCanRcv(string roleID)
	{
		foreach (var item in m_Container.container.itemList)
		{
			if ((item as SDKFriendItem).mSDKFriendItem.roleId.Equals(roleID))
			{
				(item as SDKFriendItem).mSDKFriendItem.canRecv = false;
				(item as SDKFriendItem).SetContentImpl((item as SDKFriendItem).mSDKFriendItem);
			}
		}
	}

	public override int[] BackBgUI
	{
		get
		{
			return new int[]{ XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN };
		}
	}

	public override void OnOpenBegin()
	{
		
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();


		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_GIFT_HINT);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_ADD);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SECOND_CONFIRM);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SENT_FLOWER);
	}

	/// <summary>
	/// Only the played-friends container is cleared on close. The invite list keeps its rows until
	/// OnStart receives an invite reply and clears it.
	/// </summary>
	public override void OnCloseComplete()
	{
		base.OnCloseComplete();

		m_Container.container.Clear();
	}

	#region 基础设置

	/// <summary>
	/// Both containers get their row prefab here, which must happen before OnStart calls
	/// SetContents.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "Container":
				m_Container = widget as ContainerWidget;
				// The scroll view is looked up on the container's parent, so the container must be
				// a direct child of it.
				mContainerScrollView = m_Container.widgetGo.transform.parent.GetComponent<UIScrollView>();
				var item = Module.LoadGameObject("SDKFriendItem").EnsureComponent<SDKFriendItem>();
				m_Container.SetPrefab(item);
				break;
			case "ContainerNew":
				m_ContainerNew = widget as ContainerWidget;
				mContainerNewScrollView = m_ContainerNew.widgetGo.transform.parent.GetComponent<UIScrollView>();
				var item2 = Module.LoadGameObject("SDKFriendNewItem").EnsureComponent<SDKFriendNewItem>();
				m_ContainerNew.SetPrefab(item2);
				break;
			case "Scroll View":
				m_ScrollView = widget.widgetGo.GetComponent<UIScrollView>();
				break;
			case "NoFriend":
				mNoSDKFriend = widget.widgetGo;
				mTip = widget.widgetGo.transform.parent.Find("Tip").GetComponent<UILabel>();
				// Tip and both toggles show only when the server protocol version is above 11. The
				// toggles also require one of the two SDK platforms.
				mTip.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11);
				break;
			case "Old":
				mOldToggle = widget.widgetGo.GetComponent<UIToggle>();
				mOldToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11 && 
					(SDKConnecterRoot.sPlatformType == PlatformWeixin ||
					SDKConnecterRoot.sPlatformType == PlatformQQ));
				// The click only sends a request with the current user's access token; OnStart
				// refills the list, not this handler.
				UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
					{
						var proto = new ProtoFriend.C1196_FriendPlayFriendsReqMessage();
						proto.accessToken = ClientUserData.CurUser.accessToken;
						Notification proxy = GameServerHelper.GetInstance().GetMessage(1196);
						proxy.SetData(proto);
						GameServerHelper.GetInstance().SendMessage(proxy);
					};
				break;
			case "New":
				mNewToggle = widget.widgetGo.GetComponent<UIToggle>();
				mNewToggle.gameObject.SetActive(GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11 && (SDKConnecterRoot.sPlatformType == PlatformWeixin ||
					SDKConnecterRoot.sPlatformType == PlatformQQ));
				UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
					{
						var proto = new ProtoFriend.C1193_FriendInviteNewFriendsReqMessage();
						proto.accessToken = ClientUserData.CurUser.accessToken;
						Notification proxy = GameServerHelper.GetInstance().GetMessage(1193);
						proxy.SetData(proto);
						GameServerHelper.GetInstance().SendMessage(proxy);
					};
				break;
			case "Tip2":
				// Tip2 starts hidden. OnStart and RefreshInvite write its text but never show it.
				widget.widgetGo.SetActive(false);
				mTip2 = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Change":
				UIEventListener.Get(widget.widgetGo).onClick = OnChangeClick;
				break;
			case "Invite":
				// Each branch first checks that the platform's app is installed and shows a text
				// alert if it is not. PlatformWeixin shares at once with the MSG_INVITE tag.
				// PlatformQQ opens an alert whose positive and negative buttons each share with a
				// different target tag. Other platforms do nothing.
				UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
				{
					if (SDKConnecterRoot.sPlatformType == PlatformWeixin)
					{
						if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin))
						{
							AlertHelper.Text(ManualLangCommon.GetString(9022),3);
							return;
						}
						var strArray1 = new string[] { "NORMAL_TEXT", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), "MSG_INVITE" };
						SDKConnecterRoot.CallSDKShare(strArray1);
					}
					else if (SDKConnecterRoot.sPlatformType == PlatformQQ)
					{
						if (!Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_QQ))
						{
							AlertHelper.Text(ManualLangCommon.GetString(9023), 3);
							return;
						}
						AlertHelper.InitAlert(null);
						AlertHelper.SetAlertTitle(ManualLangCommon.GetString(1001063));
						AlertHelper.SetAlertContent(ManualLangCommon.GetString(1001064));
						AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(1001065), aa =>
							{
                                var strArray1 = new string[] { "NORMAL_TEXT", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), "Friend" };
								SDKConnecterRoot.CallSDKShare(strArray1);
							});
						AlertHelper.SetAlertButtonNegative(ManualLangCommon.GetString(1001066), bb =>
							{
                                var strArray1 = new string[] { "NORMAL_TEXT", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), "QZone" };
								SDKConnecterRoot.CallSDKShare(strArray1);
							});
						AlertHelper.SetAlertMask(true, cc => { });
						AlertHelper.ShowAlert();
					}

				};
				break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	#endregion
	#region UI名称
	/// <summary>
	/// 功能模块
	/// </summary>
	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}
	/// <summary>
	/// 图层
	/// </summary>
	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}
	#endregion

	public override void OnStop(object param = null)
	{
	}
	/// <summary>
	/// Fills exceptSopenIds with the sopenIds of the stored invite list joined by commas: ids a, b,
	/// c give "a,b,c". With no stored reply or an empty list the field stays empty.
	/// </summary>
	void OnChangeClick(GameObject pObj)
	{ 
		var proto = new ProtoFriend.C1193_FriendInviteNewFriendsReqMessage();
		proto.accessToken = ClientUserData.CurUser.accessToken;
		proto.exceptSopenIds = string.Empty;
		if (m_pSDKFriendNewMsg != null && m_pSDKFriendNewMsg.newFriends.Count > 0)
		{
			foreach (InviteNewFriendItem item in m_pSDKFriendNewMsg.newFriends)
			{
				if (string.IsNullOrEmpty(proto.exceptSopenIds))
				{
					proto.exceptSopenIds += item.sopenId;
				}
				else
				{
					proto.exceptSopenIds = proto.exceptSopenIds + "," + item.sopenId;
				}
			}
		}

		Notification proxy = GameServerHelper.GetInstance().GetMessage(1193);
		proxy.SetData(proto);
		GameServerHelper.GetInstance().SendMessage(proxy);
	}
}
