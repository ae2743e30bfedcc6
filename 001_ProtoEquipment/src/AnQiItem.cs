/*
 * Drives one list entry of a UI that shows a ProtoAnqi.AnqiDataItem: its icon, quality, type
 * sprite, star count, name, level, worn marker and a small red point. OnAdd hooks the entry to
 * RoleCharacter and AnQiManager events, and OnRemove unhooks the same handlers, so while attached
 * any goods, inlay, wear, cast, upgrade or break change re-runs the matching refresh.
 * OnPostWidgetAssemble must cache the child widgets before SetContentImpl binds data, because
 * every refresh writes to those cached fields. Which red point check runs depends on which tab
 * toggle is on in the open AnQiMainUI, and each check also reports a state to RedPointSystem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

public class AnQiItem : ASUIItemBase
{
    #region UI组件
    /// <summary>
    /// Each widget field is set in OnPostWidgetAssemble from the child's GameObject name, and stays
    /// null if no child has that name.
    /// </summary>
    UIIcon mIcon;
    UILabel mName;
    UILabel mStar;
    UILabel mGrade;
    GameObject mEquip;
    GameObject mPoint;
    UISprite mQuality;
    UISprite mType;
    GameObject mBg;
    GameObject mCover;
    #endregion

    /// <summary>
    /// The bound data object is null before SetContentImpl runs and after OnRemove, which is why
    /// the event handlers check it before use.
    /// </summary>
    public ProtoAnqi.AnqiDataItem mAnQiItem;

    public override void OnAdd()
    {
        base.OnAdd();
        // Clears data left from an earlier binding, since an entry may be added and removed again;
        // handlers fired before SetContentImpl see null and skip.
        mAnQiItem = null;

        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
        AnQiManager.GetInst().OnAnQiItemChangeInvoke += OnAnQiItemChange;
        AnQiManager.GetInst().OnMosaicChangeInvoke += OnGoodsAndTockenUpdateInvoke;
        AnQiManager.GetInst().OnActiveAdornInvoke += Adorn;
        AnQiManager.GetInst().OnAnqiCastReq += OnPointCast;
        AnQiManager.GetInst().OnAnqiUpgrade += OnPointUpAndBreak;
        AnQiManager.GetInst().OnAnqiBreak += OnPointUpAndBreak;
        // SetLv is added after OnPointUpAndBreak on both events, so on an upgrade or break this
        // entry checks its red point before rewriting the level label.
        AnQiManager.GetInst().OnAnqiUpgrade += SetLv;
        AnQiManager.GetInst().OnAnqiBreak += SetLv;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        mAnQiItem = null;

        // Every subscription made in OnAdd is removed here with the same handler, so a removed
        // entry no longer reacts to manager or goods events.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        AnQiManager.GetInst().OnAnQiItemChangeInvoke -= OnAnQiItemChange;
        AnQiManager.GetInst().OnMosaicChangeInvoke -= OnGoodsAndTockenUpdateInvoke;
        AnQiManager.GetInst().OnActiveAdornInvoke -= Adorn;
        AnQiManager.GetInst().OnAnqiCastReq -= OnPointCast;
        AnQiManager.GetInst().OnAnqiUpgrade -= OnPointUpAndBreak;
        AnQiManager.GetInst().OnAnqiBreak -= OnPointUpAndBreak;
        AnQiManager.GetInst().OnAnqiUpgrade -= SetLv;
        AnQiManager.GetInst().OnAnqiBreak -= SetLv;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Matching is by exact child name; any other name falls to default and is ignored.
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":                        //名字
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Star":                  //星级
                mStar = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grade":                  //等级
                mGrade = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HasEquip":                //已装备
                mEquip = widget.widgetGo;
                break;
            case "Point":                //小红点
                mPoint = widget.widgetGo;
                break;
            case "Quality":                //品质
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "btn":
                mBg = widget.widgetGo;
                // Assigning onClick replaces any earlier click handler on this object rather than
                // adding one.
                UIEventListener.Get(mBg).onClick = ClickItem;
                break;
            case "Type":
                mType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Cover":
                mCover = widget.widgetGo;
                UIEventListener.Get(mCover).onClick = ClickCover;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // A null content keeps whatever the entry showed before.
        if (content == null)
        {
            return;
        }
        mAnQiItem = content as ProtoAnqi.AnqiDataItem;
        mIcon.IconID = mAnQiItem.iconId;
        CommonTools.SetQuality(mQuality, mAnQiItem.quality);//品质
        mType.spriteName = CommonTools.GetSpriteNameByType(mAnQiItem.anqiType);//类型
        mStar.text = mAnQiItem.star.ToString();//星级
        // The selection toggle mirrors whether this data is the manager's current one, so a reused
        // entry does not keep a stale highlight.
        if (AnQiManager.GetInst().GetCurAnQi() == mAnQiItem)
        {
            mBg.GetComponent<UIToggle>().Set(true);
        }
        else
        {
            mBg.GetComponent<UIToggle>().Set(false);
        }
        mName.text = CommonTools.GetColorByQuality(mAnQiItem.quality) + mAnQiItem.anqiName;//名字
        // The icon and type sprites are reset to colour here and again in OnPointRefresh.
        ColorUtils.GraySprite(mIcon.UISprite, false);
        ColorUtils.GraySprite(mType, false);
        // The red point is evaluated first, then the worn marker and level; all three read the
        // mAnQiItem set above.
        OnGoodsAndTockenUpdateInvoke();
        Adorn();//已装备
        SetLv();//等级
    }

    private void SetLv()
    {
        if (mAnQiItem != null)
        {
            // A level of 0 or below leaves the label empty; level 7 shows "7".
            mGrade.text = (mAnQiItem.dataItem.level > 0)
                ? mAnQiItem.dataItem.level.ToString()
                : string.Empty;
        }
    }

    private void Adorn()
    {
        if (mAnQiItem != null)
        {
            mEquip.SetActive(mAnQiItem.wear);
        }
    }

    private void OnAnQiItemChange(int id)
    {
        // Only a change for this entry's own anqiId rebinds; the same object is passed back in, so
        // the whole display is rebuilt from its current fields.
        if ( mAnQiItem !=null&& mAnQiItem.anqiId == id)
        {
            SetContentImpl(mAnQiItem);
        }
    }
    #region 小红点
    //更新小红点提示
    private void OnGoodsAndTockenUpdateInvoke()
    {
        // Reads the tab toggles of the open main UI, so it expects that UI to be open whenever
        // goods, tokens or inlays change.
        AnQiMainUI f = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAnQi.MODULE_ID, 0) as AnQiMainUI;
        // The point is hidden first; each toggle that is on then runs its own check, and when more
        // than one is on, a later check overrides an earlier one.
        mPoint.SetActive(false);

        if (f.mLingYuBtn.GetComponent<UIToggle>().value)
        {
            
            this.OnPointRefresh();
        }

        if (f.mAnQiBtn.GetComponent<UIToggle>().value)
        {
            
            this.OnPointUpAndBreak();
        }

        if (f.mCastToggle.GetComponent<UIToggle>().value)
        {
            
            this.OnPointCast();
        }
    }

    public void OnPointRefresh()
    {
        ColorUtils.GraySprite(this.mIcon.UISprite, false);
        ColorUtils.GraySprite(this.mType, false);

        // Point and cover start hidden and stay hidden when no data is bound or the slot
        // conditions below fail.
        this.mPoint.SetActive(false);
        this.mCover.SetActive(false);
        if (this.mAnQiItem != null)
        {
            List<ItemCell> list = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.AccCoreItem);
            List<ItemCell> list2 = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.AccItem);
            // num counts filled slots (goodsBaseItem set) and num2 counts unlocked slots, both
            // over anqiGoodsAccItem.
            int num = 0;
            for (int i = 0; i < this.mAnQiItem.anqiGoodsAccItem.Count; i++)
            {
                if (this.mAnQiItem.anqiGoodsAccItem[i].goodsBaseItem != null)
                {
                    num++;
                }
            }
            int num2 = 0;
            for (int j = 0; j < this.mAnQiItem.anqiGoodsAccItem.Count; j++)
            {
                if (this.mAnQiItem.anqiGoodsAccItem[j].unlock)
                {
                    num2++;
                }
            }
            // The point is only considered while a slot is still free, the level has reached
            // accOpenLevel, at least one slot is unlocked and the item is worn. Example: coreSlot
            // 1 and normalSlot 2 with 2 filled slots gives 2 < 3, so the check goes on.
            if (num < this.mAnQiItem.coreSlot + this.mAnQiItem.normalSlot && 
                this.mAnQiItem.anqiGoodsAccItem.Count > 0 && 
                this.mAnQiItem.dataItem.level >= AnQiManager.GetInst().Anqidata.accOpenLevel && num2 > 0 &&
                    this.mAnQiItem.wear)
            {
                ProtoAnqi.AnqiGoodsAccItem anqiGoodsAccItem = null;
                // With core slots and core items in the bag, the first filled slot whose item type
                // is 13 is looked for; if none is found the point is shown and red point 29 is
                // raised.
                if (this.mAnQiItem.coreSlot > 0 && list.Count > 0)
                {
                    for (int k = 0; k < this.mAnQiItem.anqiGoodsAccItem.Count; k++)
                    {
                        if (this.mAnQiItem.anqiGoodsAccItem[k].goodsBaseItem != null && this.mAnQiItem.anqiGoodsAccItem[k].goodsBaseItem.commonItem.type == 13)
                        {
                            anqiGoodsAccItem = this.mAnQiItem.anqiGoodsAccItem[k];
                            break;
                        }
                    }
                    if (anqiGoodsAccItem == null && list.Count > 0)
                    {
                        this.mPoint.SetActive(true);
                        RedPointSystem.GetInstance().OnRedPointNomrmalChange(29, true, null);
                    }
                    else
                    {
                        this.mPoint.SetActive(false);
                    }
                }
                // When the core check did not light the point, an empty unlocked slot plus a bag
                // AccItem whose secondType equals this anqiType also lights it; the first such
                // slot returns at once.
                if (!this.mPoint.activeSelf)
                {
                    for (int l = 0; l < this.mAnQiItem.anqiGoodsAccItem.Count; l++)
                    {
                        if (this.mAnQiItem.anqiGoodsAccItem[l].goodsBaseItem == null && this.mAnQiItem.anqiGoodsAccItem[l].unlock && 
                            list2.Count > 0 && list2.Find((ItemCell o) => o.data.secondType == this.mAnQiItem.anqiType) != null)
                        {
                            this.mPoint.SetActive(true);
                            RedPointSystem.GetInstance().OnRedPointNomrmalChange(29, true, null);
                            return;
                        }
                    }
                    // No free slot matched, so the point is hidden; this method never sets red
                    // point 29 to false.
                    this.mPoint.SetActive(false);
                }
            }
        }
    }

    public void OnPointCast()
    {
        if (this.mAnQiItem == null)
        {
            return;
        }
        // An anqiId of 0 returns before the Castlist lookup, leaving the point as it was.
        if (this.mAnQiItem.anqiId == 0)
        {
            return;
        }
        ProtoAnqi.AnqiCastNotifyDataItem anqiCastNotifyDataItem = AnQiManager.GetInst().Castlist[this.mAnQiItem.anqiId];
        // Without cast goods data, or below castOpenLevel, the point is hidden.
        if (this.mAnQiItem.castDataItem.castGoodsItem == null || this.mAnQiItem.dataItem.level < AnQiManager.GetInst().Anqidata.castOpenLevel)
        {
            this.mPoint.SetActive(false);
            return;
        }
        bool flag = false;
        bool flag2 = false;
        // Each cast level entry is tested in order: flag is true when the entry lists goods and
        // the player holds at least the number of every one; flag2 is used only when it lists no
        // goods, and is true when every token amount is affordable.
        for (int i = 0; i < anqiCastNotifyDataItem.items.Count; i++)
        {
            ProtoAnqi.AnqiCastLevelDataItem anqiCastLevelDataItem = anqiCastNotifyDataItem.items[i];
            if (anqiCastLevelDataItem.castGoodsItem.goodses.Count != 0)
            {
                flag = true;
                for (int j = 0; j < anqiCastLevelDataItem.castGoodsItem.goodses.Count; j++)
                {
                    ProtoGoodsCommon.GoodsLiteItem goodsLiteItem = anqiCastLevelDataItem.castGoodsItem.goodses[j];
                    int itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goodsLiteItem.goodsId, false, false);
                    int number = goodsLiteItem.number;
                    // Example: a goods entry needing 5 when the player has 3 sets flag false and
                    // stops checking this entry's goods.
                    if (itemNumByGoodsIdAndType < number)
                    {
                        flag = false;
                        break;
                    }
                }
            }
            // The goodses.Count == 0 term in the loop condition keeps the token loop from running
            // for entries priced in goods.
            for (int k = 0; anqiCastLevelDataItem.castGoodsItem.goodses.Count == 0 && k < anqiCastLevelDataItem.castGoodsItem.tokens.Count; k++)
            {
                ProtoCommon.TokenTypeValueItem tokenTypeValueItem = anqiCastLevelDataItem.castGoodsItem.tokens[k];
                int moneyValueByType = MoneyManager.getInstance().GetMoneyValueByType(tokenTypeValueItem.type);
                int num = tokenTypeValueItem.num;
                if (moneyValueByType < num)
                {
                    flag2 = false;
                    break;
                }
                flag2 = true;
            }
            // The first affordable entry shows the point, raises red point 66 and returns; each
            // unaffordable entry hides the point and lowers 66, so when entries exist but none is
            // affordable, both end false.
            if (flag || flag2)
            {
                this.mPoint.SetActive(true);
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(66, true, null);
                return;
            }
            else
            {
                this.mPoint.SetActive(false);
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(66, false, null);
            }
        }
    }

    public void OnPointUpAndBreak()
    {
        if (this.mAnQiItem == null)
        {
            return;
        }
        if (this.mAnQiItem.anqiId == 0)
        {
            return;
        }
        // The upgrade list is read by anqiId; only the entry whose level equals the current level
        // is tested, and only if changeAttrItems is not empty.
        ProtoAnqi.AnqiUpgradeNotifyDataItem anqiUpgradeNotifyDataItem = AnQiManager.GetInst().Uplist[this.mAnQiItem.anqiId];
        for (int i = 0; i < anqiUpgradeNotifyDataItem.items.Count; i++)
        {
            ProtoAnqi.AnqiUpgradeLevelDataItem anqiUpgradeLevelDataItem = anqiUpgradeNotifyDataItem.items[i];
            if (this.mAnQiItem.dataItem != null && this.mAnQiItem.dataItem.changeAttrItems.Count != 0 && anqiUpgradeLevelDataItem.level == this.mAnQiItem.dataItem.level)
            {
                int num = 0;
                int num2 = 1;
                int num3 = 0;
                int num4 = 1;
                // needBreak picks the material: breakItem when a break is due, otherwise
                // upgradeItem. Example: upgradeItem asks for 10 and the player holds 12, so red
                // point 63 is raised and the point shown.
                if (this.mAnQiItem.dataItem.needBreak)
                {
                    if (anqiUpgradeLevelDataItem.breakItem != null)
                    {
                        num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(anqiUpgradeLevelDataItem.breakItem.goodsId, false, false);
                        num2 = anqiUpgradeLevelDataItem.breakItem.number;
                        if (num >= num2)
                        {
                            RedPointSystem.GetInstance().OnRedPointNomrmalChange(63, true, null);
                            this.mPoint.SetActive(true);
                            return;
                        }
                    }
                }
                else if (anqiUpgradeLevelDataItem.upgradeItem != null)
                {
                    num3 = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(anqiUpgradeLevelDataItem.upgradeItem.goodsId, false, false);
                    num4 = anqiUpgradeLevelDataItem.upgradeItem.number;
                    if (num3 >= num4)
                    {
                        RedPointSystem.GetInstance().OnRedPointNomrmalChange(63, true, null);
                        this.mPoint.SetActive(true);
                        return;
                    }
                }
            }
            // Any entry that does not return above ends here, hiding the point and lowering 63, so
            // the last entry tested decides the state when nothing was affordable.
            this.mPoint.SetActive(false);
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(63, false, null);
        }
    }
    #endregion
    #region 点击事件
    //点击法宝-显示法阵
    public void ClickItem(GameObject pObj)
    {
        // Turns this entry's toggle on, then raises the item event with index 0 through the base
        // class.
        mBg.GetComponent<UIToggle>().Set(true);
        InvokeItemEvent(0);
    }
    //点击法阵锁
    public void ClickCover(GameObject pObj)
    {
        // Message 9052 is shown for 3 seconds only when the slot list is null; otherwise a click
        // on the cover does nothing.
        if (mAnQiItem.anqiGoodsAccItem == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(9052, false), 3f);
        }
    }
    #endregion

    //重置法宝
    public void ResetToggel()
    {
        // Clears the selection toggle without raising an item event, unlike ClickItem.
        mBg.GetComponent<UIToggle>().Set(false);
    }
}
