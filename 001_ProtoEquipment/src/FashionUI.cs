/*
 * Runs a full-screen outfit panel. As the UI assembles, widgets are bound to fields by their
 * names. On open, the outfit list is filled from FashionDataManager's cached items. Picking an
 * outfit or one of its shape levels rebuilds a 3D preview model and sends a detail request for
 * that outfit. The public Refresh methods take server replies and redraw two areas: the left side
 * (name, wear and off buttons) and the right side (attributes, buy or upgrade cost). Most of them
 * read mCurFashion, the selected outfit, and mCurFashionEffectLevel, the shape level on preview.
 * Event subscriptions made on open are removed on close, and the preview model is released then
 * too.
 */
using ProtoCommon;
using ProtoFashion;
using ProtoGoodsCommon;
using Albenor.Commons.Network;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// OnPostWidgetAssemble fills the fields below from widgets with matching names. Most of them are
/// used later without null checks, so the assembled UI has to contain every one of those names.
/// </summary>
public class FashionUI : ASteinUIBase {
    //left
    private UIRenderPreviewModel txChar;
    private UITexture modelTexture;
    /// <summary>
    /// Added at assembly and pointed at each new preview model in Load3DCharacter.
    /// </summary>
    private UI3DCharacterRotate characterRotate;
    private UILabel mFightLabel;
    private GameObject mWearBtn;
    private GameObject mOffBtn;
    /// <summary>
    /// Outfit cells, filled from mMsg0610.items in list order. Both OnOpenComplete and
    /// RefreshFashionItem rely on a cell's index being equal to its outfit's list index.
    /// </summary>
    private ContainerWidget mClothContain;
    private UILabel mCurName;
    /// <summary>
    /// The "Sprite" child of the Name widget. It is re-anchored whenever the name text changes.
    /// </summary>
    private UISprite mCurNameBg;
    private UILabel mCurLevel;
    private UILabel mCurDes;
    //right
    private GameObject mDetailPanel;
    /// <summary>
    /// Buy panel. Its active state tells OnGoodsAndTockenUpdateInvoke which cost to redraw.
    /// </summary>
    private GameObject mDefaultPanel;
    private ContainerWidget mDefaultAttriContain;
    private GameObject mBuyBtn;
    private GameObject mTryBtn;
    private UILabel mTryTimeOut;
    /// <summary>
    /// Upgrade panel. When it is active, goods changes redraw mUpgradeGoods.
    /// </summary>
    private GameObject mUpgradePanel;
    private GameObject mUpgradeBtn;
    /// <summary>
    /// One cost display shared by the buy and upgrade panels. Whichever panel is active decides
    /// which goods item it holds.
    /// </summary>
    private CommonConsumeHelper mConsume;
    private GameObject mMaxLabel;
    /// <summary>
    /// Active exactly when the role's showEquipment flag is false.
    /// </summary>
    private GameObject mFashionCheck;

    /// <summary>
    /// The selected outfit. It is set on open and on every outfit cell event, and it is null until
    /// OnOpenComplete first runs.
    /// </summary>
    public FashionDataItem mCurFashion;
    /// <summary>
    /// The shape level on preview. OnClickWear sends it as shapeLevel, and RefreshLeft compares it
    /// with wear and level to pick the button.
    /// </summary>
    private int mCurFashionEffectLevel;
    /// <summary>
    /// Goods id sent with the activate request. RefreshDetail and RefreshUpgrade set it to the
    /// goods they put into mConsume.
    /// </summary>
    private int mUpgradeGoodsID;
    /// <summary>
    /// Upgrade cost from the last detail or upgrade reply.
    /// </summary>
    private GoodsLiteItem mUpgradeGoods;

    /// <summary>
    /// Called once per assembled widget. Names not matched below are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case ("model_texture"):
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case ("character_rotate"):
                // The rotate behaviour is attached here, not looked up.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case ("Fight"):
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case ("WearBtn"):
                mWearBtn = widget.widgetGo;
                break;
            case ("OffBtn"):
                mOffBtn = widget.widgetGo;
                break;
            case ("Contain"):
                // A widget named Contain that is not a ContainerWidget leaves this field null.
                mClothContain = widget as ContainerWidget;
                break;
            case ("Name"):
                mCurName = widget.widgetGo.GetComponent<UILabel>();
                mCurNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
                break;
            case ("Level"):
                mCurLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case ("Des"):
                mCurDes = widget.widgetGo.GetComponent<UILabel>();
                break;

            case ("DetailPanel"):
                mDetailPanel = widget.widgetGo;
                break;
            case ("Default"):
                mDefaultPanel = widget.widgetGo;
                break;
            case ("AttriContain"):
                mDefaultAttriContain = widget as ContainerWidget;
                break;
            case ("BuyBtn"):
                mBuyBtn = widget.widgetGo;
                break;
            case ("TryoutBtn"):
                mTryBtn = widget.widgetGo;
                break;
            case ("TryTimeOut"):
                mTryTimeOut = widget.widgetGo.GetComponent<UILabel>();
                break;
            case ("Upgrade"):
                mUpgradePanel = widget.widgetGo;
                break;
            case ("UpgradeBtn"):
                mUpgradeBtn = widget.widgetGo;
                break;
            case ("Max"):
                mMaxLabel = widget.widgetGo;
                mMaxLabel.SetActive(false);
                break;
            case ("Consume"):
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false, true);
                break;

            case ("FashionBtn"):
                mFashionCheck = widget.widgetGo.transform.Find("Check").gameObject;
                // Sends request 603 with type 0 and the role's current showEquipment value. This
                // handler does not touch the check mark; only OnShowEquipMentChange updates it.
                UIEventListener.Get(widget.widgetGo).onClick = _ => {
                    ProtoRole.C0603_RoleChangeBodyPartReqMessage reqData = new ProtoRole.C0603_RoleChangeBodyPartReqMessage();
                    reqData.type = 0;
                    reqData.open = RoleCharacter.GetInstance().showEquipment;
                    Notification msg = GameServerHelper.GetInstance().GetMessage(603);
                    msg.SetData(reqData);
                    GameServerHelper.GetInstance().SendMessage(msg);
                };
                break;
        }
    }

    #region module specific
    public override string DefaultLayer {
        get { return "main"; }
    }

    public override string Displayer {
        get { return "Main"; }
    }

    public override bool FullScreen {
        get { return true; }
    }

    public override void OnStart(object param = null) {
    }

    public override int[] BackBgUI {
        get {
            return new int[] { 23, 0, };
        }
    }
    #endregion

    public override void OnOpenBegin() {
    }

    /// <summary>
    /// Subscribes to goods and equipment events, then fills the outfit list. The outfit to show is
    /// the first worn one, else the first with level 1 or more, else the first in the list. The
    /// list must therefore hold at least one outfit.
    /// </summary>
    public override void OnOpenComplete() {
        base.OnOpenComplete();
        mFashionCheck.SetActive(!RoleCharacter.GetInstance().showEquipment);

        // These two subscriptions are paired with the removals in OnCloseComplete.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
        XBCharacterManager.GetInstance().OnShowEquipMentChange += OnShowEquipMentChange;

        // Example: for items [level 0, level 2, level 1 worn], the first loop picks index 2. If
        // none were worn, the second loop would pick index 1.
        List<FashionDataItem> itemList = FashionDataManager.GetInstance().mMsg0610.items;
        mClothContain.SetContents(itemList.ToArray());
        mClothContain.container.Reposition();
        int count = itemList.Count;
        int index = -1;
        for (int i = 0; i < count; i++) {
            FashionDataItem item0 = itemList[i];
            if (item0.wear > 0) {
                index = i;
                break;
            }
        }
        if (index < 0) {
            for (int i = 0; i < count; i++) {
                FashionDataItem item0 = itemList[i];
                if (item0.level >= 1) {
                    index = i;
                    break;
                }
            }
        }
        if (index < 0) {
            index = 0;
        }
        mCurFashion = itemList[index];
        // Stays hidden until RefreshDetail accepts the reply for this outfit's id.
        mDetailPanel.SetActive(false);
        SendDetailMsg(mCurFashion.id);
        // Index matches because SetContents was given this same list in order. Setting mBtn.value
        // marks the cell selected.
        FashionDressItem item = mClothContain.container.GetItem(index) as FashionDressItem;
        item.mBtn.value = true;
        
        // Not worn: preview the last shape whose level is at most the outfit level. Example:
        // shapes at levels 1, 3, 5 and outfit level 4 give index 1, the level-3 shape. Level 0
        // keeps index 0. The outfit needs at least one shape item.
        if (mCurFashion.wear == 0) {
            int index0 = 0;
            for (int i = 0; i < mCurFashion.fashionShapeItems.Count; i++) {
                if (mCurFashion.fashionShapeItems[i].level <= mCurFashion.level) {
                    index0 = i;
                }
            }
            Load3DCharacter(mCurFashion.fashionShapeItems[index0].item.items);
            mCurFashionEffectLevel = mCurFashion.fashionShapeItems[index0].level;
        } else {
            // Worn: preview the shape whose level equals wear. If none matches, index 0 is kept
            // and the first shape is shown.
            int index0 = 0;
            for (int i = 0; i < mCurFashion.fashionShapeItems.Count; i++) {
                if (mCurFashion.fashionShapeItems[i].level == mCurFashion.wear) {
                    index0 = i;
                }
            }
            Load3DCharacter(mCurFashion.fashionShapeItems[index0].item.items);
            mCurFashionEffectLevel = mCurFashion.fashionShapeItems[index0].level;
        }
        RefreshLeft();
        NewPlayGuideEvent();
    }

    /// <summary>
    /// When the guide manager reports (2034, 4) open, the buy button is registered so the guide's
    /// click runs GuideTryClickAction.
    /// </summary>
    public void NewPlayGuideEvent() {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2034, 4)) {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mBuyBtn, GuideTryClickAction
                                                               , 2034, 4);
        }
    }

    /// <summary>
    /// Sends the buy request for the current outfit. Then, if (2034, 5) is open, it points the
    /// guide at the outfit list's parent object; that step's action calls the shape module's
    /// PLAY_GUIDE entry with 2034.
    /// </summary>
    private void GuideTryClickAction() {
        OnClickBuy();
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2034, 5)) {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mClothContain.widgetGo.transform.parent.gameObject,
                                                                 () => SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, 
                                                                     XBModuleDefine.DefineShape.PLAY_GUIDE, 2034 ), 
                                                                 2034, 5);
        }
    }

    public override void OnStop(object param = null) {
    }

    /// <summary>
    /// Undoes OnOpenComplete's subscriptions and removes the preview unit from the render texture
    /// manager, so it no longer renders.
    /// </summary>
    public override void OnCloseComplete() {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        XBCharacterManager.GetInstance().OnShowEquipMentChange -= OnShowEquipMentChange;

        if (txChar != null) {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    /// <summary>
    /// Gives each container its cell prefab, making sure the loaded template carries the item
    /// component. It also routes outfit cell events to OnFashionDressItemEvent.
    /// </summary>
    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
        FashionDressItem proto = SteinGeneralUtils.EnsureComponent<FashionDressItem>(
                Module.LoadGameObject("FashionTemplate") );
        mClothContain.SetPrefab(proto);
        mClothContain.container.OnItemEvent += OnFashionDressItemEvent;

        FashionAttriItem proto2 = SteinGeneralUtils.EnsureComponent<FashionAttriItem>(
                Module.LoadGameObject("FashionAttriTemplate"));
        mDefaultAttriContain.SetPrefab(proto2);

    }

    private void OnShowEquipMentChange() {
        mFashionCheck.SetActive(!RoleCharacter.GetInstance().showEquipment);
    }

    /// <summary>
    /// Keeps the shown cost current when goods or tokens change. The buy panel shows buyGoodsItem;
    /// the upgrade panel shows mUpgradeGoods. If neither panel is active, or the relevant item is
    /// null, nothing changes.
    /// </summary>
    private void OnGoodsAndTockenUpdateInvoke() {
        if (mDefaultPanel.activeSelf) {
            if (mCurFashion.buyGoodsItem != null) {
                ItemCell cell = CommonTools.GetItemCellForLite(mCurFashion.buyGoodsItem);
                mConsume.SetItemCell(cell);
            }
        } else if (mUpgradePanel.activeSelf) {
            if (mUpgradeGoods != null) {
                ItemCell curCell = CommonTools.GetItemCellForLite(mUpgradeGoods);
                mConsume.SetItemCell(curCell);
            }
        }
    }

    #region event
    /// <summary>
    /// Sends 613 with the previewed shape level, so the outfit is worn in the look being previewed.
    /// </summary>
    public void OnClickWear() {
        ProtoFashion.C0613_FashionWearReqMessage msg = new ProtoFashion.C0613_FashionWearReqMessage();
        msg.id = mCurFashion.id;
        msg.shapeLevel = mCurFashionEffectLevel;
        Notification msg0 = GameServerHelper.GetInstance().GetMessage(
                        613);
        msg0.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msg0);
    }

    /// <summary>
    /// The same 613 request, but with id 0 instead of an outfit id and no shape level set.
    /// </summary>
    public void OnClickOff() {
        ProtoFashion.C0613_FashionWearReqMessage msg = new ProtoFashion.C0613_FashionWearReqMessage();
        msg.id = 0;
        Notification msg0 = GameServerHelper.GetInstance().GetMessage(
                        613);
        msg0.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msg0);
    }

    /// <summary>
    /// Pays with mUpgradeGoodsID, which RefreshDetail chose: buyGoodsItem, or a matching outfit
    /// item from the bag when the role has none of buyGoodsItem.
    /// </summary>
    public void OnClickBuy() {
        ProtoFashion.C0612_FashionActivateReqMessage msg = new ProtoFashion.C0612_FashionActivateReqMessage();
        msg.id = mCurFashion.id;
        msg.goodsId = mUpgradeGoodsID;
        Notification msg0 = GameServerHelper.GetInstance().GetMessage(
                        612);
        msg0.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msg0);
    }

    public void OnClickTry() {

    }

    public void OnClickUpgrade() {
        ProtoFashion.C0614_FashionLevelUpReqMessage msg = new ProtoFashion.C0614_FashionLevelUpReqMessage();
        msg.id = mCurFashion.id;
        Notification msg0 = GameServerHelper.GetInstance().GetMessage(
                        614);
        msg0.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msg0);
    }

    /// <summary>
    /// Any event from an outfit cell selects that cell's outfit; evt is not checked. It requests
    /// details and previews like OnOpenComplete: the worn shape if there is one, otherwise the
    /// highest unlocked one.
    /// </summary>
    public void OnFashionDressItemEvent(int evt, ASUIItemBase item) {
        FashionDressItem fashionDressItem = item as FashionDressItem;
        mCurFashion = fashionDressItem.mFashion;
        SendDetailMsg(mCurFashion.id);
        if (mCurFashion.wear > 0) {
            int index0 = 0;
            for (int i = 0; i < mCurFashion.fashionShapeItems.Count; i++) {
                if (mCurFashion.fashionShapeItems[i].level == mCurFashion.wear) {
                    index0 = i;
                }
            }
            Load3DCharacter(mCurFashion.fashionShapeItems[index0].item.items);
            mCurFashionEffectLevel = mCurFashion.fashionShapeItems[index0].level;
        } else {
            int index0 = 0;
            for (int i = 0; i < mCurFashion.fashionShapeItems.Count; i++) {
                if (mCurFashion.fashionShapeItems[i].level <= mCurFashion.level) {
                    index0 = i;
                }
            }
            Load3DCharacter(mCurFashion.fashionShapeItems[index0].item.items);
            mCurFashionEffectLevel = mCurFashion.fashionShapeItems[index0].level;
        }
        RefreshLeft();
    }

    //effect
    public void OnFashionEffectItemEvent(int evt, ASUIItemBase item) {
        FashionShapeItem effectItem = item.GetData() as FashionShapeItem;
        mCurFashionEffectLevel = effectItem.level;
        Load3DCharacter(effectItem.item.items);
        RefreshLeft();
    }
    #endregion

    #region refresh
    /// <summary>
    /// Wear shows when the previewed level is unlocked and is not the worn one; Off shows when it
    /// is the worn one. Both need level &gt; 0. Example: level 3, wear 1: previewing 1 shows Off, 2
    /// shows Wear, 5 shows neither.
    /// </summary>
    public void RefreshLeft() {
        mWearBtn.SetActive(mCurFashionEffectLevel != mCurFashion.wear && mCurFashionEffectLevel <= mCurFashion.level && mCurFashion.level > 0);
        mOffBtn.SetActive(mCurFashionEffectLevel == mCurFashion.wear && mCurFashionEffectLevel <= mCurFashion.level && mCurFashion.level > 0);
        mCurName.text = CommonTools.GetColorByQuality(mCurFashion.quality) + mCurFashion.name;
		// The label is updated now so that the background sprite, re-anchored next, fits the new
		// name.
		mCurName.ProcessText();
		mCurName.InitUpdate();
        mCurNameBg.ResetAnchors();
        mCurNameBg.InitUpdate();
        mCurDes.text = CommonTools.General_Black + mCurFashion.desc;
    }

    /// <summary>
    /// Only a reply for the selected outfit is applied, so a late reply for an earlier pick is
    /// dropped.
    /// </summary>
    public void RefreshDetail(C0611_FashionPanelRespMessage msg) {
        if (msg == null) {
            return;
        }
        if (mCurFashion == null || mCurFashion.id != msg.id) {
            return;
        }
        mFightLabel.text = msg.battleScore.ToString();
        mDetailPanel.SetActive(true);
        mDefaultAttriContain.SetContents(msg.attrItems.ToArray());
        mDefaultAttriContain.container.Reposition();
        mUpgradeGoods = msg.trainConsumeItem;

        // The buy panel is used for outfits that are not owned (level 0 or less) or are on trial
        // (expiredTime > 0). Otherwise the upgrade panel is used, unless the outfit is at max
        // level.
        if (msg.expiredTime > 0 || mCurFashion.level <= 0) {
            mDefaultPanel.SetActive(true);
            mUpgradePanel.SetActive(false);
            if (mCurFashion.buyGoodsItem != null) {
                mConsume.gameObject.SetActive(true);
                // With none of buyGoodsItem in the bag, the first Fashion-type bag item whose
                // secondType equals this outfit id, with a count of 1 or more, is shown and used
                // for the buy. If there is no such item, buyGoodsItem is shown anyway.
                int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mCurFashion.buyGoodsItem.goodsId);
                if (num <= 0) {
                    bool flag = false;
                    List<ItemCell> fashionGoodsLists = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Fashion);
                    for (int i = 0; i < fashionGoodsLists.Count; i++) {
                        if (fashionGoodsLists[i].data.secondType == mCurFashion.id &&
                            RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(fashionGoodsLists[i].data.goodsId) >= 1) {
                            mUpgradeGoodsID = fashionGoodsLists[i].data.goodsId;
                            mConsume.SetItemCell(fashionGoodsLists[i]);
                            flag = true;
                            break;
                        }
                    }
                    if (!flag) {
                        ItemCell cell = CommonTools.GetItemCellForLite(mCurFashion.buyGoodsItem);
                        mConsume.SetItemCell(cell);
                        mUpgradeGoodsID = mCurFashion.buyGoodsItem.goodsId;
                    }
                } else {
                    ItemCell cell = CommonTools.GetItemCellForLite(mCurFashion.buyGoodsItem);
                    mConsume.SetItemCell(cell);
                    mUpgradeGoodsID = mCurFashion.buyGoodsItem.goodsId;
                }
            }
            // The trial check runs after this one, so a trial outfit at level 0 ends with the
            // timeout label shown.
            if (mCurFashion.level <= 0) {
                mTryBtn.SetActive(false);
                mTryTimeOut.gameObject.SetActive(false);
            }
            if (msg.expiredTime > 0) {
                mTryBtn.SetActive(false);
                mTryTimeOut.gameObject.SetActive(true);
                mTryTimeOut.text = string.Format(ManualLangCommon.GetString(1001184), CommonTools.ConvertToHMS7(msg.expiredTime));
            }
        } else {
            // At max level, neither panel nor the cost is shown.
            if (mCurFashion.level >= mCurFashion.maxLevel) {
                mDefaultPanel.SetActive(false);
                mUpgradePanel.SetActive(false);
                mConsume.gameObject.SetActive(false);
            } else {
                mDefaultPanel.SetActive(false);
                mUpgradePanel.SetActive(true);
                // With no train cost, the upgrade panel stays visible but without its button or
                // cost.
                if (msg.trainConsumeItem == null) {
                    mUpgradeBtn.SetActive(false);
                    mConsume.gameObject.SetActive(false);
                } else {
                    mUpgradeBtn.SetActive(true);
                    if (msg.trainConsumeItem != null) {
                        mConsume.gameObject.SetActive(true);
                        ItemCell curCell = CommonTools.GetItemCellForLite(msg.trainConsumeItem);
                        mConsume.SetItemCell(curCell);
                        mUpgradeGoodsID = msg.trainConsumeItem.goodsId;
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// If the server sets autoWear, a wear request at shape level 1 is sent at once. The outfit's
    /// cell is refreshed either way; the rest applies only if that outfit is still selected.
    /// </summary>
    public void RefreshBuy(C0612_FashionActivateRespMessage msg) {
        if (msg == null) {
            return;
        }
        if (msg.autoWear) {
            ProtoFashion.C0613_FashionWearReqMessage msg2 = new ProtoFashion.C0613_FashionWearReqMessage();
            msg2.id = msg.id;
            msg2.shapeLevel = 1;
            Notification msg0 = GameServerHelper.GetInstance().GetMessage(
                            613);
            msg0.SetData(msg2);
            GameServerHelper.GetInstance().SendMessage(msg0);
        }

        RefreshFashionItem(msg.id);
        if (mCurFashion.id != msg.id) {
            return;
        }
        // A trial shows its timer and stops there, with no detail request. A permanent buy redraws
        // the buttons with the RefreshLeft rule, then refetches details.
        bool isTryout = msg.expiredTime > 0;
        if (isTryout) {
            mTryBtn.SetActive(false);
            mTryTimeOut.gameObject.SetActive(true);
            mTryTimeOut.text = string.Format(ManualLangCommon.GetString(1001184), CommonTools.ConvertToHMS3(msg.expiredTime));
            return;
        } else {
            mWearBtn.SetActive(mCurFashionEffectLevel != mCurFashion.wear && mCurFashionEffectLevel <= mCurFashion.level && mCurFashion.level > 0);
            mOffBtn.SetActive(mCurFashionEffectLevel == mCurFashion.wear && mCurFashionEffectLevel <= mCurFashion.level && mCurFashion.level > 0);
        }
        SendDetailMsg(mCurFashion.id);
    }

    /// <summary>
    /// Refreshes both the newly worn and the removed outfit's cells, then the left side. Ids not in
    /// the list are skipped by RefreshFashionItem.
    /// </summary>
    public void RefreshWear(C0613_FashionWearRespMessage msg) {
        if (msg == null) {
            return;
        }
        RefreshFashionItem(msg.wearId);
        RefreshFashionItem(msg.doffId);
        RefreshLeft();
    }

    /// <summary>
    /// The preview switches to the selected outfit's shape whose level equals newLevel. With recast
    /// set, the first shape is taken instead. If nothing matches, the preview stays as it was. This
    /// happens before the id check below.
    /// </summary>
    public void RefreshUpgrade(C0614_FashionLevelUpRespMessage msg) {
        if (msg == null) {
            return;
        }
        for (int i = 0; i < mCurFashion.fashionShapeItems.Count; i++) {
            if (msg.newLevel == mCurFashion.fashionShapeItems[i].level || msg.recast) {
                mCurFashionEffectLevel = mCurFashion.fashionShapeItems[i].level;
                Load3DCharacter(mCurFashion.fashionShapeItems[i].item.items);
                break;
            }
        }

        RefreshFashionItem(msg.id);
        if (mCurFashion.id != msg.id) {
            return;
        }
        mCurLevel.text = string.Format(ManualLangCommon.GetString(24401), msg.newLevel);
        // mCurFashion.level is compared here, while msg.newLevel is used only for the label.
        if (mCurFashion.level >= mCurFashion.maxLevel) {
            mDefaultPanel.SetActive(false);
            mUpgradePanel.SetActive(false);
            mConsume.gameObject.SetActive(false);
            RefreshLeft();
        } else {
            mUpgradePanel.SetActive(true);
            // A null newTrainConsumeItem hides the button, and in that case RefreshLeft is not
            // called.
            mUpgradeBtn.SetActive(msg.newTrainConsumeItem != null);
            mUpgradeGoods = msg.newTrainConsumeItem;

            if (msg.newTrainConsumeItem != null) {
                mConsume.gameObject.SetActive(true);
                ItemCell curCell = CommonTools.GetItemCellForLite(msg.newTrainConsumeItem);
                mConsume.SetItemCell(curCell);
                mUpgradeGoodsID = msg.newTrainConsumeItem.goodsId;
                RefreshLeft();
            }
        }
    }

    /// <summary>
    /// Refreshes the outfit's cell. If the outfit is selected, details are refetched so
    /// RefreshDetail picks the panel again.
    /// </summary>
    public void RefreshTryTimeout(int id) {
        RefreshFashionItem(id);
        if (mCurFashion.id != id) {
            return;
        }
        SendDetailMsg(id);
    }

    #endregion

    /// <summary>
    /// Looks up id's index in the cached list and refreshes the cell at that same index. Ids not in
    /// the list do nothing.
    /// </summary>
    private void RefreshFashionItem(int id) {
        List<FashionDataItem> itemList = FashionDataManager.GetInstance().mMsg0610.items;
        int count = itemList.Count;
        for (int i = 0; i < count; i++) {
            FashionDataItem item = itemList[i];
            if (item.id == id) {
                FashionDressItem dressItem = mClothContain.container.GetItem(i) as FashionDressItem;
                dressItem.RefreshWear();
                dressItem.RefreshLevel();
                break;
            }
        }
    }

    /// <summary>
    /// Builds a role proto and overwrites only the body parts it already has; outward items of
    /// other part types are ignored. Example: an item whose id maps to 1203 with shadeId 2 writes
    /// "1203_2". It then replaces the preview unit, binds its texture, poses the model and sets up
    /// a perspective camera.
    /// </summary>
    private void Load3DCharacter(List<RoleOutwardItem> list) {
        GameRolePlayer RolePlayer = RoleCharacter.GetInstance().RolePlayer;
        string mainBipId = RolePlayer.ViewData.MainBipId;
        SpriteProtoData protoData = SpriteProtoData.CreateRoleProtoData(false);
        for (int i = 0; i < list.Count; i++) {
            if (protoData.bodypartDic.ContainsKey(list[i].partType)) {
                protoData.bodypartDic[list[i].partType] =
                    string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(list[i].id), list[i].shadeId.ToString());
            }
        }
        // The old unit is removed first so repeated previews do not pile up render units.
        if (txChar != null) {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
        txChar.Enable();
        modelTexture.mainTexture = txChar.texture;
        txChar.model.AnimIdle();
        // The model is moved down 0.6 and back 40.5 on z from where the manager placed it. The
        // camera then looks at a point one unit above the model.
        txChar.model.transform.position -= new Vector3(0, 0.6f, 40.5f);
        txChar.model.transform.localScale = Vector3.one;
        txChar.CreateShadow();
        RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
        unit.camera.orthographic = false;
        unit.camera.fieldOfView = 15f;
        unit.camera.gameObject.transform.LookAt(txChar.model.transform.position + Vector3.up);
        characterRotate.SetRotate(176, 0);
        characterRotate.target = txChar.model.transform;
    }

    /// <summary>
    /// RefreshDetail compares the reply's id with mCurFashion, so replies for outfits that are no
    /// longer selected are ignored.
    /// </summary>
    public void SendDetailMsg(int fashionID) {
        ProtoFashion.C0611_FashionPanelReqMessage msg = new ProtoFashion.C0611_FashionPanelReqMessage();
        msg.id = fashionID;
        Notification msg0 = GameServerHelper.GetInstance().GetMessage(
                        611);
        msg0.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(msg0);
    }
}
