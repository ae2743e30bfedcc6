/*
 * Displays the product of an equipment recipe and, for quality-mode recipes, an optional
 * strengthen toggle with its cost. Content is either a MakeGoodsItem or a MakeQualityGoodsItem
 * wrapping one. Both go through RefreshMode1 for icon, quality, name, description lines and rate,
 * and only the wrapper can show the strengthen panel. The toggle state lives in mIsCheck and
 * survives content changes, and each change is sent to the outfit process module as
 * MAKE_SET_STRENGTH. While enabled, the item listens for goods and token changes and refreshes the
 * cost display.
 */
using UnityEngine;
using System;
using ProtoEquipment;
using ProtoEquipmentMake;

public class MakeProductItem : ASUIItemBase {

    private UIIcon mIcon;
    private UISprite mQuality;
    private GameObject mEffect;
    private UILabel mNameLabel;
    private UILabel mInfoLabel;
    private UILabel mInfo2Label;
    private UILabel mRateLabel;
    private GameObject mStrengthPanel;
    private UISprite mStrengthCheckObj;
    private CommonConsumeHelper mConsume;

    /// <summary>
    /// At most one of these describes the current content; mMode1 is reassigned on every
    /// SetContentImpl, mMode2 only on the quality path.
    /// </summary>
    private MakeGoodsItem mMode1;
    private MakeQualityGoodsItem mMode2;
    /// <summary>
    /// Strengthen toggle, kept across SetContentImpl calls so a refreshed recipe keeps the player's
    /// choice.
    /// </summary>
    private bool mIsCheck;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
            case "name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "info":
                mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "info2":
                mInfo2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "rate":
                mRateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "strength":
                mStrengthPanel = widget.widgetGo;
                break;
            case "strengthCheck":
                mStrengthCheckObj = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Consume":
                // The helper is added while the widgets are assembled, so the Consume child needs
                // no prebuilt component.
                mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(true, true);
                break;
        }
    }

    public override void SetContentImpl(object content) {
        mMode1 = content as MakeGoodsItem;
        if (mMode1 != null) {
            RefreshMode1(mMode1);
            mStrengthPanel.SetActive(false);
        } else {
            mMode2 = content as MakeQualityGoodsItem;
            // The wrapped MakeGoodsItem fills the shared fields exactly as in plain mode.
            RefreshMode1(mMode2.makeGoodsItem);
            if (mMode2.strengthenItems == null) {
                mStrengthPanel.SetActive(false);
                return;
            }
            // The panel appears only when the strengthen items convert to at least one cell, and
            // only the first cell's cost is displayed.
            var items = CommonTools.GetItemCell(mMode2.strengthenItems, true);
            if (items == null || items.Count <= 0) {
                mStrengthPanel.SetActive(false);
            } else {
                mStrengthPanel.SetActive(true);
                mStrengthCheckObj.gameObject.SetActive(mIsCheck);
                // With the toggle already on, a new recipe reapplies the strengthened rate text
                // and resends the choice, so the make UI stays in step.
                if (mIsCheck) {
                    mRateLabel.text = mIsCheck ? mMode2.strengthenRateDesc : mMode2.makeGoodsItem.rateDesc;
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_STRENGTH, mIsCheck);
                }
                // Money costs are set by type and amount, other goods by the cell itself.
                if (items[0].data.type == GoodsDataType.Money) {
                    mConsume.SetTypeValue(items[0].data.goodsId, items[0].count);
                } else {
                    mConsume.SetItemCell(items[0]);
                }

            }
        }
    }

    protected override void OnInit() {
        base.OnInit();
    }

    public void OnEnable() {
        // Removing first keeps a repeated OnEnable from subscribing the handler twice.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }

    public void OnDisable() {
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    private void RefreshMode1(MakeGoodsItem mode) {
        mIcon.IconID = mode.goodsItem.imageId;
        CommonTools.SetQuality(mQuality, mode.goodsItem.qualityType);
        mNameLabel.text = CommonTools.GetColorByQuality(mode.goodsItem.qualityType) + mode.goodsItem.name;
        CommonTools.SetGoodsEffect(mEffect, mode.goodsItem.effectId);
        // An empty polish or gem text hides its line rather than showing a blank label.
        if (string.IsNullOrEmpty(mode.polishDesc)) {
            mInfoLabel.gameObject.SetActive(false);
        } else {
            mInfoLabel.gameObject.SetActive(true);
            mInfoLabel.text = mode.polishDesc;
        }
        if (string.IsNullOrEmpty(mode.gemDesc)) {
            mInfo2Label.gameObject.SetActive(false);
        } else {
            mInfo2Label.gameObject.SetActive(true);
            mInfo2Label.text = mode.gemDesc;
        }
        mRateLabel.text = mode.rateDesc;
    }

    public void OnClickView() {
        // Whichever content is current supplies the goods shown in the tip.
        var cell = CommonTools.GetItemCellForLite(mMode1 == null ? mMode2.makeGoodsItem.goodsItem : mMode1.goodsItem);
        TipsUtils.OpenTips(TipsSource.None, cell);
    }

    public void OnClickStrengthCheck() {
        // The flip is applied to the check mark, the rate text and the make UI in one step, so all
        // three agree.
        mIsCheck = !mIsCheck;
        mStrengthCheckObj.gameObject.SetActive(mIsCheck);
        mRateLabel.text = mIsCheck ? mMode2.strengthenRateDesc : mMode2.makeGoodsItem.rateDesc;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_STRENGTH, mIsCheck);
    }

    /// <summary>
    /// Reads the quality-mode rate texts, so mMode2 has to be set.
    /// </summary>
    public void SetStrengthRate(bool isStrength) {
        mRateLabel.text = isStrength ? mMode2.strengthenRateDesc : mMode2.makeGoodsItem.rateDesc;
    }

    private void OnGoodsAndTockenUpdateInvoke() {
        // Re-reads the cost display whenever the role's goods or tokens change.
        mConsume.Refresh();
    }
}
