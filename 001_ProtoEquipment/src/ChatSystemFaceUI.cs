/*
 * Runs a chat attachment picker with four tabs (face icons, equipment, other bag items and
 * messages) and a button that posts the player's current location. OnPostWidgetAssemble caches
 * widgets by GameObject name. ManualAssembleUI then wires each container's item event and prefab,
 * and OnStart opens on the face tab. When a toggle turns on, its handler shows its own panel,
 * hides the other three and refills its container from game data. Picks made in a container reach
 * container_OnItemEvent, which forwards the chosen face code or message text to whichever chat or
 * friend window is open.
 */
using ProtoChat;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class ChatSystemFaceUI : ASteinUIBase
{
	private UIToggle mFaceToggle;

	private UIToggle mEquipToggle;

	private UIToggle mItemToggle;

	private UIToggle mHistoryToggle;

	private GameObject mPosToggle;

	private GameObject mFacePanelObj;

	private GameObject mMsgPanelObj;

	private GameObject mGoodsPanelObj;

	private GameObject mGoods1PanelObj;

	/// <summary>
	/// Reused by BuildIconNameList, which clears and refills it, so the returned list is the same
	/// object on every call.
	/// </summary>
	private List<string> IconNameList = new List<string>();

	/// <summary>
	/// Upper bound of the icon loop in BuildIconNameList; with 34 and two skipped indices, the face
	/// tab shows 32 icons.
	/// </summary>
	private int FaceNum = 34;

	private SUIContainerWidget mFaceContainer;

	private UIGrid mFaceGrid;

	private UIScrollView mFacePanel;

	private SUIContainerWidget mMsgContainer;

	private UIGrid mMsgGrid;

	private UIScrollView mMsgPanel;

	private SUIContainerWidget mGoodsContainer;

	private UIGrid mGoodsGrid;

	private UIScrollView mGoodsPanel;

	private SUIContainerWidget mGoods1Container;

	private UIGrid mGoods1Grid;

	private UIScrollView mGoods1Panel;

	/// <summary>
	/// Item templates captured from widgets named FaceItem, GOODS_ITEM, GOODS_ITEM1 and
	/// NearMessage; ManualAssembleUI hands them to the containers as prefabs, so they must be
	/// assembled before it runs.
	/// </summary>
	private ChatFaceIconItem mFaceItem;

	private ChatGoodsIconItem mGoodsItem;

	private ChatGoodsIconItem mGoodsItem1;

	private ChatHistoryIconItem mHistoryItem;

	/// <summary>
	/// Resets to the face tab: the other toggles are cleared before the face toggle is set, then
	/// the face container is rebuilt and scrolled back to its start. Every field used here must
	/// already have been filled by OnPostWidgetAssemble.
	/// </summary>
	public override void OnStart(object param = null)
	{
		mEquipToggle.Set(false);
		mItemToggle.Set(false);
		mHistoryToggle.Set(false);
		mFaceToggle.Set(true);
		mFacePanelObj.SetActive(true);
		mMsgPanelObj.SetActive(false);
		mGoodsPanelObj.SetActive(false);
		mGoods1PanelObj.SetActive(false);
		mFaceContainer.container.Clear();
		mFaceContainer.SetPrefab(mFaceItem);
		mFaceContainer.SetContents(BuildIconNameList().ToArray(), -1);
		mFaceContainer.container.Reposition();
		mFacePanel.ResetPosition();
	}

	public override void OnOpenBegin()
	{
	}

	/// <summary>
	/// Called once per assembled widget and identifies widgets only by GameObject name, so a
	/// renamed widget leaves its field null and later calls will throw. Unlisted Container names
	/// return early; unlisted Toggle names are ignored.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.Type)
		{
		case SteinUIWidgetType.Container:
			switch (widget.widgetGo.name)
			{
			case "FaceContainer":
				mFaceContainer = (widget as SUIContainerWidget);
				mFaceGrid = widget.widgetGo.GetComponent<UIGrid>();
				mFacePanel = widget.widgetGo.GetComponentInParent<UIScrollView>();
				// Each container caches its UIGrid and the enclosing UIScrollView, and pins the
				// scroll content pivot to top-left so that scroll resets align the content to that
				// corner.
				mFacePanel.contentPivot = UIWidget.Pivot.TopLeft;
				break;
			case "MsgContainer":
				mMsgContainer = (widget as SUIContainerWidget);
				mMsgGrid = widget.widgetGo.GetComponent<UIGrid>();
				mMsgPanel = widget.widgetGo.GetComponentInParent<UIScrollView>();
				mMsgPanel.contentPivot = UIWidget.Pivot.TopLeft;
				break;
			case "GoodsContainer":
				mGoodsContainer = (widget as SUIContainerWidget);
				mGoodsGrid = widget.widgetGo.GetComponent<UIGrid>();
				mGoodsPanel = widget.widgetGo.GetComponentInParent<UIScrollView>();
				mGoodsPanel.contentPivot = UIWidget.Pivot.TopLeft;
				break;
			case "Goods1Container":
				mGoods1Container = (widget as SUIContainerWidget);
				mGoods1Grid = widget.widgetGo.GetComponent<UIGrid>();
				mGoods1Panel = widget.widgetGo.GetComponentInParent<UIScrollView>();
				mGoods1Panel.contentPivot = UIWidget.Pivot.TopLeft;
				break;
			default:
				return;
			}
			break;
		case SteinUIWidgetType.Toggle:
			switch (widget.widgetGo.name)
			{
			case "Face":
				mFaceToggle = widget.widgetGo.GetComponent<UIToggle>();
				EventDelegate.Add(mFaceToggle.onChange, OnFaceChange);
				// When SDKConnecterRoot.sIsSea is set, each tab hides its child named "Sprite (1)"
				// and recentres its Label at the tab origin with width 90; missing children are
				// skipped. The same block repeats for Equip, Item, History and Position.
				if (SDKConnecterRoot.sIsSea)
				{
					Transform transform2 = widget.widgetGo.transform.Find("Sprite (1)");
					if (transform2 != null)
					{
						transform2.gameObject.SetActive(false);
					}
					Transform transform3 = widget.widgetGo.transform.Find("Label");
					if (transform3 != null)
					{
						transform3.GetComponent<UILabel>().width = 90;
						transform3.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
						transform3.transform.localPosition = Vector3.zero;
					}
				}
				break;
			case "Equip":
				mEquipToggle = widget.widgetGo.GetComponent<UIToggle>();
				EventDelegate.Add(mEquipToggle.onChange, OnEquipChange);
				if (SDKConnecterRoot.sIsSea)
				{
					Transform transform4 = widget.widgetGo.transform.Find("Sprite (1)");
					if (transform4 != null)
					{
						transform4.gameObject.SetActive(false);
					}
					Transform transform5 = widget.widgetGo.transform.Find("Label");
					if (transform5 != null)
					{
						transform5.GetComponent<UILabel>().width = 90;
						transform5.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
						transform5.transform.localPosition = Vector3.zero;
					}
				}
				break;
			case "Item":
				mItemToggle = widget.widgetGo.GetComponent<UIToggle>();
				EventDelegate.Add(mItemToggle.onChange, OnItemChange);
				if (SDKConnecterRoot.sIsSea)
				{
					Transform transform6 = widget.widgetGo.transform.Find("Sprite (1)");
					if (transform6 != null)
					{
						transform6.gameObject.SetActive(false);
					}
					Transform transform7 = widget.widgetGo.transform.Find("Label");
					if (transform7 != null)
					{
						transform7.GetComponent<UILabel>().width = 90;
						transform7.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
						transform7.transform.localPosition = Vector3.zero;
					}
				}
				break;
			case "History":
				mHistoryToggle = widget.widgetGo.GetComponent<UIToggle>();
				EventDelegate.Add(mHistoryToggle.onChange, OnHistoryChange);
				if (SDKConnecterRoot.sIsSea)
				{
					Transform transform8 = widget.widgetGo.transform.Find("Sprite (1)");
					if (transform8 != null)
					{
						transform8.gameObject.SetActive(false);
					}
					Transform transform9 = widget.widgetGo.transform.Find("Label");
					if (transform9 != null)
					{
						transform9.GetComponent<UILabel>().width = 90;
						transform9.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
						transform9.transform.localPosition = Vector3.zero;
					}
				}
				break;
			// Position is not a UIToggle: the GameObject itself is kept, and it reacts to clicks
			// through UIEventListener.
			case "Position":
				mPosToggle = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = OnPositionClick;
				if (SDKConnecterRoot.sIsSea)
				{
					Transform transform = widget.widgetGo.transform.Find("Sprite (1)");
					if (transform != null)
					{
						transform.gameObject.SetActive(false);
					}
					Transform transform1 = widget.widgetGo.transform.Find("Label");
					if (transform1 != null)
					{
						transform1.GetComponent<UILabel>().width = 90;
						transform1.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
						transform1.transform.localPosition = Vector3.zero;
					}
				}
				break;
			// Item templates and panel roots are registered under the Toggle widget type, so they
			// are only picked up when assembled with that type.
			case "GOODS_ITEM":
				mGoodsItem = SteinGeneralUtils.EnsureComponent<ChatGoodsIconItem>(widget.widgetGo);
				break;
			case "GOODS_ITEM1":
				mGoodsItem1 = SteinGeneralUtils.EnsureComponent<ChatGoodsIconItem>(widget.widgetGo);
				break;
			case "FaceItem":
				mFaceItem = SteinGeneralUtils.EnsureComponent<ChatFaceIconItem>(widget.widgetGo);
				break;
			case "NearMessage":
				mHistoryItem = SteinGeneralUtils.EnsureComponent<ChatHistoryIconItem>(widget.widgetGo);
				break;
			case "FacePanel":
				mFacePanelObj = widget.widgetGo;
				break;
			case "MsgPanel":
				mMsgPanelObj = widget.widgetGo;
				break;
			case "GoodsPanel":
				mGoodsPanelObj = widget.widgetGo;
				break;
			case "Goods1Panel":
				mGoods1PanelObj = widget.widgetGo;
				break;
			}
			break;
		}
	}

	/// <summary>
	/// NGUI fires onChange both for the toggle turning on and for the one turning off. The value
	/// check lets only the newly selected tab rebuild, so the outgoing tab cannot hide the panel
	/// just shown.
	/// </summary>
	private void OnFaceChange()
	{
		if (mFaceToggle.value)
		{
			mFacePanelObj.SetActive(true);
			mMsgPanelObj.SetActive(false);
			mGoodsPanelObj.SetActive(false);
			mGoods1PanelObj.SetActive(false);
			mFaceContainer.container.Clear();
			mFaceContainer.SetContents(BuildIconNameList().ToArray(), -1);
			mFaceContainer.container.Reposition();
			mFacePanel.ResetPosition();
		}
	}

	/// <summary>
	/// Builds the equipment tab. Equipped cells with outfit data come first, sorted by
	/// CompareItemCell; bag items of type Equipment follow, sorted separately, so the two groups
	/// never interleave.
	/// </summary>
	private void OnEquipChange()
	{
		if (mEquipToggle.value)
		{
			mFacePanelObj.SetActive(false);
			mMsgPanelObj.SetActive(false);
			mGoodsPanelObj.SetActive(true);
			mGoods1PanelObj.SetActive(false);
			mGoodsContainer.container.Clear();
			List<ItemCell> list = new List<ItemCell>();
			List<EquipmentCell> list2 = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetAllOutfit().FindAll((EquipmentCell o) => o.outfitData != null);
			list2.Sort(CompareItemCell);
			list2.ForEach(delegate(EquipmentCell o)
			{
				list.Add(o);
			});
			List<ItemCell> list3 = RoleCharacter.GetInstance().RolePlayer.itemManager.GetAllItem().FindAll((ItemCell o) => o.data != null && o.data.type == GoodsDataType.Equipment);
			list3.Sort(CompareItemCell);
			list3.ForEach(delegate(ItemCell o)
			{
				list.Add(o);
			});
			mGoodsContainer.SetContents(list.ToArray(), -1);
			mGoodsContainer.container.Reposition();
			mGoodsPanel.ResetPosition();
		}
	}

	/// <summary>
	/// Orders by quality descending, then level descending; equal quality and level return 0.
	/// Example: quality 3 level 10 sorts before quality 3 level 5, and both before quality 2 level
	/// 40. Both cells need data, and since List.Sort is not stable, ties may change order between
	/// rebuilds.
	/// </summary>
	public int CompareItemCell(ItemCell a, ItemCell b)
	{
		if (a.data.qualityType > b.data.qualityType)
		{
			return -1;
		}
		if (a.data.qualityType < b.data.qualityType)
		{
			return 1;
		}
		if (a.data.level > b.data.level)
		{
			return -1;
		}
		if (a.data.level < b.data.level)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Fills the message tab from ChatMessageManager.GetMyNearMsg; choosing an entry later sends
	/// its content through container_OnItemEvent.
	/// </summary>
	private void OnHistoryChange()
	{
		if (mHistoryToggle.value)
		{
			mFacePanelObj.SetActive(false);
			mMsgPanelObj.SetActive(true);
			mGoodsPanelObj.SetActive(false);
			mGoods1PanelObj.SetActive(false);
			mMsgContainer.container.Clear();
			mMsgContainer.SetContents(ChatMessageManager.GetInstance().GetMyNearMsg().ToArray(), -1);
			mMsgContainer.container.Reposition();
			mMsgPanel.ResetPosition();
		}
	}

	/// <summary>
	/// Opens an alert with localized title, text and two button labels. The delegate given to
	/// AlertHelper.openAlert builds and sends request 1801, carrying the player's scene and
	/// coordinates.
	/// </summary>
	private void OnPositionClick(GameObject pObj)
	{
		AlertHelper.openAlert(ManualLangCommon.GetString(1001055), ManualLangCommon.GetString(1001056), ManualLangCommon.GetString(12004), delegate(object o)
		{
			C1801_ChatSendReqMessage c1801_ChatSendReqMessage = new C1801_ChatSendReqMessage();
			c1801_ChatSendReqMessage.text = true;
			// The channel is taken from the open chat window's current channel, or set to 1 when
			// only the friend window is open; with neither open it keeps the message's default.
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
			{
				c1801_ChatSendReqMessage.channelType = (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineChatSystem.MODULE_ID, 0) as ChatSystemMainUI).mCurChannel;
			}
			else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
			{
				c1801_ChatSendReqMessage.channelType = 1;
			}
			c1801_ChatSendReqMessage.content = string.Empty;
			c1801_ChatSendReqMessage.linkItem = new ChatRouteLinkItem();
			c1801_ChatSendReqMessage.linkItem.type = 10;
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
			{
				ChatSystemMainUI chatSystemMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineChatSystem.MODULE_ID, 0) as ChatSystemMainUI;
				// In channel 1 with a selected private conversation, the target is the other
				// party. That is the sender's role id, unless its string form equals the player's
				// RoleId, in which case it is the receiver's.
				if (chatSystemMainUI != null && chatSystemMainUI.mCurChannel == 1 && chatSystemMainUI.mPrivateCurPlayerChat != null)
				{
					c1801_ChatSendReqMessage.targetRoleId = ((!chatSystemMainUI.mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)) ? chatSystemMainUI.mPrivateCurPlayerChat.sender.roleId : chatSystemMainUI.mPrivateCurPlayerChat.recver.roleId);
				}
			}
			else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
			{
				FriendMainUI friendMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
				// From the friend window, the target is the selected friend's base id when a
				// friend is selected.
				if (friendMainUI != null && friendMainUI.mCurFriend != null && friendMainUI.mCurFriend.baseItem != null)
				{
					c1801_ChatSendReqMessage.targetRoleId = friendMainUI.mCurFriend.baseItem.id;
				}
			}
			// params joins scene id, x, z and a trailing "32" with commas. Coordinates use
			// invariant culture, so decimals always use a dot: scene "1001" at x 12.5, z -3 reads
			// "1001,12.5,-3,32".
			string[] array = new string[7];
			array[0] = SteinSceneManager.GetInstance().CurSceneId;
			array[1] = ",";
			int num = 2;
			float x = RoleCharacter.GetInstance().RolePlayer.transform.X;
			array[num] = x.ToString(CultureInfo.InvariantCulture);
			array[3] = ",";
			int num2 = 4;
			float z = RoleCharacter.GetInstance().RolePlayer.transform.Z;
			array[num2] = z.ToString(CultureInfo.InvariantCulture);
			array[5] = ",";
			array[6] = ((byte)32).ToString();
			c1801_ChatSendReqMessage.linkItem.@params = string.Concat(array);
			// The visible text wraps the scene name and rounded coordinates in NGUI color tags.
			// Mathf.RoundToInt rounds halves to even, so position (12.5, -3) shows as (12,-3).
			c1801_ChatSendReqMessage.linkItem.content = "[00aa00][" + SteinSceneManager.GetInstance().CurSceneName + "[999933](" + Mathf.RoundToInt(RoleCharacter.GetInstance().RolePlayer.transform.X) + "," + Mathf.RoundToInt(RoleCharacter.GetInstance().RolePlayer.transform.Z) + ")[-]]";
			// The request is wrapped in the notification for message id 1801 and sent through
			// GameServerHelper.
			Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(1801);
			message.SetData(c1801_ChatSendReqMessage);
			GameServerHelper.GetInstance().SendMessage(message);
		}, ManualLangCommon.GetString(12005));
	}

	/// <summary>
	/// Item tab shows every bag item with data whose type is not Equipment, unsorted, in the order
	/// GetAllItem returns them.
	/// </summary>
	private void OnItemChange()
	{
		if (mItemToggle.value)
		{
			mFacePanelObj.SetActive(false);
			mMsgPanelObj.SetActive(false);
			mGoodsPanelObj.SetActive(false);
			mGoods1PanelObj.SetActive(true);
			mGoods1Container.container.Clear();
			List<ItemCell> list = RoleCharacter.GetInstance().RolePlayer.itemManager.GetAllItem().FindAll((ItemCell o) => o.data != null && o.data.type != GoodsDataType.Equipment);
			mGoods1Container.SetContents(list.ToArray(), -1);
			mGoods1Container.container.Reposition();
			mGoods1Panel.ResetPosition();
		}
	}

	/// <summary>
	/// Runs after widget assembly. It subscribes all four containers to one handler and sets their
	/// prefabs, so every container field and template must already be set.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		mFaceContainer.container.OnItemEvent += container_OnItemEvent;
		mMsgContainer.container.OnItemEvent += container_OnItemEvent;
		mGoodsContainer.container.OnItemEvent += container_OnItemEvent;
		mGoods1Container.container.OnItemEvent += container_OnItemEvent;
		mFaceContainer.SetPrefab(mFaceItem);
		mMsgContainer.SetPrefab(mHistoryItem);
		mGoodsContainer.SetPrefab(mGoodsItem);
		mGoods1Container.SetPrefab(mGoodsItem1);
	}

	/// <summary>
	/// eventOp selects the source: 0 comes from face icons and 2 from message entries. The chosen
	/// value goes to the chat window and to the friend window, each only when it is open, so both
	/// may receive it.
	/// </summary>
	private void container_OnItemEvent(int eventOp, ASUIItemBase item)
	{
		if (eventOp == 0)
		{
			ChatFaceIconItem chatFaceIconItem = item as ChatFaceIconItem;
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 0, chatFaceIconItem.FaceNameCode);
			}
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_MAIN_ADD_FACE, chatFaceIconItem.FaceNameCode);
			}
		}
		else if (eventOp == 1)
		{
			ChatGoodsIconItem chatGoodsIconItem = item as ChatGoodsIconItem;
		}
		else if (eventOp == 2)
		{
			ChatHistoryIconItem chatHistoryIconItem = item as ChatHistoryIconItem;
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 0, chatHistoryIconItem.mChatItem.content);
			}
			if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
			{
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_MAIN_ADD_FACE, chatHistoryIconItem.mChatItem.content);
			}
		}
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	/// <summary>
	/// Empties all four containers on close; OnStart and the toggle handlers refill them on the
	/// next open.
	/// </summary>
	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		mFaceContainer.container.Clear();
		mMsgContainer.container.Clear();
		mGoodsContainer.container.Clear();
		mGoods1Container.container.Clear();
	}

	public override void OnStop(object param = null)
	{
	}

	/// <summary>
	/// Closes this picker and notifies the chat and friend modules through CallModule.
	/// </summary>
	public void ClickOtherClose()
	{
		SelfClose(null);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 24, null);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_MAIN_UI_DOWN, null);
	}

	/// <summary>
	/// Forwards a delete request to both the chat and friend modules without checking which one is
	/// open, unlike container_OnItemEvent.
	/// </summary>
	public void ClickFaceDele()
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 14, null);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_MAIN_DEL_FACE, null);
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
	/// Builds names as 206000 + i*10 + 1 for i from 1 to FaceNum, skipping 6 and 12: i=1 gives
	/// "206011", and i=34 gives "206341". The shared IconNameList is cleared first, so repeated
	/// calls do not accumulate entries.
	/// </summary>
	private List<string> BuildIconNameList()
	{
		IconNameList.Clear();
		for (int i = 1; i <= FaceNum; i++)
		{
			if (i != 6 && i != 12)
			{
				string item = (206000 + i * 10 + 1).ToString();
				IconNameList.Add(item);
			}
		}
		return IconNameList;
	}
}
