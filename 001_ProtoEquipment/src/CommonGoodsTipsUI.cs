/*
 * Shows a tooltip for one inventory item and runs the action the player picks from it.
 * OnPostWidgetAssemble binds the named widgets to fields. OnStart then reads the TipsData, fills
 * the labels, and decides whether to show the batch-use counter. InitTipsBtn chooses up to three
 * action buttons from the tip's source. Each button carries its string ID as its GameObject name,
 * and OnClickButton parses that name back to send the matching server request. RefreshGetItemTip
 * fills the item-source list when the server answers the request sent by SendGetItemMethod.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonGoodsTipsUI : ASteinUIBase
{

	private GameObject mPanel;
	private UIButton mCloseBtn;
	private UIButton mCloseBtn2;
	private UILabel goodsName;
	private UILabel levelLimitLabel;
	private UILabel growLabel;
	private UILabel goodsDesc;
	private UILabel goodsTypeName;
	private UILabel level;
	private GameObject goodsEffect;
	private UISprite qualityFrame;
	private UISprite qualityBg;
	private UISprite chip;
	private UIIcon icon;
	/// <summary>
	/// Holds the batch-use background; it is hidden as soon as it is bound and not shown again by
	/// this class.
	/// </summary>
	private GameObject mBatchBggo;
	private GameObject mBtnRoot;
	/// <summary>
	/// The row with the use-count stepper; SetBatchUseContent shows or hides it together with
	/// moving mBtnRoot.
	/// </summary>
	private GameObject mUSeContentgo;
	/// <summary>
	/// The amount the stepper buttons keep between 1 and mMaxCount; plain use and "use"
	/// confirmation paths send it or a fixed count.
	/// </summary>
	private int mUseCount;
	private int mMaxCount;
	private UILabel mCurrentUseCountLabel;
	/// <summary>
	/// Button slots in the order their widgets were assembled; InitTipsBtn and OnOpenComplete index
	/// them 0 to 2, so all three operate buttons must be bound first.
	/// </summary>
	private List<GameObject> buttonList = new List<GameObject>();
	private List<UILabel> btnNameList = new List<UILabel>();
	private UIGrid mBtnGrid;
	/// <summary>
	/// Button row positions: without the counter the row sits at y -370, and with it the row drops
	/// to -400 to make room. SetBatchUseContent picks between them.
	/// </summary>
	private UnityEngine.Vector3 mBtnRootPos = new UnityEngine.Vector3(0f, -370f, 0f);
	private UnityEngine.Vector3 mBtnRootBatchPso = new UnityEngine.Vector3(0f, -400f, 0f);
	private int TakeOnType = -1;
	private GameObject mGetInfo;
	private UILabel mGetNum;
	private ContainerWidget mGetContainer;
	private UIScrollView mGetScrollView;

	public ItemCell cell;
	private ItemDataBase cellData;

	private TipsData tipsData;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Widgets are routed by GameObject name, so renaming a prefab child silently leaves its
		// field null.
		switch (widget.widgetGo.name)
		{
			case "close_mask":
				mCloseBtn = widget.widgetGo.GetComponent<UIButton>();
				break;
			case "close_mask2":
				mCloseBtn2 = widget.widgetGo.GetComponent<UIButton>();
				break;
			case "Panel":
				mPanel = widget.widgetGo;
				break;
			case "goods_name":
				goodsName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "goods_level_limit":
				levelLimitLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "grow":
				growLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "goods_desc":
				goodsDesc = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "goods_type":
				goodsTypeName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "level":
				level = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "qualityBg":
				qualityBg = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "goods_frame":
				qualityFrame = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "goods_icon":
				icon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Chip":
				chip = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "operate_btn_1":
			case "operate_btn_2":
			case "operate_btn_3":
				buttonList.Add(widget.widgetGo);
				btnNameList.Add(widget.widgetGo.GetComponentInChildren<UILabel>());
				// All three slots share one click handler, which tells them apart only by the name
				// InitTipsBtn gives each button.
				UIEventListener.Get(widget.widgetGo).onClick = OnClickButton;
				break;
			case "batchUseBg":
				mBatchBggo = widget.widgetGo;
				mBatchBggo.SetActive(false);
				break;
			case "BtnRoot":
				mBtnRoot = widget.widgetGo;
				mBtnGrid = widget.widgetGo.GetComponent<UIGrid>();
				break;
			case "USeContent":
				mUSeContentgo = widget.widgetGo;
				mUSeContentgo.SetActive(false);
				break;
			case "Count":
				mCurrentUseCountLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "goods_effect":
				goodsEffect = widget.widgetGo;
				break;
			case "GetInfo":
				mGetInfo = widget.widgetGo;
				break;
			case "Num":
				mGetNum = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "GetGrid":
				mGetContainer = widget as ContainerWidget;
				// The scroll view is taken from the grid's parent, so the grid must sit directly
				// under a UIScrollView.
				mGetScrollView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
				// Ensures the loaded template carries a MethodTemplate before it becomes the
				// grid's row prefab for the source list.
				var container = SteinGeneralUtils.EnsureComponent<MethodTemplate>(Module.LoadGameObject("GetItemTemplate"));
				mGetContainer.SetPrefab(container);
				break;
		}
	}

	public override string DefaultLayer
	{
		get { return "Tip"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.SCALE;
		}
	}

	public override void OnStart(object param)
	{
		// OnStart needs a TipsData whose data is an ItemCell. On a missing payload it returns
		// early and the widgets keep whatever the previous opening left.
		tipsData = param as TipsData;
		if (tipsData == null || tipsData.data == null)
		{
			return;
		}
		cell = tipsData.data as ItemCell;
		cellData = cell.data;
		if (cellData == null)
		{
			return;
		}

		goodsName.text = cellData.name;
		int level = cellData.level;
		// Level 0 means no level requirement, so the label is blanked instead of showing a
		// formatted level.
		if (level == 0)
		{
			levelLimitLabel.text = string.Empty;
		}
		else
		{
			levelLimitLabel.text = CommonTools.General + string.Format(ManualLangCommon.GetString(200000), level);
		}

		if (cellData.type == GoodsDataType.Transform)
		{
			var applyData = cellData as TransformGoods;
		}
		else
		{
			growLabel.text = string.Empty;
		}
		goodsDesc.text = CommonTools.General + cellData.desc;
		goodsTypeName.text = ItemDataBase.GetTypeName(cellData.type, cell.data.secondType);

		CommonTools.SetQuality(qualityFrame, cellData.qualityType);
		CommonTools.SetQualityBG(qualityBg, cellData.qualityType);

		icon.IconID = cellData.imageId;
		CommonTools.SetGoodsLevel(this.level, cell);
		CommonTools.SetGoodsEffect(goodsEffect, cell.data.effectId);
		CommonTools.SetChipFlag(chip, cell);
		// Resets the counter row first, so the non-backpack path also starts with it hidden.
		SetBatchUseContent(false);
        if (tipsData.source == TipsSource.RoleBackPack)
        {
            if (cellData.type == GoodsDataType.Consumable)
            {
                ComsumableGoodsData com = cellData as ComsumableGoodsData;
                // Batch use is offered only for stacked consumables with no use interval. For
                // example, 5 potions with applyIntervalTime 0 show the counter and move the
                // buttons to y -400. A single potion, or one with an interval, keeps the row at
                // -370.
                if (cell.count > 1 && com.applyIntervalTime == 0)
                {
                    SetBatchUseContent(true);
                }
                else
                {
                    SetBatchUseContent(false);
                }
            }
            else
            {
                SetBatchUseContent(false);
            }
            mCloseBtn.gameObject.SetActive(false);
            mCloseBtn2.gameObject.SetActive(false);
            // From the backpack, both close masks are hidden and the panel shifts to x -220,
            // presumably to sit beside the bag. Other sources centre it at x 0 with the first mask
            // active.
            mPanel.transform.localPosition = new Vector3(-220f, mPanel.transform.localPosition.y, mPanel.transform.localPosition.z);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 3, null);
        }
        else
        {
            mCloseBtn.gameObject.SetActive(true);
            mCloseBtn2.gameObject.SetActive(false);
            mPanel.transform.localPosition = new Vector3(0f, mPanel.transform.localPosition.y, mPanel.transform.localPosition.z);
        }
        // The count restarts at 1 on every opening; mMaxCount is the stack size the Add and Max
        // buttons clamp to.
        mUseCount = 1;
		UpdateCurrentCountText();
		mMaxCount = cell.count;

		InitTipsBtn(cellData);
	}

	private void UpdateCurrentCountText()
	{
		mCurrentUseCountLabel.text = mUseCount.ToString();
	}

	public void SetBatchUseContent(bool isbatch)
	{
		mUSeContentgo.SetActive(isbatch);
		if (isbatch)
		{
			mBtnRoot.transform.localPosition = mBtnRootBatchPso;
		}
		else
		{
			mBtnRoot.transform.localPosition = mBtnRootPos;
		}
	}

	public override void OnOpenBegin()
	{
		// Deactivating and reactivating the root reruns OnDisable and OnEnable on its components
		// before the open animation starts.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// When guide 10025 is at step 4, it highlights the second button slot, and its callback
		// simulates a click on that slot.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(10025, 4))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(buttonList[1], () =>
			{
				OnClickButton(buttonList[1]);
			}, 10025, 4);
		}
	}

	public override void OnStop(object param)
	{
		// Hides the source panel so the next tip opens without the previous item's source list.
		mGetInfo.SetActive(false);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 8, null);
	}

	private void InitTipsBtn(ItemDataBase goodsData)
	{
		// Each list position maps to a button slot, and -1 marks a slot to leave hidden. For
		// example, EquipDecom with proceed false gives [-1, -1, 200013], so only the third slot
		// shows, named "200013".
		List<int> btnList = new List<int>();
        if (tipsData.source == TipsSource.RoleBackPack)
        {
            if (goodsData.proceed)
            {
                btnList.Add(200001);
            }
            switch (goodsData.type)
            {
                case GoodsDataType.Consumable:
                case GoodsDataType.Box:
                case GoodsDataType.Contain:
                case GoodsDataType.Transform:
                case GoodsDataType.Title:
                case GoodsDataType.Fashion:
                case GoodsDataType.Treasure:
                case GoodsDataType.GodWeaponGood:
                case GoodsDataType.Peteggs:
                    btnList.Add(200002);
                    if (goodsData.type == GoodsDataType.Box || goodsData.type == GoodsDataType.Contain)
                    {
                        btnList.Add(200003);
                    }
                    break;                
                default:
                    // Other backpack item types get the go-to button only when a positive GoID
                    // exists for the request it sends.
                    if (goodsData.GoID > 0)
                    {
                        btnList.Add(200020);
                    }
                    break;
            }
        }
        else if(tipsData.source == TipsSource.EquipDecom)
        {
            if (cell.data.proceed)
            {
                btnList.Add(200001);
            }
            else
            {
                btnList.Add(-1);
            }
            btnList.Add(-1);
            btnList.Add(200013);
        }
		else if (tipsData.source == default(TipsSource) || tipsData.source == TipsSource.Lite)
		{
			if (cell.data.proceed)
			{
				btnList.Add(200001);
			}
		}
        else if (tipsData.source == TipsSource.EquipCompound)
        {
            if (cell.data.proceed)
            {
                btnList.Add(200001);
            }
            else
            {
                btnList.Add(-1);
            }
            btnList.Add(-1);
            btnList.Add(200013);
        }
        else if (tipsData.source == TipsSource.Auction)
        {
            btnList.Add(-1);
            btnList.Add(-1);
            btnList.Add(45509);
        }
        else if (tipsData.source == TipsSource.InWareHouse)
        {
            btnList.Add(200018);
        }
		else if (tipsData.source == TipsSource.GetOutWareHouse)
		{
			btnList.Add(200017);
		}
		else if (tipsData.source == TipsSource.ChatUI)
		{
			btnList.Add(26006);
		}
		else if (tipsData.source == TipsSource.VerveUI)
		{
            if (goodsData.type == GoodsDataType.Transform)
            {
                btnList.Add(1000840);
            }
		}
		else if (tipsData.source != TipsSource.AllNone)
		{
			if (cell.data.proceed)
			{
				btnList.Add(200001);
			}
		}

		// Slots beyond the list, or holding -1, are hidden. A shown slot gets the ID both as its
		// label's string key and as its name for OnClickButton.
		for (var i = 0; i < 3; i++)
		{
			if (i >= btnList.Count)
			{
				NGUITools.SetActive(buttonList[i], false);
				continue;
			}
			if (btnList[i] >= 0)
			{
				NGUITools.SetActive(buttonList[i], true);
				buttonList[i].name = btnList[i].ToString();
				btnNameList[i].text = ManualLangCommon.GetString(btnList[i]);
			}
			else
			{
				NGUITools.SetActive(buttonList[i], false);
			}
		}
		// Repositions the grid now and again on its next update, so the visible buttons close up
		// after slots were hidden.
		mBtnGrid.Reposition();
		mBtnGrid.repositionNow = true;
	}

	public void RefreshGetItemTip(ProtoProceed.C1020_ProceedRespMessage resp)
	{
		// Acts only when the proceed response concerns the item this tip shows; replies for other
		// goods are ignored.
		if (resp.goodsItem != null && cellData.goodsId == resp.goodsItem.commonItem.goodsId)
		{
			mGetInfo.SetActive(true);
			int itemCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(cell.data.goodsId);
			// The held count is blanked at zero or below rather than formatted as 0.
			if (itemCount <= 0)
			{
				mGetNum.text = string.Empty;
			}
			else
			{
				mGetNum.text = string.Format(ManualLangCommon.GetString(7003),
				RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(cell.data.goodsId));
			}
			// Pads the response's own list with blank rows (iconType -1) up to five. For example,
			// 2 sources get 3 blanks, so the grid always shows at least five rows.
			if (resp.items.Count < 5)
			{
				while (resp.items.Count < 5)
				{
					ProtoProceed.ProceedItem item = new ProtoProceed.ProceedItem();
					item.iconType = -1;
					item.title = string.Empty;
					item.detail = string.Empty;
					resp.items.Add(item);
				}
			}
			// Clearing before SetContents drops rows from a previous response; the scroll view is
			// then reset to the top.
			mGetContainer.container.Clear();
			mGetContainer.SetContents(resp.items.ToArray());
			mGetContainer.container.Reposition();
			mGetScrollView.ResetPosition();
		}
	}

	private void OnClickButton(GameObject obj)
	{
		// Only numeric names reach the switch, so a slot not renamed by InitTipsBtn does nothing.
		if (!obj.name.IsNumic())
		{
			return;
		}
		switch (int.Parse(obj.name))
		{
			// Proceed returns without SelfClose, so the tip stays open to receive
			// RefreshGetItemTip.
			case 200001:
				SendGetItemMethod();
				return;
			case 200020:
				ProtoProceed.C1021_ProceedGoReqMessage gotoMessage = new ProtoProceed.C1021_ProceedGoReqMessage();
				Albenor.Commons.Network.Notification gotoNotification = GameServerHelper.GetInstance().GetMessage(1021);
				gotoMessage.goId = cellData.GoID;
				gotoMessage.goodsId = cellData.goodsId;
				gotoNotification.SetData(gotoMessage);
				GameServerHelper.GetInstance().SendMessage(gotoNotification);
				break;
			case 200002:
				if (cellData.needConfirmDialog)
				{
					AlertHelper.openAlert(ManualLangCommon.GetString(191002), ManualLangCommon.GetString(191001), ManualLangCommon.GetString(12004), OnUseConfirm, ManualLangCommon.GetString(12005), null);
				}
				else if (cellData.type == GoodsDataType.Treasure)
				{
					// Treasure items can only be used in the default scene type or the main city.
					// Using one also notifies the soul module and closes the tip and two soul
					// windows.
					if (SteinSceneManager.GetInstance().sceneType == default(SceneType) || SteinSceneManager.GetInstance().sceneType == SceneType.MainCity)
					{
						SendGoodsUseMessage(mUseCount);
						SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.VERVE_GET_ITEM, cellData.goodsId);
						SelfClose(null);
						SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_RESOLVE, null);
						SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SKILL_INFO, null);
					}
					else
					{
						AlertHelper.Text(ManualLangCommon.GetString(1000971), 3f);
					}
				}
				else if (cellData.type == GoodsDataType.Consumable)
				{
					GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
					ClientSceneData sceneData = SteinSceneManager.GetInstance().CurSceneData;
					// When the scene forbids medicine, consumables of second type 1 or 2 are
					// refused. The early return also skips SelfClose, so the tip stays open.
					if (!sceneData.canMedicine)
					{
						if (cellData.secondType == 1 || cellData.secondType == 2)
						{
							AlertHelper.Text(ManualLangCommon.GetString(816), 3f);
							return;
						}
					}
					SendGoodsUseMessage(mUseCount);
				}
				else
				{
					SendGoodsUseMessage(mUseCount);
				}
				break;
			case 200003:
				if (cellData.needConfirmDialog)
				{
					AlertHelper.openAlert(ManualLangCommon.GetString(191002), ManualLangCommon.GetString(191001), ManualLangCommon.GetString(12004), OnUseAllConfirm, ManualLangCommon.GetString(12005), null);
				}
				else
				{
					// Use-all sends the whole stack count, ignoring the counter.
					SendGoodsUseMessage(cell.count);
				}
				break;
			case 200013:
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.RESOLVE_RPRVIEW, cell);
				break;
			case 45509:
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_SureAdded, cell);
				break;
			case 200018:
				// Container type 1 moves the item into the warehouse and 2 moves it out, per the
				// button each case belongs to.
				SendMoveGoodsMessage(1);
				break;
			case 200017:
				SendMoveGoodsMessage(2);
				break;
			case 26006:
				SendChatLinkMessage();
				break;
			case 1000840:
				break;
		}
		// Every action except proceed and the blocked paths above closes the tip afterwards.
		SelfClose(null);
	}

	private void OnUseConfirm(object data)
	{
		// The confirmed single use always sends 1, whatever the counter shows.
		SendGoodsUseMessage(1);
	}

	private void OnUseAllConfirm(object data)
	{
		SendGoodsUseMessage(cell.count);
	}

	public void OnMaskClick()
	{
		SelfClose(null);
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// Hides the counter row and restores the default button position after closing.
		SetBatchUseContent(false);
	}

	private void SendChatLinkMessage()
	{
		ProtoChat.C1801_ChatSendReqMessage resp = new ProtoChat.C1801_ChatSendReqMessage();
		resp.text = true;
		// The channel comes from the open chat window's current channel, or is private when the
		// friend window is open. Otherwise channelType keeps its default.
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN))
		{
			resp.channelType = (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN) as ChatSystemMainUI).mCurChannel;
		}
		else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
		{
			resp.channelType = (int)ChatMessageManager.ChannelType.PRIVATE;
		}

		resp.content = string.Empty;
		resp.linkItem = new ProtoChat.ChatRouteLinkItem();
		resp.linkItem.type = 11;
		// Kind 3 marks an item found among equipped items and 1 anything else. For example, role R
		// linking unequipped instance 77 of goods 1001 sends "R,1,77,1001".
		int goodsKind = 3;
		EquipmentCell equip = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCellByInstanceId(cell.instanceId);
		if (equip == null)
		{
			goodsKind = 1;
		}
		resp.linkItem.@params = RoleCharacter.GetInstance().RolePlayer.RoleId + "," +
		goodsKind + "," + cell.instanceId + "," + cell.data.goodsId;
		// The link text is the quality colour prefix followed by the item name in brackets.
		resp.linkItem.content = CommonTools.GetColorByQuality(cell.data.qualityType) + "[" + cell.data.name + "]";

		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN))
		{
			ChatSystemMainUI chatMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN) as ChatSystemMainUI;
			if (chatMainUI != null && chatMainUI.mCurChannel == (int)ChatMessageManager.ChannelType.PRIVATE && chatMainUI.mPrivateCurPlayerChat != null)
			{
				// In private chat the target is the other party: if the sender's roleId string
				// equals the player's RoleId, the receiver is used, otherwise the sender.
				resp.targetRoleId =
					chatMainUI.mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) ?
					chatMainUI.mPrivateCurPlayerChat.recver.roleId : chatMainUI.mPrivateCurPlayerChat.sender.roleId;
			}
		}
		else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
		{
			FriendMainUI friendUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
			if (friendUI != null && friendUI.mCurFriend != null && friendUI.mCurFriend.baseItem != null)
			{
				resp.targetRoleId = friendUI.mCurFriend.baseItem.id;
			}
		}
		Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(1801);
		req.SetData(resp);
		GameServerHelper.GetInstance().SendMessage(req);
	}

	private void SendMoveGoodsMessage(int ContainerType)
	{
		ProtoGoods.C0508_GoodsMoveReqMessage resp = new ProtoGoods.C0508_GoodsMoveReqMessage();
		resp.containerType = ContainerType;
		resp.goodsInstanceId = cell.instanceId;
		Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(508);
		req.SetData(resp);
		GameServerHelper.GetInstance().SendMessage(req);
	}

    private void SendGoodsUseMessage(int count)
    {
        // Returns quietly without a cell or its data; all use paths go through this check.
        if (cell == null || cell.data == null)
        {
            return;
        }

        //使用回城符判断
        if (cell.data.type == GoodsDataType.Consumable && cell.data.secondType == 3)
        {
            if (SteinSceneManager.GetInstance().CurSceneData.notUseGiftGoods)//检测当前场景是不是不能用回城符
            {
                AlertHelper.Text(ManualLangCommon.GetString(1061), 3f);
                return;
            }
            if (XBRolePlayerSkillManager.GetInstance().IsJump)//正在跃迁
            {
                AlertHelper.Text(ManualLangCommon.GetString(1031), 3f);
                return;
            }
            if (SoulManager.GetInstance().InTransform)//正在变身中
            {
                AlertHelper.Text(ManualLangCommon.GetString(1033), 3f);
                return;
            }
            if (RoleCharacter.GetInstance().IsDead)//自身死亡
            {
                AlertHelper.Text(ManualLangCommon.GetString(1034), 3f);
                return;
            }
            if (RoleCharacter.GetInstance().IsGiveExp)//正在提升属性
            {
                AlertHelper.Text(ManualLangCommon.GetString(1035), 3f);
                return;
            }
            if (RoleCharacter.GetInstance().InCombat)//正在fight状态
            {
                AlertHelper.Text(ManualLangCommon.GetString(1036), 3f);
                return;
            }
            // Moving, auto-fight or casting refuse silently, with no message, unlike the checks
            // above.
            if (RoleCharacter.GetInstance().IsMoving || AutoFightManager.GetInst().IsAutoFight || RoleCharacter.GetInstance().combatController.IsCasting)
            {
                return;
            }
            // Passing every check closes this tip and the windows that close on entering an
            // instance, then the use request goes out below.
            SelfClose(null);
            SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
        }

        RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(count, cell.instanceId);
    }


    private void SendFanshionDressTakeOn()
    {
        ProtoGoods.C0501_GoodsDoffWearEquipReqMessage req = new ProtoGoods.C0501_GoodsDoffWearEquipReqMessage();
        req.type = TakeOnType;
        req.goodsInstanceId = cell.instanceId;
        Albenor.Commons.Network.Notification notifica = GameServerHelper.GetInstance().GetMessage(501);
        notifica.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notifica);
    }

    private void SendGetItemMethod()
    {
        // Items of the default goods type open the alchemy panel request, keyed by goodsId. All
        // others send proceed request 1020, whose response type is what RefreshGetItemTip
        // consumes.
        if (cell.data.type == default(GoodsDataType))
        {
            ProtoAlchemy.C1730_AlchemyPanelReqMessage resp = new ProtoAlchemy.C1730_AlchemyPanelReqMessage();
            resp.obtainTokenType = cell.data.goodsId;
            Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(1730);
            req.SetData(resp);
            GameServerHelper.GetInstance().SendMessage(req);
            return;
        }

        ProtoProceed.C1020_ProceedReqMessage message = new ProtoProceed.C1020_ProceedReqMessage();
        message.goodsId = cell.data.goodsId;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1020);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }


    public void OnClickMinBtn()
    {
        mUseCount = 1;
        UpdateCurrentCountText();
    }

    public void OnClickSubBtn()
    {
        // Sub stops at 1 and Add stops at mMaxCount, so stepping keeps the count within the stack.
        if (mUseCount > 1)
        {
            mUseCount--;
            UpdateCurrentCountText();
        }
    }

    public void OnClickAddBtn()
    {
        if (mUseCount < mMaxCount)
        {
            mUseCount++;
            UpdateCurrentCountText();
        }
    }

    public void OnClickMaxBtn()
    {
        // Max jumps straight to the stack size recorded in OnStart.
        mUseCount = mMaxCount;
        UpdateCurrentCountText();
    }
}
