/*
 * Fills one baby-equipment tooltip panel from an ItemCell and turns its buttons into server
 * requests or jumps to other UIs. OnPostWidgetAssemble caches widgets by GameObject name, OnAdd
 * then installs the property-row prefab, and SetContentImpl writes name, level, icon, quality,
 * price and binding, then calls SetOperateName and RefreshProperty for baby equipment.
 * SetOperateName records EquipedType, which SendWearEquip later reads to choose between message
 * 1921 and message 1922. The hosting window calls ShowOperateBtn to pick which buttons are visible
 * for the TipsSource it was opened from. Most click handlers raise item event 0, which the hosting
 * BabyEquipTipUI treats as a request to close.
 */
using UnityEngine;

/// <summary>
/// 宝宝装备tips
/// </summary>
public class BabyEquipTipItem : ASUIItemBase {
    private UILabel outfitName;
    private UILabel outfitLevelLimit;
    private UILabel outfitLuck;
    private UILabel outfitCareerLimit; //职业限制
    private UISprite outfitCareerLimit2;//职业限制的图标
    private UILabel outfitType;
    private UILabel outfitFightPower;

    private GameObject outfitPrecisionGrid;
    private UILabel outfitPrice;
    private UILabel outfitBindType;
    private UILabel outfitLevel;

    private GameObject outfitEffect;
    private UISprite frame;
    private UISprite qualityBg;
    private UIIcon icon;
    private ContainerWidget propertyContainer;

    private GameObject btnRoot;
    private UILabel operateBtnName;
    private UILabel outfitProcessLabel;

    /// <summary>
    /// The item being shown, set by SetContentImpl and read by every click handler and by
    /// RefreshProperty, so none of them may run before content is set; only SmeltBtnClick checks it
    /// for null.
    /// </summary>
    private ItemCell cell;
    /// <summary>
    /// Starts at 0 and is changed only by SetOperateName, so before that runs a left click sends
    /// the 1921 request.
    /// </summary>
    private int EquipedType;//穿戴状态 0可穿戴  1已穿戴

    private SUIButtonWidget smeltBtn;
    private SUIButtonWidget mAuctionAddBtn;

    private UIButton mOutfitBtn;
    private UIScrollView scrollView;

    private GameObject fashionType;
    private UISprite flag;//隐藏状态标记
    private UILabel mAuctionAddBtnLab;
    private UIButton mWareHomeOnBtn;
    private UIButton mWareHomeOffBtn;

    /// <summary>
    /// Caches widgets by GameObject name as the prefab is assembled. The name decides the cast, so
    /// a widget with one of these names must be of the matching widget type, or the 'as' cast gives
    /// null and the member access throws. Names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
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
            break;
        case "fashion_sprite":
            fashionType = widget.widgetGo;
            break;
        case "outfit_effect":
            outfitEffect = widget.widgetGo;
            break;
        case "operate_btn_0":
            // Only the first widget with this name is kept, because the null check skips any later
            // widget with the same name.
            if (operateBtnName == null) {
                operateBtnName = (widget as SUIButtonWidget).button.GetComponentInChildren<UILabel>();
            }
            break;
        case "operate_btn_1":
            if (outfitProcessLabel == null) {
                outfitProcessLabel = (widget as SUIButtonWidget).button.GetComponentInChildren<UILabel>();
                // Sets the caption once at assembly. SetOperateName writes the same string again
                // for baby equipment.
                outfitProcessLabel.text = ManualLangCommon.GetString(200004);
            }
            break;
        case "operate_btn_2":
            smeltBtn = widget as SUIButtonWidget;
            // The caption sits on a child named btn_name, and Transform.Find returns null if it is
            // missing, so the prefab must contain that child.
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
            UILabel mText = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
            mText.text = ManualLangCommon.GetString(200004);
            break;
        case "operate_btn_5":
            mWareHomeOnBtn = widget.widgetGo.GetComponent<UIButton>();
            break;
        case "operate_btn_6":
            mWareHomeOffBtn = widget.widgetGo.GetComponent<UIButton>();
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Needs propertyContainer, so it must run after widget assembly. It switches to the tips
    /// module id and gives the PROPERTY_ITEM rows the same id. It then sets that prefab on the
    /// container and finds the scroll view above the container, which RefreshProperty later resets.
    /// </summary>
    public override void OnAdd() {
        base.OnAdd();
        _moduleId = XBModuleDefine.DefineTips.MODULE_ID;
        PropertyItem item = OwnerModule.LoadGameObject("PROPERTY_ITEM").EnsureComponent<PropertyItem>();
        item._moduleId = this._moduleId;
        propertyContainer.SetPrefab(item);
        scrollView = propertyContainer.container.GetComponentInParent<UIScrollView>();
    }

    /// <summary>
    /// Null content leaves the previous state untouched. Content that is not an ItemCell is stored
    /// in _itemData, but nothing is drawn. Operate labels, fight power and property rows are
    /// refreshed only for GoodsDataType.BabyEquip, so other types keep whatever an earlier content
    /// left there.
    /// </summary>
    public override void SetContentImpl(object content) {
        if (content == null) {
            return;
        }
        this._itemData = content;
        cell = content as ItemCell;
        if (cell == null) {
            return;
        }
        // The price row's parent is hidden on every refresh, even though outfitPrice.text is still
        // filled below.
        NGUITools.SetActive(outfitPrice.transform.parent.gameObject, false);

        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        ItemDataBase data = cell.data;

        //左边 Bg
        {
            outfitName.text = data.name;
            // The level requirement turns red when it exceeds the player's level. Item level 50
            // against role level 45 gets the [ff0000] prefix, while 45 against 45 uses
            // CommonTools.General.
            outfitLevelLimit.text = ((data.level > role.Level) ? "[ff0000]" : CommonTools.General) + string.Format(ManualLangCommon.GetString(200000), data.level);
            outfitType.text = CommonTools.GetPosName(data.secondType);
        }

        {
            icon.IconID = data.imageId;

            CommonTools.SetQuality(frame, data.qualityType);

            //品质背景
            CommonTools.SetQualityBG(qualityBg, data.qualityType);

            CommonTools.SetGoodsLevel(outfitLevel, cell);

            CommonTools.SetGoodsEffect(outfitEffect, cell.data.effectId);
            outfitPrice.text = data.sellPrice.ToString();
            outfitBindType.text = CommonTools.GetBindName(data.bindType);
        }
        //新加属性
        outfitLuck.gameObject.SetActive(false);
        // The cast below relies on type BabyEquip meaning the data is a BabyEquipmentData. A score
        // of 0 or less hides the fight power label.
        if (cell.data.type == GoodsDataType.BabyEquip) {
            BabyEquipmentData pEquip = data as BabyEquipmentData;
            if (pEquip.score > 0) {
                outfitFightPower.gameObject.SetActive(true);
                outfitFightPower.text = pEquip.score.ToString();
            }
            else {
                outfitFightPower.gameObject.SetActive(false);
            }
            //装备属性
            NGUITools.SetActive(fashionType, false);

            // This must run before any click, so that EquipedType matches the item's worn state
            // when SendWearEquip reads it.
            SetOperateName();
            RefreshProperty();
            outfitLuck.text = string.Empty;
        }
    }

    /// <summary>
    /// Rebuilds the attribute rows from TipsUtils.GetPropertys, then re-lays out the UITable and
    /// moves the scroll view back to its start, so every refresh resets scrolling. It is called by
    /// SetContentImpl and by BabyEquipTipUI.RefreshProperty.
    /// </summary>
    public void RefreshProperty(bool isScroll = false) {
        if (cell.data.type == GoodsDataType.BabyEquip) {
            var data = cell.data as BabyEquipmentData;
            var propertyList = TipsUtils.GetPropertys(data);

            // Clearing before the emptiness check means a null or empty list removes the old rows
            // rather than leaving them.
            this.propertyContainer.container.Clear();
            if (propertyList != null && propertyList.Count > 0) {
                propertyContainer.SetContents(propertyList.ToArray());
                propertyContainer.container.Reposition();
            }
        }
        // The layout pass and scroll reset run for every item type, even when no rows were
        // rebuilt.
        UITable table = this.propertyContainer.widgetGo.GetComponent<UITable>();
        table.enabled = true;
        table.Reposition();
        table.repositionNow = true;
        scrollView.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Sends the wear or take-off request chosen by EquipedType, then raises item event 0, which
    /// makes BabyEquipTipUI close the window.
    /// </summary>
    public void OnLeftBtnClick() {
        SendWearEquip(null);
        this.InvokeItemEvent(0);
    }

    /// <summary>
    /// EquipedType 0 sends message 1921 carrying this cell's instance id. Any other value sends
    /// 1922, which names the slot by the item's secondType instead of the instance. Both carry the
    /// child id reported by BabyManager.
    /// </summary>
    public void SendWearEquip(object data) {
        if (EquipedType == 0) {
            //宝宝装备穿戴
            var message = new ProtoChild.C1921_ChildEquipmentWearReqMessage();
            message.childId = BabyManager.GetInst().Id;
            message.goodsId = this.cell.instanceId;
            Albenor.Commons.Network.Notification notify1 = GameServerHelper.GetInstance().GetMessage(1921);
            notify1.SetData(message);
            GameServerHelper.GetInstance().SendMessage(notify1);
        }
        else {
            var message = new ProtoChild.C1922_ChildEquipmentDoffReqMessage();
            message.childId = BabyManager.GetInst().Id;
            message.conditionId = this.cell.data.secondType;
            Albenor.Commons.Network.Notification notify1 = GameServerHelper.GetInstance().GetMessage(1922);
            notify1.SetData(message);
            GameServerHelper.GetInstance().SendMessage(notify1);
        }
    }

    /// <summary>
    /// Raises item event 0 first, then acts only for GoodsDataType.Equipment, so a baby-equipment
    /// item just closes. The container type is Outfit only when the player's equipment cell for the
    /// same secondType slot matches this cell; otherwise it is RoleBag. That choice is passed to
    /// the outfit process UI.
    /// </summary>
    public void OnRightBtnClick() {
        base.InvokeItemEvent(0);
        if (cell.data.type == GoodsDataType.Equipment) {
            EquipmentManager equipManager = RoleCharacter.GetInstance().RolePlayer.equipmentmanager;
            EquipmentCell equipCell = equipManager.GetCellByType(cell.data.secondType);
            GoodsContainerType containerType;
            if (equipCell != null && equipCell == cell) {
                containerType = GoodsContainerType.Outfit;
            }
            else {
                containerType = GoodsContainerType.RoleBag;
            }
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAIN, new OutfitProcessData(containerType, cell, false));
        }
    }

    /// <summary>
    /// Does nothing without content. Otherwise it closes through item event 0 and passes the cell
    /// to CallModule with 16 and 10.
    /// </summary>
    public void SmeltBtnClick() {
        if (cell == null) {
            return;
        }
        base.InvokeItemEvent(0);
        SteinModuleManager.GetInstance().CallModule(16, 10, cell);
    }

    /// <summary>
    /// Only baby equipment changes anything. When inEquip is true, it sets EquipedType 1, shows the
    /// flag sprite and uses string 200006. When it is false, it sets 0, hides the flag and uses
    /// string 200005.
    /// </summary>
    private void SetOperateName() {
        if (cell.data.type == GoodsDataType.BabyEquip) {
            outfitProcessLabel.text = ManualLangCommon.GetString(200004);
            if ((cell.data as BabyEquipmentData).inEquip) {
                operateBtnName.text = ManualLangCommon.GetString(200006);
                EquipedType = 1;
                NGUITools.SetActive(flag.gameObject, true);
            }
            else {
                operateBtnName.text = ManualLangCommon.GetString(200005);
                EquipedType = 0;
                NGUITools.SetActive(flag.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Sets the visibility of btnRoot and five individual buttons for one tip source. Every branch
    /// writes all six, so a reused item never keeps buttons from an earlier call. For example,
    /// Auction shows only the auction-add button, and EquipDecom and EquipCompound show only the
    /// smelt button. BabyUI shows only btnRoot, while RoleBackPack, any source not listed, or
    /// isShow false hide all six.
    /// </summary>
    public void ShowOperateBtn(bool isShow, TipsSource source) {
        if (isShow) {
            //有权限的界面按钮
            switch (source) {
            case TipsSource.BabyUI: {
                    NGUITools.SetActive(btnRoot, true);

                    mOutfitBtn.gameObject.SetActive(false);

                    smeltBtn.widgetGo.SetActive(false);
                    mAuctionAddBtn.widgetGo.SetActive(false);

                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            case TipsSource.RoleBackPack: {
                    NGUITools.SetActive(btnRoot, false);

                    mOutfitBtn.gameObject.SetActive(false);

                    smeltBtn.widgetGo.SetActive(false);
                    mAuctionAddBtn.widgetGo.SetActive(false);

                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            case TipsSource.EquipDecom: {
                    NGUITools.SetActive(btnRoot, false);

                    mOutfitBtn.gameObject.SetActive(false);

                    smeltBtn.widgetGo.SetActive(true);
                    mAuctionAddBtn.widgetGo.SetActive(false);

                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            case TipsSource.EquipCompound: {
                    NGUITools.SetActive(btnRoot, false);

                    mOutfitBtn.gameObject.SetActive(false);

                    smeltBtn.widgetGo.SetActive(true);
                    mAuctionAddBtn.widgetGo.SetActive(false);

                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            case TipsSource.Auction: {
                    NGUITools.SetActive(btnRoot, false);

                    mOutfitBtn.gameObject.SetActive(false);

                    smeltBtn.widgetGo.SetActive(false);
                    mAuctionAddBtn.widgetGo.SetActive(true);

                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            case TipsSource.Equip: {
                    NGUITools.SetActive(btnRoot, false);

                    mOutfitBtn.gameObject.SetActive(true);

                    smeltBtn.widgetGo.SetActive(false);
                    mAuctionAddBtn.widgetGo.SetActive(false);

                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            // GetOutWareHouse shows mWareHomeOffBtn, and InWareHouse below shows mWareHomeOnBtn.
            case TipsSource.GetOutWareHouse: {
                    NGUITools.SetActive(btnRoot, false);

                    smeltBtn.widgetGo.SetActive(false);
                    mAuctionAddBtn.widgetGo.SetActive(false);
                    mOutfitBtn.gameObject.SetActive(false);
                    mWareHomeOnBtn.gameObject.SetActive(false);
                    mWareHomeOffBtn.gameObject.SetActive(true);
                    break;
                }
            case TipsSource.InWareHouse: {
                    NGUITools.SetActive(btnRoot, false);

                    smeltBtn.widgetGo.SetActive(false);
                    mAuctionAddBtn.widgetGo.SetActive(false);
                    mOutfitBtn.gameObject.SetActive(false);
                    mWareHomeOnBtn.gameObject.SetActive(true);
                    mWareHomeOffBtn.gameObject.SetActive(false);
                    break;
                }
            default:
                NGUITools.SetActive(btnRoot, false);

                smeltBtn.widgetGo.SetActive(false);
                mAuctionAddBtn.widgetGo.SetActive(false);
                mOutfitBtn.gameObject.SetActive(false);
                mWareHomeOnBtn.gameObject.SetActive(false);
                mWareHomeOffBtn.gameObject.SetActive(false);
                break;
            }
        }
        else {
            NGUITools.SetActive(btnRoot, false);
            mOutfitBtn.gameObject.SetActive(false);
            smeltBtn.widgetGo.SetActive(false);
            mAuctionAddBtn.widgetGo.SetActive(false);
            mWareHomeOnBtn.gameObject.SetActive(false);
            mWareHomeOffBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the tips window directly by module and UI id rather than through item event 0. It
    /// then opens the auction module with argument 5 and this cell.
    /// </summary>
    public void AuctionAddBtnClick() {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.OUTFIT_TIP_UI);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, 5, cell);
    }

    /// <summary>
    /// The on button sends container type 1 and the off button sends 2. Both then close through
    /// item event 0.
    /// </summary>
    public void OnClickWareHomeOn() {
        SendMoveGoodsMessage(1);
        this.InvokeItemEvent(0);
    }

    public void OnClickWareHomeOff() {
        SendMoveGoodsMessage(2);
        this.InvokeItemEvent(0);
    }

    /// <summary>
    /// Builds a goods-move request carrying the given container type and this cell's instance id,
    /// and sends it under message id 0x1FC.
    /// </summary>
    private void SendMoveGoodsMessage(int ContainerType) {
        ProtoGoods.C0508_GoodsMoveReqMessage message = new ProtoGoods.C0508_GoodsMoveReqMessage();
        message.containerType = ContainerType;
        message.goodsInstanceId = cell.instanceId;
        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(0x1FC);
        notify.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
}
