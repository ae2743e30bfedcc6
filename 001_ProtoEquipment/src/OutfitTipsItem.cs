/*
 * Shows the tip panel for one equipment item and turns its buttons into server requests or UI
 * jumps. OutfitTipsItem picks up its labels, sprites and buttons by GameObject name as widgets are
 * assembled. SetContentImpl then fills them from an ItemCell, and RefreshProperty feeds the
 * property list from TipsUtils.GetPropertys into a container whose prefab is PropertyItem. Each
 * PropertyItem fills a nested container with AttriItem rows and places its divider line from the
 * height it summed. ShowOperateBtn picks the visible buttons for the place the tip came from, and
 * the click handlers either send goods, chat or star-return requests built around the cell's
 * instance id, or open another module with the cell.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoGoods;
using ProtoChat;
using ProtoEquipment;
using Albenor.Commons.Network;

/// <summary>
/// Shows a single ItemCell held in cell; every click handler reads cell, so SetContentImpl must
/// have run with an ItemCell before any button is used.
/// </summary>
public class OutfitTipsItem : ASUIItemBase
{
    /// <summary>
    /// Copied from the equipment's PlayerID on each SetContentImpl; suit info is requested only
    /// while this is 0.
    /// </summary>
    public int RoleID;
    UILabel outfitName;
    UILabel outfitLevelLimit;
    UILabel outfitLuck;
    UILabel outfitCareerLimit;
    UISprite outfitCareerLimit2;
    UILabel outfitType;
    UILabel outfitFightPower;
    GameObject outfitPrecisionGrid;
    UILabel outfitPrice;
    UILabel outfitBindType;
    UILabel outfitLevel;
    GameObject outfitEffect;
    UISprite frame;
    UISprite qualityBg;
    UIIcon icon;
    ContainerWidget propertyContainer;
    GameObject btnRoot;
    UILabel operateBtnName;
    UILabel outfitProcessLabel;
    ItemCell cell = null;
    /// <summary>
    /// Set by SetOperateName to 1 when the shown cell is the one in its equipment slot, and to 0
    /// otherwise.
    /// </summary>
    int EquipedType = 0;
    SUIButtonWidget smeltBtn; //熔炼按钮
    SUIButtonWidget mAuctionAddBtn; //添加到拍卖行物品
    UIButton mChatSendBtn;
    UIButton mOutfitBtn;
    UIButton mWearOffBtn;
    UIButton mWareHouseIn;
    UIButton mWareHouseOut;
    UIScrollView scrollView;

    GameObject fashionType;
    UISprite flag;
    UILabel mAuctionAddBtnLab;
    
	SUIButtonWidget mStarReturnBtn;
	
	/// <summary>
	/// Same widget as btnRoot, kept as a ContainerWidget so ShowOperateBtn can reposition the
	/// buttons after toggling them.
	/// </summary>
	private ContainerWidget mButtonContainer;
    
    /// <summary>
    /// For each widget passed in, the GameObject name decides which field it fills; names not
    /// listed are ignored. The casts assume each named widget is of the matching wrapper type.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget) 
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "outfit_name":
                outfitName = (widget as SUILableWidget).lable;
                break;
            case "outfit_level_limit":
                outfitLevelLimit = (widget as SUILableWidget).lable;
                break;
            case "luckLabel":
                outfitLuck = (widget as SUILableWidget).lable;
                break;
            case "outfit_career_limit":
                outfitCareerLimit = (widget as SUILableWidget).lable;
                break;
            case "outfit_type":
                outfitType = (widget as SUILableWidget).lable;
                break;
            case "fight_power_text":
                outfitFightPower = (widget as SUILableWidget).lable;
                break;
            case "PrecisionGrid":
                outfitPrecisionGrid = widget.widgetGo;
                break;
            case "price_text":
                outfitPrice = (widget as SUILableWidget).lable;
                break;
            case "bind_text":
                outfitBindType = (widget as SUILableWidget).lable;
                break;
            case "AuctionAddLabel":
                mAuctionAddBtnLab = (widget as SUILableWidget).lable;
                break;
            case "outfit_level":
                outfitLevel = (widget as SUILableWidget).lable;
                break;
            case "qualityBg":
                qualityBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "outfit_frame":
                frame = (widget as SUISpriteWidget).sprite;
                break;
            case "outfit_icon":
                icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
                break;
            case "outfit_career_limit2":
                outfitCareerLimit2 = (widget as SUISpriteWidget).sprite;
                break;
            case "flag":
                flag = (widget as SUISpriteWidget).sprite;
                break;
            case "outfit_btn_root":
                btnRoot = widget.widgetGo;
                mButtonContainer = widget as ContainerWidget;
                break;
            case "fashion_sprite":
                fashionType = widget.widgetGo;
                break;
            case "outfit_effect":
                outfitEffect = widget.widgetGo;
                break;
            case "operate_btn_0":
                // Only the first widget named operate_btn_0 or operate_btn_1 supplies its label;
                // later widgets with the same name are skipped by these null checks.
                if (operateBtnName == null)
                {
                    operateBtnName = (widget as SUIButtonWidget).button.GetComponentInChildren<UILabel>(); ;
                }
                break;
            case "operate_btn_1":
                if (outfitProcessLabel == null)
                {
                    outfitProcessLabel = (widget as SUIButtonWidget).button.GetComponentInChildren<UILabel>();
                    outfitProcessLabel.text = ManualLangCommon.GetString(200004);
                }
                break;
            case "operate_btn_2":
                smeltBtn = widget as SUIButtonWidget;
                // The smelt and auction buttons get their captions here from localized string IDs,
                // by finding a child label by name under the button.
                widget.widgetGo.transform.Find("btn_name").GetComponent<UILabel>().text = ManualLangCommon.GetString(200013);
                break;
            case "operate_btn_3":
                mAuctionAddBtn = widget as SUIButtonWidget;
                widget.widgetGo.transform.Find("AuctionAddLabel").GetComponent<UILabel>().text = ManualLangCommon.GetString(45509);
                break;
            case "property_container2":
                propertyContainer = widget as ContainerWidget;
                break;
            case "operate_btn_4":
                mOutfitBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "operate_btn_5":
                mWearOffBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "operate_btn_6":
                mChatSendBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "operate_starreturn":
                mStarReturnBtn = widget as SUIButtonWidget;
                break;
            case "operate_btn_7":
                mWareHouseIn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "operate_btn_8":
                mWareHouseOut = widget.widgetGo.GetComponent<UIButton>();
                break;
        }
    }
    /// <summary>
    /// Needs propertyContainer to be set already by OnPostWidgetAssemble. Loads the PROPERTY_ITEM
    /// object, makes sure it carries a PropertyItem that shares this tip's module id, and registers
    /// it as the prefab for the property rows.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();

        _moduleId = XBModuleDefine.DefineTips.MODULE_ID;

        GameObject obj = OwnerModule.LoadGameObject("PROPERTY_ITEM");
        PropertyItem item = SteinGeneralUtils.EnsureComponent<PropertyItem>(obj);

        item._moduleId = _moduleId;

        propertyContainer.SetPrefab(item);

        // The scroll view is looked up above the container so RefreshProperty can reset its drag
        // position.
        scrollView = propertyContainer.container.GetComponentInParent<UIScrollView>();
    }


    /// <summary>
    /// Accepts only an ItemCell. Null content returns at once, and other non-null content still
    /// overwrites _itemData before returning.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        _itemData = content;
        cell = content as ItemCell;
        if (cell == null)
        {
            return;
        }

        RoleID = (cell.data as EquipmentData).PlayerID;

        // The price block is hidden even though outfitPrice.text is still filled further down.
        NGUITools.SetActive(outfitPrice.transform.parent.gameObject, false);

        GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
        ItemDataBase data = cell.data;
        //基本属性
        outfitName.text = data.name;
        // The requirement turns red with NGUI color markup when the item's level exceeds the
        // player's. For example, item level 60 against player level 55 gives "[ff0000]" plus the
        // formatted text, while 55 against 55 uses CommonTools.General.
        outfitLevelLimit.text = (data.level > rolePlayer.Level ? "[ff0000]" : CommonTools.General) + string.Format(ManualLangCommon.GetString(200000), data.level);
        outfitType.text = CommonTools.GetPosName(data.secondType);
        icon.IconID = data.imageId;
        CommonTools.SetQuality(frame, data.qualityType);
        CommonTools.SetQualityBG(qualityBg, data.qualityType);
        CommonTools.SetGoodsLevel(outfitLevel, cell);
        CommonTools.SetGoodsEffect(outfitEffect, data.effectId);

        outfitPrice.text = data.sellPrice.ToString();
        outfitBindType.text = CommonTools.GetBindName(data.bindType);
        // Luck starts hidden on every fill and is shown again only by the equipment branch below.
        outfitLuck.gameObject.SetActive(false);
        if (cell.data.type == GoodsDataType.Equipment)
        {
            EquipmentData mineData = data as EquipmentData;
            // Career -1 is treated like a matching career and gets the normal color; any other
            // mismatch is prefixed with red.
            outfitCareerLimit.text = (mineData.career == rolePlayer.Career || mineData.career == -1 ? CommonTools.General : "[ff0000]") + ManualLangCommon.GetString(450007) + CommonTools.GetCareerName(mineData.career);
            outfitFightPower.text = mineData.score.ToString();

            CommonTools.SetEquipPrecisionGrid(outfitPrecisionGrid, mineData.precisionLevel);
            NGUITools.SetActive(fashionType, false);

            // SetOperateName reads cell, which was assigned above.
            SetOperateName();

            //套装描述
            if (mineData.suitId != 0)
            {
                // Suit details are requested from SuitManager only when the suit id is non-zero
                // and RoleID is 0.
                if(RoleID == 0 )
                SuitManager.GetInstance().RequestSuitInfo(mineData.suitId);
            }
            RefreshProperty();
            // Luck appears only for blessable gear with curLuck above zero. Otherwise the text is
            // cleared and the label stays hidden from the reset above.
            if (mineData.canBless&&mineData.curLuck>0)
            {
                outfitLuck.gameObject.SetActive(true);
                outfitLuck.text = string.Format("{0} {1}", ManualLangCommon.GetString(13900), mineData.curLuck);
            }
            else
            {
                outfitLuck.text = string.Empty;
            }
            return;
        }
    }

    /// <summary>
    /// Rebuilds the attribute rows for the current cell, then forces the UITable to lay out again
    /// and scrolls back to the top. For non-equipment cells the existing rows are left in place and
    /// only the layout steps run.
    /// </summary>
    public void RefreshProperty(bool isScroll = false)
    {
        if (cell.data.type == GoodsDataType.Equipment)
        {
            EquipmentData mineData = cell.data as EquipmentData;
            List<TipProperty> list = TipsUtils.GetPropertys(mineData);

            // Clearing first means an empty or null list leaves the container with no rows rather
            // than the previous item's rows.
            propertyContainer.container.Clear();
            if (list != null && list.Count > 0)
            {
                propertyContainer.SetContents(list.ToArray());
                propertyContainer.container.Reposition();
            }
        }
        // Reposition runs at once, and repositionNow asks UITable to lay out again on a later
        // update, after the new rows have their sizes.
        UITable table = propertyContainer.widgetGo.GetComponent<UITable>();
        table.enabled = true;
        table.Reposition();
        table.repositionNow = true;
        // A drag amount of 0,0 puts the scroll view back at its start, so each refreshed item is
        // shown from the top.
        scrollView.SetDragAmount(0, 0, false);
		
        //fix bug:装备属性刷新界面显示后属性重叠问题
        gameObject.SetActive(false);
        // Turning the GameObject off and on runs OnDisable and OnEnable on every component below
        // it, which redraws the rows laid out above.
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 按钮左侧
    /// </summary>
    public void OnLeftBtnClick()
    {
        //穿好装备
        //防止新拿到的装备比之前装备的好了两件，右击不小心把品级差的穿到身上，可能会把身上洗练过的前一件装上。
        EquipmentManager equipmentManager = RoleCharacter.GetInstance().RolePlayer.equipmentmanager;
        // Looks up what is worn in the same slot (secondType). A confirmation alert is raised only
        // when the worn item has higher quality and has canpolish above 0 with a non-empty
        // attList. For example, worn quality 5 with polish data against new quality 4 asks first,
        // while worn quality 4 against new quality 5 equips immediately.
        EquipmentCell current = equipmentManager.GetCellByType(cell.data.secondType);
        if (current != null && current.data != null && current.data.qualityType > cell.data.qualityType)
        {
            EquipmentData currentData = current.data as EquipmentData;
            if (currentData.canpolish > 0 && currentData.attList.Count>0)
            {
                // SendWearEquip is the confirm callback. The early return means InvokeItemEvent is
                // not raised on this path, unlike the direct path below.
                AlertHelper.openAlert(ManualLangCommon.GetString(60110), string.Format(ManualLangCommon.GetString(773), cell.data.name,current.data.name), ManualLangCommon.GetString(12004), SendWearEquip, ManualLangCommon.GetString(12005), null);
                return;
            }
		}
        SendWearEquip(null);

        InvokeItemEvent(0);
    }

    /// <summary>
    /// Takes an object parameter so it can serve as the alert callback; the argument is ignored.
    /// Sends request 501 with type 0, the cell's instance id and RoleBag as container.
    /// OnClickWearOff sends the same message with type 1 and Outfit.
    /// </summary>
    public void SendWearEquip(object data)
    {
        C0501_GoodsDoffWearEquipReqMessage message = new C0501_GoodsDoffWearEquipReqMessage();
        message.type = 0;
        message.goodsInstanceId = cell.instanceId;
        message.containerType = (int)GoodsContainerType.RoleBag;
        Notification notify = GameServerHelper.GetInstance().GetMessage(501);

        notify.SetData<C0501_GoodsDoffWearEquipReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

	/// <summary>
	/// 按钮右侧
	/// </summary>
    public void OnRightBtnClick()
    {
		// The event is raised first and for every cell type, even when the equipment check below
		// opens nothing.
		InvokeItemEvent(0);
		
        //强化过程(左侧使用固定的Process)
        if (cell.data.type == GoodsDataType.Equipment)
        {
            EquipmentManager equipmentManager = RoleCharacter.GetInstance().RolePlayer.equipmentmanager;
            EquipmentCell current = equipmentManager.GetCellByType(cell.data.secondType);
            GoodsContainerType type;
            // This is reference equality, so only the exact cell object held in the slot counts as
            // worn. A different ItemCell object describing the same item takes the RoleBag branch.
            if (current != null && current == cell)
            {
                //已穿戴
                type = GoodsContainerType.Outfit;
            }
            else
            {
                //未穿戴
                type = GoodsContainerType.RoleBag;
            }
            // OutfitProcessData passes the process UI both the container type chosen above and the
            // cell.
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, new OutfitProcessData(type, cell));
        }
    }

    /// <summary>
    /// Sends the same 501 message as SendWearEquip but with type 1 and the Outfit container, then
    /// raises item event 0.
    /// </summary>
    public void OnClickWearOff()
    {
        C0501_GoodsDoffWearEquipReqMessage message = new C0501_GoodsDoffWearEquipReqMessage();
        message.type = 1;
        message.goodsInstanceId = cell.instanceId;
        message.containerType = (int)GoodsContainerType.Outfit;
        Notification notify = GameServerHelper.GetInstance().GetMessage(501);
        notify.SetData<C0501_GoodsDoffWearEquipReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notify);

        InvokeItemEvent(0);
    }
	
	/// <summary>
	/// Sends request 564 with the cell's instance id and confirm set to false; this handler raises
	/// no item event.
	/// </summary>
	public void OnClickStarReturn()
	{
		// 发送“星辉回还”消息请求
		C0564_EquipmentStarReturnReqMessage message = new C0564_EquipmentStarReturnReqMessage();
		message.goodsInstanceId = cell.instanceId;
		message.confirm = false;
		
		Notification notify = GameServerHelper.GetInstance().GetMessage(564);
        notify.SetData<C0564_EquipmentStarReturnReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notify);
	}

    /// <summary>
    /// Returns early on a null cell. Otherwise it raises item event 0 and then hands the cell to
    /// CallModule with 16 and 10.
    /// </summary>
    public void SmeltBtnClick()
    {
        if (cell == null)
        {
            return;
        }
        InvokeItemEvent(0);
        SteinModuleManager.GetInstance().CallModule(16, 10, cell);
    }

    /// <summary>
    /// Sets the operate button caption and the worn flag with the same slot lookup and reference
    /// check as OnRightBtnClick, so the two agree on whether the cell is worn. Non-equipment cells
    /// leave the captions and flag untouched.
    /// </summary>
    void SetOperateName()
    {
        if (cell.data.type == GoodsDataType.Equipment)
        {
            outfitProcessLabel.text = ManualLangCommon.GetString(200004);
            EquipmentManager equipmentManager = RoleCharacter.GetInstance().RolePlayer.equipmentmanager;
            EquipmentCell current = equipmentManager.GetCellByType(cell.data.secondType);
            if (current != null && current == cell)
            {
                operateBtnName.text = ManualLangCommon.GetString(200006);
                EquipedType = 1;
                NGUITools.SetActive(flag.gameObject, true);
            }
            else
            {
                operateBtnName.text = ManualLangCommon.GetString(200005);
                EquipedType = 0;
                NGUITools.SetActive(flag.gameObject, false);
            }
        }
    }

    /// <summary>
    /// When isShow is false, every button listed is hidden and the method returns before
    /// repositioning. Otherwise each TipsSource shows its own set, e.g. Equip shows wear-off plus
    /// the process button while STRENGTH is Open, ChatUI shows only send, and InWareHouse shows
    /// only warehouse-in. Only the RoleBackPack case sets the star-return button, visible when
    /// precisionLevel is at least 1; the other cases leave it as it was. The final reposition
    /// closes up the visible buttons.
    /// </summary>
    public void ShowOperateBtn(bool isShow, TipsSource source)
    {
        if (!isShow)
        {
            NGUITools.SetActive(btnRoot, false);
            mOutfitBtn.gameObject.SetActive(false);
            mWearOffBtn.gameObject.SetActive(false);
            mChatSendBtn.gameObject.SetActive(false);
            smeltBtn.widgetGo.SetActive(false);
            mAuctionAddBtn.widgetGo.SetActive(false);
            mWareHouseIn.gameObject.SetActive(false);
            mWareHouseOut.gameObject.SetActive(false);
            return;
        }
        
        switch (source)
        {
            case TipsSource.RoleBackPack: //背包
                NGUITools.SetActive(btnRoot, true);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mStarReturnBtn.widgetGo.SetActive((cell.data as EquipmentData).precisionLevel >= 1);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.EquipDecom: //单个装备分解
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(true);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.EquipCompound:
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(true);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.Auction:
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(true);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.Equip://装备栏
                NGUITools.SetActive(btnRoot, false);
                // The process button follows the function state read each time the tip is shown
                // from these sources.
                mOutfitBtn.gameObject.SetActive(FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.STRENGTH)==EnumFunctionState.Open);
                mWearOffBtn.gameObject.SetActive(true);
                mChatSendBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.GoldBady:
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.STRENGTH) == EnumFunctionState.Open);
                mWearOffBtn.gameObject.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.ChatUI:
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mChatSendBtn.gameObject.SetActive(true);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.InWareHouse: //只有进入仓库要显示仓库按钮
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                mWareHouseIn.gameObject.SetActive(true);
                mWareHouseOut.gameObject.SetActive(false);
                break;
            case TipsSource.GetOutWareHouse: //获取仓库物品只要显示出仓库按钮
                NGUITools.SetActive(btnRoot, false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(true);
                break;
            default:
                NGUITools.SetActive(btnRoot, false);
                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mOutfitBtn.gameObject.SetActive(false);
                mWearOffBtn.gameObject.SetActive(false);
                mChatSendBtn.gameObject.SetActive(false);
                mWareHouseIn.gameObject.SetActive(false);
                mWareHouseOut.gameObject.SetActive(false);
                break;
        }

        mButtonContainer.container.Reposition();
    }

    /// <summary>
    /// 添加到拍卖行出售
    /// </summary>
    public void AuctionAddBtnClick()
    {
        // The outfit tip UI is closed first, then the auction UI opens with the cell as its data.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.OUTFIT_TIP_UI, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, 5, cell);
    }

    /// <summary>
    /// Builds a chat message whose link item points at this cell. The channel comes from the open
    /// chat window's current channel, or is private when only the friend UI is open. With neither
    /// UI open, channelType and targetRoleId keep their defaults.
    /// </summary>
    public void ChatLinkBtnClick()
    {
        C1801_ChatSendReqMessage chatSendReq = new C1801_ChatSendReqMessage();
        chatSendReq.text = true;
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
        {
            ChatSystemMainUI chatUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineChatSystem.MODULE_ID, 0) as ChatSystemMainUI;
            chatSendReq.channelType = chatUI.mCurChannel;
        }
        else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
        {
            chatSendReq.channelType = (int)ChatMessageManager.ChannelType.PRIVATE;
        }

        chatSendReq.content = string.Empty;
        chatSendReq.linkItem = new ChatRouteLinkItem();
        chatSendReq.linkItem.type = 11; //11为商品物品类型
        int packageType = (int)GoodsContainerType.RoleBag;
        // If the instance id is found among the worn cells, the package type becomes Outfit
        // instead of RoleBag.
        if (RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCellByInstanceId(cell.instanceId) != null)
        {
            packageType = (int)GoodsContainerType.Outfit;  // 已穿戴
        }

        //消息格式:角色ID,物品包类型[1普通包裹 2仓库背包 3身上穿戴],实例ID,物品配置ID
        chatSendReq.linkItem.@params = RoleCharacter.GetInstance().RolePlayer.RoleId + "," + packageType + "," + cell.instanceId + "," + cell.data.goodsId;
        // The visible link text is the quality color markup followed by the item name in square
        // brackets.
        chatSendReq.linkItem.content = CommonTools.GetColorByQuality(cell.data.qualityType) + "[" + cell.data.name + "]";

        //私聊目标ID
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
        {
            ChatSystemMainUI chatUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineChatSystem.MODULE_ID, 0) as ChatSystemMainUI;
            if (chatUI != null && chatUI.mCurChannel == (int)ChatMessageManager.ChannelType.PRIVATE && chatUI.mPrivateCurPlayerChat != null)
            {
                // Picks the other party of the current private chat. Role ids are compared as
                // strings: if the player sent the last message the receiver becomes the target,
                // otherwise the sender.
                chatSendReq.targetRoleId = chatUI.mPrivateCurPlayerChat.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) ? chatUI.mPrivateCurPlayerChat.recver.roleId : chatUI.mPrivateCurPlayerChat.sender.roleId;
            }
        }
        else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
        {
            FriendMainUI friendMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND) as FriendMainUI;
            // The target is the selected friend's baseItem id, set only when the UI, the friend
            // and its baseItem are all non-null.
            if (friendMainUI != null && friendMainUI.mCurFriend != null && friendMainUI.mCurFriend.baseItem != null)
                chatSendReq.targetRoleId = friendMainUI.mCurFriend.baseItem.id;
        }

        Notification notifyChatSend = GameServerHelper.GetInstance().GetMessage(1801);
        notifyChatSend.SetData<C1801_ChatSendReqMessage>(chatSendReq);
        GameServerHelper.GetInstance().SendMessage(notifyChatSend);

        //关闭tips
        InvokeItemEvent(0);
    }

    /// <summary>
    /// Sends move request 508 with RoleBag as containerType; OnClickWareHouseOut sends the same
    /// message with WareHouse, and that container type is the only difference between the two.
    /// </summary>
    public void OnClickWareHouseIn()
    {
        C0508_GoodsMoveReqMessage reqMsg = new C0508_GoodsMoveReqMessage();
        reqMsg.containerType = (int)GoodsContainerType.RoleBag;
        reqMsg.goodsInstanceId = cell.instanceId;
        Notification notify = GameServerHelper.GetInstance().GetMessage(508);
        notify.SetData<C0508_GoodsMoveReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notify);

        InvokeItemEvent(0);
    }

    public void OnClickWareHouseOut()
    {
        C0508_GoodsMoveReqMessage reqMsg = new C0508_GoodsMoveReqMessage();
        reqMsg.containerType = (int)GoodsContainerType.WareHouse;
        reqMsg.goodsInstanceId = cell.instanceId;
        Notification notify = GameServerHelper.GetInstance().GetMessage(508);
        notify.SetData<C0508_GoodsMoveReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notify);

        InvokeItemEvent(0);
    }
}
/// <summary>
/// One property section: a title, an optional description, nested attribute rows, and a divider
/// line placed from the summed height.
/// </summary>
public class PropertyItem : ASUIItemBase
{
    UILabel mTitle;
    UISprite mLine;
    SUIContainerWidget mContain;
    UILabel mDesc;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TITLE":
                mTitle = (widget as SUILableWidget).lable;
                break;
            case "DESC":
                mDesc = (widget as SUILableWidget).lable;
                break;
            case "CONTAIN":
                mContain = widget as SUIContainerWidget;
                break;
            case "LINE":
                mLine = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    /// <summary>
    /// Adds up the section height while filling: the title height, plus the description height when
    /// the description is non-empty, plus either 10 with no attributes or the rows' height. The
    /// divider then goes to y = -height + 14 - 2 per attribute.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;
        TipProperty tip = content as TipProperty;
        mTitle.text = tip.mTitle;
        int height = mTitle.height;
        int attriNum = 0;
        mDesc.text = tip.mDesc;
        if (tip.mDesc != null && tip.mDesc != string.Empty)
        {
            height += mDesc.height;
        }
        if (tip.mAttris == null || tip.mAttris.Count <= 0)
        {
            // With no attributes the row widget is fixed at 50 high; localPosition is saved before
            // the resize and written back after it.
            mContain.container.Clear();
            height += 10;
            Vector3 temp = gameObject.transform.localPosition;
            UIWidget widget = gameObject.GetComponent<UIWidget>();
            widget.height = 50;   
            gameObject.transform.localPosition = temp;
        }
        else
        {
            // The ATTRI_ITEM prefab is loaded and set on each fill, then the container is cleared
            // and refilled.
            GameObject obj = OwnerModule.LoadGameObject("ATTRI_ITEM");
            AttriItem item = SteinGeneralUtils.EnsureComponent<AttriItem>(obj);

            mContain.SetPrefab(item);

            mContain.container.Clear();
            mContain.SetContents(tip.mAttris.ToArray());
            mContain.container.Reposition();
			
            if(mContain.container.mGrid != null)
            {
                // With a grid of cellHeight 30 and 3 attributes this adds ceil(3 × 28) = 84;
                // without a grid each row counts as 28.
                height += Mathf.CeilToInt(tip.mAttris.Count * (mContain.container.mGrid.cellHeight - 2.0f));
            }
            else
            {
                height += tip.mAttris.Count * 28;
            }
            attriNum = tip.mAttris.Count;
        }

        Vector3 line = mLine.transform.localPosition;
        // Example: title 24, no description and 3 attributes on a 30-high grid give height 24 + 84
        // = 108 and line.y = -108 + 14 - 6 = -100. With no attributes the height is 34 and line.y
        // is -20.
        line.y = -height + 14 - attriNum * 2;
        mLine.transform.localPosition = line;
    }

    /// <summary>
    /// Clears the nested attribute rows when the section is removed.
    /// </summary>
    public override void OnRemove()
    {
        base.OnRemove();
        mContain.container.Clear();
    }
}

/// <summary>
/// One attribute row with name, value and added text, plus an optional icon.
/// </summary>
public class AttriItem : ASUIItemBase
{
    UILabel mName;
    UILabel mValue;
    UIIcon mIcon;
    UILabel mAdd;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "NAME":
                mName = (widget as SUILableWidget).lable;
                break;
            case "VALUE":
                mValue = (widget as SUILableWidget).lable;
                break;
            case "ADD":
                mAdd = (widget as SUILableWidget).lable;
                break;
            case "ICON":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        TipAttri attri = content as TipAttri;
        mName.text = attri.mName;
        mValue.text = attri.mValue;
        mAdd.text = attri.mAdd;
        // A negative icon id hides the icon; zero or above sets IconID and shows the icon.
        if (attri.mIcon >= 0)
        {
            mIcon.IconID = attri.mIcon;
            NGUITools.SetActive(mIcon.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(mIcon.gameObject, false);
        }
    }
}
