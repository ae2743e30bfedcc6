/*
 * Shows one row of the equipment-processing list. SetContentImpl fills the labels, quality frame,
 * icon and gem slots from an OutfitProcessData. RefreshShow shows or hides the gem and precision
 * widgets according to the process tab of whichever processing UI is open. OnPointRefresh decides
 * whether the red-dot marker appears. The row listens to the bound item's change event and to the
 * role's token/goods change event, swapping these subscriptions on rebind and on enable/disable,
 * so item updates redraw only the affected widgets and resource changes recompute the marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OutfitProcessItem : ASUIItemBase
{
    /// <summary>
    /// The widget references below are filled by child name in OnPostWidgetAssemble, so assembly
    /// must finish before SetContentImpl, which uses them directly.
    /// </summary>
    private UISprite frame;
    private UIIcon icon;
    private UILabel outfitName;
    private UILabel outfitSource;
    private UILabel outfitLevel;
    private GameObject outfitEffect;
    private UILabel outfitPrecision;
    private UILabel outfitStrength;

    /// <summary>
    /// Red-dot marker; OnPointRefresh hides it first and turns it back on only when the current
    /// tab's checks pass.
    /// </summary>
    public GameObject mPoint;
    //装备iid
    public string mInstanceID;
    /// <summary>
    /// Active for equipment rows and inactive for every other kind of goods.
    /// </summary>
    private GameObject mOutfitSpritego;
    /// <summary>
    /// Holds the bag-wide count for non-equipment goods when it is above one; blank for equipment
    /// and single items.
    /// </summary>
    private UILabel mItemCountLabel;
    //装备类型
    public int mScrId;
    //背景高亮显示
    public GameObject mHeihLightgo;

    //幸运值
    private UILabel mLuck;

    /// <summary>
    /// Container of gem slots, one OutfitSmallGemItem per hole, rebuilt on bind and on Inlay
    /// updates.
    /// </summary>
    private ContainerWidget mGems;

    /// <summary>
    /// The bound data; its itemData is the publisher that HandleOnItemChangeEvt is subscribed to.
    /// </summary>
    private OutfitProcessData processData;

    /// <summary>
    /// Called once per assembled child widget. The child GameObject's name picks which field it
    /// fills, and unknown names are ignored. Each cast assumes the named child carries the matching
    /// widget type.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "outfit_frame":
                this.frame = (widget as SUISpriteWidget).sprite;
                break;
            case "outfit_icon":
                this.icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
                break;
            case "outfit_name":
                this.outfitName = (widget as SUILableWidget).lable;
                break;
            case "outfit_container_name":
                this.outfitSource = (widget as SUILableWidget).lable;
                break;
            case "outfit_level":
                this.outfitLevel = (widget as SUILableWidget).lable;
                break;
            case "outfit_container_sprite":
                this.mOutfitSpritego = widget.widgetGo;
                break;
            case "itemcount":
                this.mItemCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "item_bg_highlight":
                this.mHeihLightgo = widget.widgetGo;
                break;
            case "Point":
                this.mPoint = widget.widgetGo;
                break;
            case "outfit_effect":
                this.outfitEffect = widget.widgetGo;
                break;
            case "outfit_precision":
                this.outfitPrecision = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "strength":
                this.outfitStrength = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "luck":
                this.mLuck = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "gems":
                this.mGems = widget as ContainerWidget;
                break;
        }

    }

    /// <summary>
    /// Null content is ignored and keeps the previous binding. The handler is removed from the old
    /// item's event before the new data is stored, then added to the new item, so a reused row
    /// never reacts to its former item. Equipment and other goods take separate branches, and both
    /// end with the shared name, quality, icon, level, effect and marker updates.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        if (processData != null && processData.itemData != null)
        {
            processData.itemData.OnItemChangeEvt -= this.HandleOnItemChangeEvt;
        }
        this.mLuck.text = string.Empty;
        // Content of another type becomes null here. The type test below reads
        // processData.itemData without a check, so callers must pass OutfitProcessData with
        // itemData set.
        this.processData = content as OutfitProcessData;
        if (processData != null && processData.itemData != null)
        {
            processData.itemData.OnItemChangeEvt += this.HandleOnItemChangeEvt;
        }

        // Both badges start hidden. The equipment branch may re-enable strength, and RefreshShow
        // decides whether precision is visible.
        outfitPrecision.gameObject.SetActive(false);
        outfitStrength.gameObject.SetActive(false);
        if (processData.itemData.data.type == GoodsDataType.Equipment)
        {
            mItemCountLabel.text = string.Empty;
            this.mOutfitSpritego.SetActive(true);
            // The label names the container that holds the item. Container types not listed here
            // leave the previous text in place.
            switch (this.processData.containerType)
            {
                case GoodsContainerType.RoleBag:
                    this.outfitSource.text = ManualLangCommon.GetString(9000);
                    break;
                case GoodsContainerType.Outfit:
                    this.outfitSource.text = ManualLangCommon.GetString(230001);
                    break;
                case GoodsContainerType.GoldBody:
                    this.outfitSource.text = ManualLangCommon.GetString(84004);
                    break;
            }

            this.mInstanceID = this.processData.itemData.instanceId;
            // Equipment-typed goods are expected to carry EquipmentData, since the fields are read
            // without a null check.
            EquipmentData pEqData = this.processData.itemData.data as EquipmentData;
            if (pEqData.precisionLevel > 0)
            {
                // Only the text is set here; whether the badge is visible is left to RefreshShow.
                this.outfitPrecision.text = string.Format("[00ff00]{0}", pEqData.precisionLevel);
            }
            else
            {
                this.outfitPrecision.gameObject.SetActive(false);
            }

            // The strength badge appears only above zero, e.g. level 3 shows "+3" after the color
            // tag.
            if (pEqData.curStrengthLevel > 0)
            {
                this.outfitStrength.gameObject.SetActive(true);
                outfitStrength.text = "[00ff00]+" + pEqData.curStrengthLevel;
            }
            // Luck is shown only for blessable equipment with positive luck that sits in the
            // Outfit container.
            if (pEqData.canBless && pEqData.curLuck > 0 && this.processData.containerType == GoodsContainerType.Outfit)
            {
                this.mLuck.text = string.Format("{0} {1}", ManualLangCommon.GetString(13900), pEqData.curLuck);
            }
            else
            {
                this.mLuck.text = string.Empty;
            }
            // The gem slots are rebuilt from scratch on every bind, so no earlier slot contents
            // survive.
            if (pEqData.gemHoleNum <= 0)
            {
                this.mGems.container.Clear();
            }
            else
            {
                // _moduleId is assigned before OwnerModule loads the slot prefab; RefreshShow
                // assigns the same value.
                this._moduleId = XBModuleDefine.DefineOutfitProcess.MODULE_ID;
                OutfitSmallGemItem gemPrefab = SteinGeneralUtils.EnsureComponent<OutfitSmallGemItem>(this.OwnerModule.LoadGameObject("outfit_small_gem_item"));
                this.mGems.SetPrefab(gemPrefab);

                this.mGems.container.Clear();
                // Requests gemHoleNum slots, then the loop fills slots by holeIndex. For example,
                // 4 holes with gems in holes 0 and 2 give icons in slots 0 and 2 only. Each
                // holeIndex must address an existing slot, because the result is cast and used
                // without a check.
                CommonTools.AddNullItemForContain(this.mGems, pEqData.gemHoleNum);
                this.mGems.container.Reposition();
                for (int i = 0; i < pEqData.gemList.Count; i++)
                {
                    ProtoGoodsCommon.GoodsEquipmentGemItem cell = pEqData.gemList[i];
                    OutfitSmallGemItem item = this.mGems.container.GetItem(cell.holeIndex) as OutfitSmallGemItem;
                    item.SetContentImpl(cell);
                }
            }
            // Runs only in the equipment branch, because RefreshShow casts the data to
            // EquipmentData.
            RefreshShow();
        }
        else
        {
            // The count comes from the whole bag by goodsId rather than from this cell's stack,
            // e.g. a total of 1 leaves the label blank.
            ItemManager pTpItemMgr = RoleCharacter.GetInstance().RolePlayer.itemManager;
            int itemNum = pTpItemMgr.GetItemNumByGoodsId(processData.itemData.data.goodsId);
            if (itemNum > 1)
            {
                mItemCountLabel.text = itemNum.ToString();
            }
            else
            {
                mItemCountLabel.text = string.Empty;
            }
            this.mScrId = processData.itemData.data.goodsId;
            this.mOutfitSpritego.SetActive(false);
        }

        this.outfitName.text = processData.itemData.data.name;
        CommonTools.SetQuality(this.frame, processData.itemData.data.qualityType);
        this.icon.IconID = processData.itemData.data.imageId;
        CommonTools.SetGoodsLevel(this.outfitLevel, processData.itemData);
        CommonTools.SetGoodsEffect(this.outfitEffect, processData.itemData.data.effectId);
        // The marker is recomputed after every bind, for equipment and other goods alike.
        this.OnPointRefresh();
    }

    /// <summary>
    /// Unity callback. Removing each handler before adding it keeps a single subscription per
    /// event, even when SetContentImpl has already subscribed.
    /// </summary>
    public void OnEnable()
    {
        if (processData != null && processData.itemData != null)
        {
            processData.itemData.OnItemChangeEvt -= this.HandleOnItemChangeEvt;
            processData.itemData.OnItemChangeEvt += this.HandleOnItemChangeEvt;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= this.OnGoodsAndTockenUpdateInvoke;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += this.OnGoodsAndTockenUpdateInvoke;
    }

    /// <summary>
    /// Mirrors OnEnable, so a disabled row stops receiving item and goods events.
    /// </summary>
    public void OnDisable()
    {
        if (processData != null && processData.itemData != null)
        {
            processData.itemData.OnItemChangeEvt -= this.HandleOnItemChangeEvt;
        }
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= this.OnGoodsAndTockenUpdateInvoke;
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public void RefreshShow()
    {
        _moduleId = XBModuleDefine.DefineOutfitProcess.MODULE_ID;
        // The tab comes from the open main processing UI, then from the god processing UI, and
        // defaults to 0 when neither is open. Tab 2 shows the gems and hides precision, tab 3
        // changes nothing, and every other value hides the gems and shows precision only when
        // precisionLevel > 0.
        int curProcessType = 0;
        OutfitProcessUI outfitPro = this.OwnerModule.GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN) as OutfitProcessUI;
        if (outfitPro != null)
        {
            curProcessType = outfitPro.curProcessType;
        }
        else
        {
            OutfitGodProcessUI outfitgod = this.OwnerModule.GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD) as OutfitGodProcessUI;
            if (outfitgod != null)
            {
                curProcessType = outfitgod.curProcessType;
            }
        }

        // Not null-checked, so bound data must already be EquipmentData; SetContentImpl calls this
        // only from its equipment branch.
        EquipmentData pEqData = this.processData.itemData.data as EquipmentData;
        //根据界面显示 屏蔽或打开工艺ui
        switch (curProcessType)
        {
            case 0://强化
                this.mGems.widgetGo.SetActive(false);
                this.outfitPrecision.gameObject.SetActive(pEqData.precisionLevel > 0);
                break;
            case 1://洗练
                this.mGems.widgetGo.SetActive(false);
                this.outfitPrecision.gameObject.SetActive(pEqData.precisionLevel > 0);
                break;
            case 2: //镶嵌
                this.mGems.widgetGo.SetActive(true);
                this.outfitPrecision.gameObject.SetActive(false);
                break;
            case 3: //合成 不需要
                break;
            case 4:
                this.mGems.widgetGo.SetActive(false);
                this.outfitPrecision.gameObject.SetActive(pEqData.precisionLevel > 0);
                break;
            default:
                this.mGems.widgetGo.SetActive(false);
                this.outfitPrecision.gameObject.SetActive(pEqData.precisionLevel > 0);
                break;
        }
    }

    /// <summary>
    /// Token and goods changes can change what is affordable, so only the marker is recomputed.
    /// </summary>
    private void OnGoodsAndTockenUpdateInvoke()
    {
        this.OnPointRefresh();
    }



    /// <summary>
    /// Hides the marker, resolves the tab the same way RefreshShow does, and shows the marker only
    /// when that tab's checks pass. Tabs other than 0, 2, 6 and 8 leave it hidden. Each handled tab
    /// returns early unless the item data is EquipmentData.
    /// </summary>
    public void OnPointRefresh()
    {
        mPoint.SetActive(false);
        int curProcessType = 0;
        OutfitProcessUI outfitPro = this.OwnerModule.GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN) as OutfitProcessUI;
        if (outfitPro != null)
        {
            curProcessType = outfitPro.curProcessType;
        }
        else
        {
            OutfitGodProcessUI outfitgod = this.OwnerModule.GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD) as OutfitGodProcessUI;
            if (outfitgod != null)
            {
                curProcessType = outfitgod.curProcessType;
            }
        }

        switch (curProcessType)
        {
            case 0:
                #region 强化

                if (processData == null || processData.itemData == null || processData.itemData.data == null || !(processData.itemData.data is EquipmentData))
                {
                    return;
                }
                EquipmentData pEqData = processData.itemData.data as EquipmentData;
                // Strength is capped by the role level, e.g. strength 50 at role level 50 keeps
                // the marker hidden.
                if (pEqData.curStrengthLevel >= RoleCharacter.GetInstance().RolePlayer.Level)
                {
                    mPoint.SetActive(false);
                    return;
                }
                else
                {
                    if (pEqData.secondType == 10)
                    {
                        //如果是项链，需要判断是否有情缘
                        if (string.IsNullOrEmpty(RoleCharacter.GetInstance().RolePlayer.MarriageInfo))
                        {
                            mPoint.SetActive(false);
                            return;
                        }
                    }
                    // Evaluated only when some cost exists; if both lists are empty or null the
                    // marker stays hidden. Tokens are checked first, then each material through
                    // IsSuperReachGoods, and the first shortfall stops the checks.
                    if ((pEqData.strengthenGoods != null && pEqData.strengthenGoods.Count > 0) || (pEqData.strengthenTokens != null && pEqData.strengthenTokens.Count > 0))
                    {
                        bool isCanStrength = true;
                        for (int i = 0; i < pEqData.strengthenTokens.Count; i++)
                        {
                            if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(pEqData.strengthenTokens[i].type) < pEqData.strengthenTokens[i].num)
                            {
                                isCanStrength = false;
                                break;
                            }
                        }
                        if (isCanStrength)
                        {
                            for (int i = 0; i < pEqData.strengthenGoods.Count; i++)
                            {
                                if (!CommonTools.IsSuperReachGoods(pEqData.strengthenGoods[i].type, pEqData.strengthenGoods[i].num, GoodsDataType.Material, false))
                                {
                                    isCanStrength = false;
                                    break;
                                }
                            }
                        }
                        mPoint.SetActive(isCanStrength);
                    }
                }
                #endregion
                break;
            case 2:
                #region 镶嵌
                if (processData == null || processData.itemData == null || processData.itemData.data == null || !(processData.itemData.data is EquipmentData))
                {
                    return;
                }

                EquipmentData pEqData1 = processData.itemData.data as EquipmentData;
                if (pEqData1.gemHoleNum <= 0)
                {
                    return;
                }
                // Counts usable holes. The last gemLockList.Count holes are gated: hole i maps to
                // lock entry gemHoleNum - i - 1 and counts only when curStrengthLevel reaches that
                // entry. Example: 5 holes, locks [30, 60] and strength 40 count holes 0–2; hole 3
                // maps to 60 and is skipped, hole 4 maps to 30 and counts, giving 4.
                int ableInlayNumber = 0;
                for (int i = 0; i < pEqData1.gemHoleNum; i++)
                {
                    if (OutfitDataManager.GetInstance().gemLockList.Count > 0)
                    {
                        if (pEqData1.gemHoleNum - i <= OutfitDataManager.GetInstance().gemLockList.Count)
                        {
                            int lockIndex = pEqData1.gemHoleNum - i - 1;
                            if (lockIndex >= 0)
                            {
                                if (pEqData1.curStrengthLevel < OutfitDataManager.GetInstance().gemLockList[lockIndex])
                                {
                                    continue;
                                }
                            }
                        }
                    }
                    ableInlayNumber++;
                }


                // A usable empty hole shows the marker when the bag holds a gem of the equipment's
                // gemType whose level has a consume entry affordable in Coin. Only the first
                // matching bag gem is checked.
                if (ableInlayNumber > pEqData1.gemList.Count)
                {
                    List<ItemCell> gemItemList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Gem);
                    ItemCell gem = gemItemList.Find((o) => o.data.secondType == pEqData1.gemType);
                    if (gem != null)
                    {
                        GemConsumeItem consumeItem = OutfitDataManager.GetInstance().GetGemConsumeList().Find((o) => o.mGemLevel == gem.data.level);
                        if (consumeItem != null)
                        {
                            bool isReachToken = consumeItem.mGemmosaicConsume <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Coin);
                            if (isReachToken)
                            {
                                mPoint.SetActive(true);
                                return;
                            }
                        }
                    }
                }
                // Upgrade check for each inlaid gem: the bag must hold at least srcNum - 1 of that
                // gem, e.g. srcNum 3 needs 2, plus the formula fee in Coin. Gems without a formula
                // are skipped.
                for (int i = 0; i < pEqData1.gemList.Count; i++)
                {
                    ProtoGoodsCommon.GoodsEquipmentGemItem gem = pEqData1.gemList[i];
                    ProtoGoods.GoodsMixFormulaItem goodItem = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(gem.goodsId);
                    if (goodItem == null)
                    {
                        continue;
                    }
                    int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(gem.goodsId);
                    //材料数量满足且绑定元宝满足
                    if ((goodItem.srcNum - 1) <= num && goodItem.fee <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Coin))
                    {
                        mPoint.SetActive(true);
                        return;
                    }
                }
                // Replacement check: the marker shows if the bag has a gem of the same gemType at
                // a higher level than an inlaid gem, and its consume cost is affordable in Coin.
                List<ItemCell> gemItemList1 = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Gem);
                for (int i = 0; i < pEqData1.gemList.Count; i++)
                {
                    ProtoGoodsCommon.GoodsEquipmentGemItem gem = pEqData1.gemList[i];
                    ItemCell cell = gemItemList1.Find((o) => o.data.secondType == pEqData1.gemType && o.data.level > gem.level);
                    if (cell == null)
                    {
                        continue;
                    }
                    GemConsumeItem consumeItem = OutfitDataManager.GetInstance().GetGemConsumeList().Find((o) => o.mGemLevel == cell.data.level);
                    if (consumeItem == null)
                    {
                        continue;
                    }
                    bool isReachToken = consumeItem.mGemmosaicConsume <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Coin);
                    if (isReachToken)
                    {
                        mPoint.SetActive(true);
                        return;
                    }
                }
                #endregion
                break;
            case 6:
                #region 战神升级
                if (processData == null || processData.itemData == null || processData.itemData.data == null || !(processData.itemData.data is EquipmentData))
                {
                    return;
                }
                // The upgrade entry is found by goodsId. The marker shows only if the upgraded
                // item's level is within the role level and CommonTools.ReachForTockenAndGoodsLite
                // accepts the materials.
                ProtoEquipmentMake.MakeUpgradeItem pMakeGodItem = null;
                if (OutfitDataManager.GetInstance().mMakeGod != null)
                {
                    pMakeGodItem = OutfitDataManager.GetInstance().mMakeGod.Find((o) => o.goodsId == processData.itemData.data.goodsId);
                }

                if (pMakeGodItem != null && pMakeGodItem.upgradeGoodsItem != null && pMakeGodItem.upgradeGoodsItem.goodsLiteItem != null)
                {
                    if (pMakeGodItem.upgradeGoodsItem.goodsLiteItem.level > RoleCharacter.GetInstance().RolePlayer.Level)
                    {
                        return;
                    }
                    if (!CommonTools.ReachForTockenAndGoodsLite(pMakeGodItem.materialItem))
                    {
                        return;
                    }
                    mPoint.SetActive(true);
                }
                #endregion
                break;
            case 8: //飞升
                if (processData == null || processData.itemData == null || processData.itemData.data == null || !(processData.itemData.data is EquipmentData))
                {
                    return;
                }

                EquipmentData pData = processData.itemData.data as EquipmentData;
                // Applies only to equipment flagged as both isSuperGod and isFly. Items in the
                // Outfit container and items elsewhere are checked by separate OutfitDataManager
                // methods.
                if (pData.isSuperGod == false || pData.isFly == false)
                {
                    return;
                }
                if (pData.containerType == (int)GoodsContainerType.Outfit)
                {
                    bool show = OutfitDataManager.GetInstance().IsFlyRed(pData.secondType);
                    mPoint.SetActive(show);
                }
                else
                {
                    bool show = OutfitDataManager.GetInstance().IsFlyRed2(pData.secondType);
                    mPoint.SetActive(show);
                }
                break;
        }

    }

    /// <summary>
    /// Redraws only what the update type touches, and types not listed are ignored. Precision and
    /// Bless only turn their widget on or set text and never clear it. Data rebinds everything
    /// through SetContentImpl.
    /// </summary>
    private void HandleOnItemChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        //强化等级变更
        if (type == ItemCellUpdateType.Name)
        {
            this.outfitStrength.gameObject.SetActive(true);
            outfitStrength.text = "[00ff00]+" + (processData.itemData.data as EquipmentData).curStrengthLevel;
            outfitName.text = processData.itemData.data.name;
        }
        else if (type == ItemCellUpdateType.Precision)//洗练等级变更
        {
            //显示洗练下的点
            if ((processData.itemData.data as EquipmentData).precisionLevel > 0)
            {
                this.outfitPrecision.gameObject.SetActive(true);
                outfitPrecision.text = string.Format("[00ff00]{0}", (processData.itemData.data as EquipmentData).precisionLevel);
            }
        }
        else if (type == ItemCellUpdateType.Bless) //幸运值
        {
            if ((processData.itemData.data as EquipmentData).canBless && processData.containerType == GoodsContainerType.Outfit)
            {
                this.mLuck.text = string.Format("{0} {1}", ManualLangCommon.GetString(13900), (processData.itemData.data as EquipmentData).curLuck);
            }
        }
        else if (type == ItemCellUpdateType.Data)
        {
            // SetContentImpl removes and re-adds this same handler on the same item while this
            // callback is running.
            this.SetContentImpl(this.processData);
        }
        else if (type == ItemCellUpdateType.Inlay)
        {
            //镶嵌成功后更新
            EquipmentData pEqData = processData.itemData.data as EquipmentData;
            // Same slot rebuild as in SetContentImpl but without loading a prefab, so it relies on
            // an earlier bind having already set one.
            mGems.container.Clear();
            CommonTools.AddNullItemForContain(mGems, pEqData.gemHoleNum);
            mGems.container.Reposition();
            for (int i = 0; i < pEqData.gemList.Count; i++)
            {
                ProtoGoodsCommon.GoodsEquipmentGemItem item = pEqData.gemList[i];
                OutfitSmallGemItem cellItem = mGems.container.GetItem(item.holeIndex) as OutfitSmallGemItem;
                cellItem.SetContentImpl(item);
            }
        }
    }

    /// <summary>
    /// Non-gem rows raise item event 0 and become the only highlighted sibling. Gem rows raise
    /// event 1 and ask the processing module for a tip on this row's id.
    /// </summary>
    public void OnItemSelect()
    {
        if (processData.itemData.data.type != GoodsDataType.Gem) //如果是装备，进行炫耀
        {
            base.InvokeItemEvent(0);
            SetItemBgHighLight(this.gameObject);
        }
        else //如果是宝石，打开详情，进行普通操作
        {
            base.InvokeItemEvent(1);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.CLICK_TIP, this.id);
        }
    }

    public void OnClickIcon()
    {
        OnItemSelect();

        // God weapon data opens the GodWeapon UI with the manager's current weapon, not this row's
        // item.
        if (this.processData.itemData.data is GodWeaponEquipmentData)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, XBModuleDefine.DefineGodWeapon.UI_MAIN, new GodWeaponData[] { GodWeaponManager.GetInstance().CurrentGodWeapon });
        }
        else
        {
            ItemCell tmpCell = this.processData.itemData;
            if (tmpCell != null && tmpCell.data != null)
            {
                // Looks up a fresh cell by instance id, first in the equipment manager and then in
                // the bag. If neither manager knows the id, the tip opens with the bound cell.
                GameRolePlayer pPlayer = RoleCharacter.GetInstance().RolePlayer;
                ItemCell newObject = null;
                //装备
                newObject = pPlayer.equipmentmanager.GetCellByInstanceId(tmpCell.instanceId);
                //非装备
                if (null == newObject) newObject = pPlayer.itemManager.GetItemCellById(tmpCell.instanceId);
                //小贴士
                if (newObject != null) TipsUtils.OpenTips(TipsSource.RoleOutfitBag, newObject);
                else TipsUtils.OpenTips(TipsSource.RoleOutfitBag, tmpCell);
            }
        }
    }

    private void SetItemBgHighLight(GameObject obj)
    {
        // Turns off the highlight on every sibling under the same parent, then lights this row.
        // Each sibling needs an item_bg/item_bg_highlight child path.
        Transform tmpTrans = obj.transform.parent;
        for (int i = 0; i < tmpTrans.childCount; i++)
        {
            tmpTrans.GetChild(i).transform.Find("item_bg").transform.Find("item_bg_highlight").gameObject.SetActive(false);
        }
        mHeihLightgo.SetActive(true);
    }

    /// <summary>
    /// Lights this row's highlight without clearing the siblings' highlights.
    /// </summary>
    public void SetItemMask()
    {
        mHeihLightgo.SetActive(true);
    }
}
