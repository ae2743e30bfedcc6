/*
 * Drives the equipment blessing panel, which shows luck and attack before and after a bless, the
 * items a bless costs, and a list of tips. OnStart and ItemSelect take an OutfitProcessData and
 * switch between a full view, used when blessGood is null or empty, and a blessable view.
 * OnBlessBtnClick sends request 572. BlessResp plays a success or failure effect and, on a
 * positive result type, requests panel data with 571, which BlessPanel writes into the labels.
 * SetConsume works out affordability for red point 98 and runs again whenever the held count of a
 * cost item changes.
 */
using UnityEngine;
using System;
using Albenor.Commons.Network;

public class GodWeaponBlessUI : ASteinUIBase
{
    UILabel mScc;

    UIIcon mIcon;
    GameObject mEffect;
    CommonConsumeHelper mConsume1;
    CommonConsumeHelper mConsume2;

    /// <summary>
    /// Holds the selected item and its container. OnStart or ItemSelect sets it, and both requests
    /// and SetTop read it.
    /// </summary>
    OutfitProcessData mProcessData;

    /// <summary>
    /// Equipment data of the selected item. Its blessGood list decides between the full and
    /// blessable views and fills the cost slots.
    /// </summary>
    EquipmentData mCurrentOutfit;

    UILabel mLuckBefore;

    UILabel mAttackAfter;
    UILabel mAttackBefore;

    UILabel mTotalLuckAfter;
    UILabel mTotalLuckBefore;

    UILabel mLuckAfter;
    ContainerWidget mTipsContainer;

    GameObject mCanBlessObj;
    GameObject mBlessFullObj;
    UILabel mFullLuckLbl;
    UILabel mFullInfoLabel;
    private UILabel mOutfitLevel;
    UISprite mQualityFrame;
    private UILabel mOutfitName;
    GameObject mBtnPanelObj;
    GameObject mBlessEffect;
    /// <summary>
    /// Each effect proxy is created on first use in BlessResp and replayed afterwards, so each is
    /// built once per panel instance.
    /// </summary>
    ParticleEffectProxy effectProxySucc;
    ParticleEffectProxy effectProxyFailed;
    UILabel mPerBefore;
    UILabel mPerAfter;
    /// <summary>
    /// Widgets are matched by GameObject name. A name not listed here is ignored, and its field
    /// stays null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "succ":
                this.mScc = (widget as SUILableWidget).lable;
                break;
            case "luckBefore":
                mLuckBefore = (widget as SUILableWidget).lable;
                break;
            case "luckAfter":
                mLuckAfter = (widget as SUILableWidget).lable;
                break;
            case "totalLuckBefore":
                mTotalLuckBefore = (widget as SUILableWidget).lable;
                break;
            case "totalLuckAfter":
                mTotalLuckAfter = (widget as SUILableWidget).lable;
                break;
            case "attackBefore":
                mAttackBefore = (widget as SUILableWidget).lable;
                break;
            case "attackAfter":
                mAttackAfter = (widget as SUILableWidget).lable;
                break;
            case "outfit_bless_icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "bless_outfit_level":
                mOutfitLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "bless_outfit_name":
                mOutfitName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "bless_outfit_effect":
                mEffect = widget.widgetGo;
                break;
            case "Consume1":
                this.mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                this.mConsume1.Init(false,true);
                break;
            case "Consume2":
                this.mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                this.mConsume2.Init(false, true);
                break;
            case "outfit_bless_container":
                mTipsContainer = widget as ContainerWidget;
                break;
            case "CanBless":
                mCanBlessObj = widget.widgetGo;
                break;
            case "BlessFull":
                mBlessFullObj = widget.widgetGo;
                break;
            case "button_panel":
                mBtnPanelObj = widget.widgetGo;
                break;
            case "mFullLuckLabel":
                mFullLuckLbl = (widget as SUILableWidget).lable;
                break;
            case "mFullInfoLabel":
                mFullInfoLabel = (widget as SUILableWidget).lable;
                break;
            case "bless_outfit_frame":
                mQualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "bless_effect":
                mBlessEffect = widget.widgetGo;
                break;
            case "perBefore":
                mPerBefore = (widget as SUILableWidget).lable;
                break;
            case "perAfter":
                mPerAfter = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// Pairs the god weapon module id with UI 0, the same pair RefreshGodWeaponInfo uses to find
    /// the main UI.
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[] { XBModuleDefine.DefineGodWeapon.MODULE_ID, 0 };
        }
    }

    public override void OnStart(object param = null)
    {
        // A null param leaves every field as it was.
        if (null == param)
        {
            return;
        }

        mProcessData = param as OutfitProcessData;
        mCurrentOutfit = mProcessData.itemData.data as EquipmentData;
        // A null or empty blessGood shows the BlessFull view and hides the bless controls and the
        // tips list.
        if (mCurrentOutfit.blessGood == null||mCurrentOutfit.blessGood.Count==0)
        {
            mBlessFullObj.SetActive(true);
            mCanBlessObj.SetActive(false);
            mBtnPanelObj.SetActive(false);
            mTipsContainer.widgetGo.SetActive(false);
        }
        else
        {
            mBlessFullObj.SetActive(false);
            mCanBlessObj.SetActive(true);
            mBtnPanelObj.SetActive(true);
            mTipsContainer.widgetGo.SetActive(true);
        }
        SetConsume();
        SetTop();
        mBlessEffect.SetActive(false);
        // canBless hides the buttons even in the blessable view. ItemSelect gets the same effect
        // by passing canBless straight to SetActive.
        if (!mCurrentOutfit.canBless)
        {
            mBtnPanelObj.SetActive(false);
        }
        // Refreshes the shared info on the main UI after this panel's state is set.
        RefreshGodWeaponInfo();
    }

    private void SetTop()
    {
        CommonTools.SetQuality(mQualityFrame, mCurrentOutfit.qualityType); //边框
        mIcon.IconID = mCurrentOutfit.imageId;
        CommonTools.SetGoodsLevel(mOutfitLevel, mProcessData.itemData);
        CommonTools.SetGoodsEffect(mEffect, mCurrentOutfit.effectId);
        this.mOutfitName.text = mProcessData.itemData.data.name;
    }

    private void SetConsume()
    {
        // With no costs, both slots hide and red point 98 is switched off.
        if (mCurrentOutfit.blessGood == null||mCurrentOutfit.blessGood.Count==0)
        {
            mConsume1.gameObject.SetActive(false);
            mConsume2.gameObject.SetActive(false);
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(98, false);
            return;
        }
        mConsume1.gameObject.SetActive(true);
        // A single cost hides slot 2 up front. With two or more costs, the loop shows slot 2, and
        // every entry after the first goes into it.
        if (mCurrentOutfit.blessGood.Count == 1)
        {
            mConsume2.gameObject.SetActive(false);
        }
        // Stays true only if every cost is covered. Example: a money cost of 10 with 8 held gives
        // 10 > 8, so enabled becomes false and red point 98 turns off.
        bool enabled = true;
        for (int i = 0; i < mCurrentOutfit.blessGood.Count; i++)
        {
            ItemCell temp = CommonTools.GetItemCellForLite(mCurrentOutfit.blessGood[i]);
            if (i == 0)
            {
                mConsume1.SetItemCell(temp);
            }
            else
            {
                mConsume2.gameObject.SetActive(true);
                mConsume2.SetItemCell(temp);
            }
            // Money types compare against the MoneyManager balance, and other goods compare
            // against the held item count.
            if(temp.data.type== (int)ShoppingType.MONEY)
            { 
                if (temp.count > MoneyManager.getInstance().GetMoneyValueByType(temp.data.goodsId))
                {
                    enabled = false;
                }
            }
            else
            {
                int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(temp.data.goodsId, false, false);
                if (temp.count > num)
                {
                    enabled = false;
                }
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(98, enabled);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Subscribed here and removed in OnCloseComplete, so the cost slots follow inventory
        // changes between open and close.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += ItemNumChangeEvent;
        // Repeats the selection setup with the data OnStart stored, this time applying canBless
        // directly to the button panel.
        ItemSelect(this.mProcessData);
    }

    void ItemNumChangeEvent(ItemCellUpdateType type, ItemCell cell)
    {
        // These guards cover updates that arrive before OnStart has set the outfit or before the
        // consume widget is bound.
        if (cell == null || mConsume1 == null || cell.data == null||mCurrentOutfit==null || mCurrentOutfit.blessGood == null)
        {
            return;
        }
        for(int i=0;i< mCurrentOutfit.blessGood.Count; i++)
        {
            // Only a change to one of the bless cost goods triggers SetConsume, and the first
            // match is enough.
            if (mCurrentOutfit.blessGood[i].goodsId == cell.data.goodsId)
            {
                SetConsume();
                break;
            }
        }
        
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= ItemNumChangeEvent;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Each tip line from BlessPanel becomes one GodWeaponStringItem built from the string_item
        // prefab.
        GodWeaponStringItem prefab = Module.LoadGameObject("string_item").EnsureComponent<GodWeaponStringItem>();
        mTipsContainer.SetPrefab(prefab);
    }

    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
        }
    }

    public override string Displayer
    {
        get
        {
            return XBModuleDefine.DISPLAYER_MAIN;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    public void OnBlessBtnClick()
    {
        if (mProcessData == null)
        {
            return;
        }
        // Request 572 runs a bless on the selected item. BlessResp reads the matching response
        // type.
        var req = new ProtoEquipment.C0572_EquipmentLuckExecuteReqMessage();
        req.containerType = (int)mProcessData.containerType;
        req.goodsInstanceId = mProcessData.itemData.instanceId;
        req.positionType =  mProcessData.itemData.data.secondType;
        var netMsg = GameServerHelper.GetInstance().GetMessage(572);
        netMsg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(netMsg);
    }

    void SendLuckMessage()
    { 
        if (mProcessData == null)
        {
            return;
        }
        // Request 571 asks for panel data. BlessPanel reads the matching response type.
        var req = new ProtoEquipment.C0571_EquipmentLuckPanelReqMessage();
        req.containerType = (int)mProcessData.containerType;
        req.goodsInstanceId = mProcessData.itemData.instanceId;
        req.positionType = mProcessData.itemData.data.secondType;
        var netMsg = GameServerHelper.GetInstance().GetMessage(571);
        netMsg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(netMsg);
    }
    public void BlessResp(object param)
    {
        var recv = param as ProtoEquipment.C0572_EquipmentLuckExecuteRespMessage;
        // A positive type refreshes the panel data. Type 2 plays the success effect and any other
        // type plays the failure effect, and each one stops the other.
        if (recv.type > 0)
        {
            SendLuckMessage();
        }
        // The effect holder is shown for both outcomes.
        mBlessEffect.SetActive(true);

        if (recv.type == 2)
        {
            if (effectProxySucc == null)
            {
                effectProxySucc = new ParticleEffectProxy(mBlessEffect);
                effectProxySucc.SetAttachToPanel(true);
                effectProxySucc.SetScale(1.0f);
                effectProxySucc.Play(ParticleEffect.BLESS_SUCC.ToString(), false);
            }
            else
            {
                effectProxySucc.PlayEffAnim();
            }
            if (effectProxyFailed != null)
            {
                effectProxyFailed.Stop();
            }
        }
        else
        {
            if (effectProxyFailed == null)
            {
                effectProxyFailed = new ParticleEffectProxy(mBlessEffect);
                effectProxyFailed.SetAttachToPanel(true);
                effectProxyFailed.SetScale(1.0f);
                effectProxyFailed.Play(ParticleEffect.BLESS_FAILED.ToString(), false);
            }
            else
            {
                effectProxyFailed.PlayEffAnim();
            }
            if (effectProxySucc != null)
            {
                effectProxySucc.Stop();
            }
        }
        // Re-applies the full or blessable view from mCurrentOutfit, the same test OnStart uses.
        if (mCurrentOutfit.blessGood == null || mCurrentOutfit.blessGood.Count == 0)
        {
            mBlessFullObj.SetActive(true);
            mBtnPanelObj.SetActive(false);
            mCanBlessObj.SetActive(false);
            mTipsContainer.widgetGo.SetActive(false);
        }
        else
        {
            mBlessFullObj.SetActive(false);
            mBtnPanelObj.SetActive(true);
            mCanBlessObj.SetActive(true);
            mTipsContainer.widgetGo.SetActive(true);
        }
        RefreshGodWeaponInfo();
    }

    public void BlessPanel(object param)
    {
        var recv = param as ProtoEquipment.C0571_EquipmentLuckPanelRespMessage;
        // Reads mCurrentOutfit for current luck, so a selection must exist before this response is
        // handled.
        SetContent(recv.successRate, recv.totalLuck);
        // recv.info is used as a format string. Any {0} in it becomes 7b4051, and any other brace
        // pattern makes string.Format throw.
        mAttackBefore.text =string.Format("[524e66]" + recv.info, "7b4051");
        mAttackAfter.text = string.Format("[524e66]" + recv.nextInfo, "7b4051");
        mPerBefore.text = string.Format(ManualLangCommon.GetString(1000912), mCurrentOutfit.CurBlessPer);
        mPerAfter.text = string.Format(ManualLangCommon.GetString(1000912), recv.nextPrec);
        mFullInfoLabel.text = string.Format("[524e66]" + recv.info, "7b4051");
        // The tips are built as one newline-joined string and then split into entries: the base
        // tip, a level-loss line when lostLevelMin or lostLevelMax is positive (for example 1 and
        // 3), any detail, and a closing tip. Newlines inside detail also split it, and only its
        // first line carries the leading colour tag.
        var list = ManualLangCommon.GetString(GodWeaponSetting.GODWEAPON_LUCK_TIPS);
        if (recv.lostLevelMin > 0 || recv.lostLevelMax > 0)
        {
            list += "\n" + string.Format(ManualLangCommon.GetString(GodWeaponSetting.GODWEAPON_LUCK_TIPS_2), recv.lostLevelMin, recv.lostLevelMax);
        }
        if (!string.IsNullOrEmpty(recv.detail))
        {
            list += "\n[524e66]" + recv.detail;
        }
        list += "\n" + ManualLangCommon.GetString(GodWeaponSetting.GODWEAPON_LUCK_TIPS_3);
        // Clearing first keeps repeated responses from stacking old tips.
        this.mTipsContainer.container.Clear();
        this.mTipsContainer.SetContents(list.Split('\n'));
        this.mTipsContainer.container.Reposition();
        // Costs and red points are recomputed after every panel response, including the one that a
        // bless triggers.
        SetConsume();
        GodWeaponManager.GetInstance().RefreshRedPoint();
    }

    void SetContent(int successRate, int totalLuck)
    {
        mScc.text = string.Format("{0}%", successRate);
        // Each after value is the before value plus one. Example: curLuck 3 shows +3 before and +4
        // after, and totalLuck 20 shows +20 and +21.
        mLuckBefore.text = string.Format("[524e66]{0} [7b4051]+{1}", ManualLangCommon.GetString(GodWeaponSetting.LUCK), mCurrentOutfit.curLuck);
        mLuckAfter.text = string.Format("[524e66]{0} [7b4051]+{1}", ManualLangCommon.GetString(GodWeaponSetting.LUCK), mCurrentOutfit.curLuck + 1);

        mTotalLuckBefore.text = string.Format("[524e66]{0} [7b4051]+{1}", ManualLangCommon.GetString(GodWeaponSetting.GODWEAPON_TOTALLUCK), totalLuck);
        mTotalLuckAfter.text = string.Format("[524e66]{0} [7b4051]+{1}", ManualLangCommon.GetString(GodWeaponSetting.GODWEAPON_TOTALLUCK), totalLuck + 1);
        // The full view shows current luck with no after value.
        mFullLuckLbl.text = string.Format("[524e66]{0} [7b4051]+{1}", ManualLangCommon.GetString(GodWeaponSetting.LUCK), mCurrentOutfit.curLuck);
    }

    /// <summary>
    /// Does the same state setup as OnStart, except that the button panel follows canBless directly
    /// and there is no effect hide or main UI refresh.
    /// </summary>
    public void ItemSelect(object param)
    {
        if (param == null)
        {
            return;
        }
        mProcessData = param as OutfitProcessData;
        mCurrentOutfit = mProcessData.itemData.data as EquipmentData;
        if (mCurrentOutfit.blessGood == null || mCurrentOutfit.blessGood.Count == 0)
        {
            mBlessFullObj.SetActive(true);
            mBtnPanelObj.SetActive(false);
            mCanBlessObj.SetActive(false);
            mTipsContainer.widgetGo.SetActive(false);
        }
        else
        {
            mBlessFullObj.SetActive(false);
            mBtnPanelObj.SetActive(mCurrentOutfit.canBless);
            mCanBlessObj.SetActive(true);
            mTipsContainer.widgetGo.SetActive(true);
        }
        SetConsume();
        SetTop(); 
    }

    void RefreshGodWeaponInfo()
    {
        // Does nothing when the god weapon main UI is not open.
        var godWeaponMainUI =  SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGodWeapon.MODULE_ID, 0) as GodWeaponMainUI;
        if(godWeaponMainUI!=null)
        {
            godWeaponMainUI.RefreshCommonInfo();
        }
    }

    public void OnShowTips()
    {
        // Only god weapon equipment opens the tip, and the tip shows the manager's current god
        // weapon rather than data from mProcessData.
        if (mProcessData.itemData.data is GodWeaponEquipmentData)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.GODWEAPON_TIP_UI, new GodWeaponData[] { GodWeaponManager.GetInstance().CurrentGodWeapon });
        }
    }
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        // Tells the main UI to hide its bless object as this panel begins closing.
        var godWeaponMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGodWeapon.MODULE_ID, 0) as GodWeaponMainUI;
        if (godWeaponMainUI != null)
        {
            godWeaponMainUI.ShowBlessObj(false);
        }
    }

}
