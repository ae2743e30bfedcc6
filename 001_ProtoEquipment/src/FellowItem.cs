/*
 * Partner icon cell in the partner list. SetContentImpl stores the PartnerBaseItem in both
 * _itemData and pFellow and calls Refresh. Refresh sets the icon, the grey-out for inactive
 * partners, the fight and assist markers, the quality frame, the level and a quality-based effect,
 * then works out the red dot in OnPointRefresh. While the cell is added, both the role's
 * goods/token change event and FellowManager's active-change event rerun OnPointRefresh. The red
 * dot lights when an inactive partner's activation goods are held in full. It also lights when a
 * partner that is fighting or assisting can pay for its next upgrade or star-up.
 */
using ProtoPartner;
using ProtoGoods;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 同伴图标
/// </summary>
public class FellowItem : ASUIItemBase
{
    public UIButton mBtn;
    private UIIcon mIcon;
    private GameObject mSelectObj;  //道具选中状态
    private GameObject mPoint;  //红点
    private UILabel mLevel;
    private GameObject mFight;
    private UISprite mQuality;
    private GameObject mEffect;
    private GameObject mHelp;
    /// <summary>
    /// After SetContentImpl this is the same object as _itemData.
    /// </summary>
    public PartnerBaseItem pFellow;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "selectObj":
                mSelectObj = widget.widgetGo;
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
            case "Fight":
                mFight = widget.widgetGo;
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            // This name matches the cell's own root, because Unity names instantiated copies with
            // "(Clone)". A prefab or instance with a different name leaves mBtn unset.
            case "FellowItem(Clone)":
                mBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Help":
                mHelp = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Null content only logs, and the cell keeps its previous partner.
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        pFellow = _itemData as PartnerBaseItem;
        Refresh();
    }

    public void Refresh()
    {
        mIcon.IconID = pFellow.iconId;
        NGUITools.SetActive(mFight, pFellow.state == 1);
        ColorUtils.GraySprite(mIcon.UISprite, !pFellow.active);
        // The selection marker and the toggle are both on only when id is 0.
        mSelectObj.SetActive(id == 0);
        mBtn.GetComponent<UIToggle>().Set(id == 0);
        CommonTools.SetQuality(mQuality, pFellow.quality);
        // The level text is filled only for active partners that have upgrade data, and is blank
        // otherwise.
        mLevel.text = pFellow.active && pFellow.upgradeItem != null ? pFellow.upgradeItem.upgradeLevel.ToString() : string.Empty;
        NGUITools.SetActive(mHelp, FellowManager.GetInst().IsInCheerList(pFellow.partnerId));   //助阵显示

        // Qualities 4 to 7 each pass their own effect id, and any other quality passes -1. For
        // example, quality 5 passes 23492 and quality 3 passes -1.
        switch (pFellow.quality)
        {
            case 4:
                CommonTools.SetGoodsEffect(mEffect, 23493);
                break;
            case 5:
                CommonTools.SetGoodsEffect(mEffect, 23492);
                break;
            case 6:
                CommonTools.SetGoodsEffect(mEffect, 23491);
                break;
            case 7:
                CommonTools.SetGoodsEffect(mEffect, 23494);
                break;
            default:
                CommonTools.SetGoodsEffect(mEffect, -1);
                break;
        }

        // The red dot is worked out last, and OnPointRefresh also reapplies the grey, fight and
        // assist markers.
        OnPointRefresh();
    }

    public void FellowSelectOnClick()
    {
        this.InvokeItemEvent(0);
    }


    public override void OnAdd()
    {
        base.OnAdd();
        // Both events go to the same handler, and OnRemove unsubscribes both.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
        FellowManager.GetInst().OnActiveChangeInvoke += OnGoodsAndTockenUpdateInvoke;
    }
    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
        FellowManager.GetInst().OnActiveChangeInvoke -= OnGoodsAndTockenUpdateInvoke;
    }

    void OnGoodsAndTockenUpdateInvoke()
    {
        OnPointRefresh();
    }

    public void OnPointRefresh()
    {
        PartnerBaseItem fellowitem = _itemData as PartnerBaseItem;
        ColorUtils.GraySprite(mIcon.UISprite, !fellowitem.active);
        NGUITools.SetActive(mFight, fellowitem.state == 1);
        bool bCheer = FellowManager.GetInst().IsInCheerList(fellowitem.partnerId);
        NGUITools.SetActive(mHelp, bCheer);   //助阵显示

        // The dot starts off, and each early return below leaves it off.
        mPoint.SetActive(false);
        if (!fellowitem.active)//未激活
        {
            if (fellowitem.activeGoods != null && fellowitem.activeGoods.item != null)
            {

                // An inactive partner gets the dot when the held count reaches the activation
                // goods' num. Needing 10 and holding 10 lights it, while holding 9 does not.
                int count = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(fellowitem.activeGoods.item.commonItem.goodsId);
                if (count >= fellowitem.activeGoods.num)
                {
                    //红点
                    mPoint.SetActive(true);
                }

            }
        }
        else //已激活
        {
            // Without upgrade data the level label keeps whatever Refresh set.
            if (fellowitem.upgradeItem == null)
            {
                return;
            }

            //更新等级
            if (fellowitem.upgradeItem.upgradeLevel > 0)
            {
                mLevel.gameObject.SetActive(true);
                mLevel.text = fellowitem.upgradeItem.upgradeLevel.ToString();
            }
            else
            {
                mLevel.gameObject.SetActive(false);
            }
            // Only partners that are fighting (state above 0) or in the assist list get upgrade or
            // star-up dots.
            if (fellowitem.state <= 0 && !bCheer)
            {
                //没有上阵 并且没有助阵
                return;
            }
            // When showBreak is false, the upgrade goods are checked: holding enough lights the
            // dot, and otherwise the shortfall may still be met by composing.
            if (!fellowitem.upgradeItem.showBreak && fellowitem.upgradeItem.goods != null)//强化类型
            {
                int goodsId = fellowitem.upgradeItem.goods.item.commonItem.goodsId;
                int nNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goodsId);
                if (nNum >= fellowitem.upgradeItem.goods.num)
                {
                    //红点
                    mPoint.SetActive(true);
                }
                else
                {
                    //不用红点，看看合成是否足够
                    //得到合成需求的材料
                    List<GoodsMixFormulaItem> formulaItemList = OutfitDataManager.GetInstance().GetFormulaListByProductID(goodsId);
                    if (formulaItemList == null || formulaItemList.Count <= 0)
                    {
                        mPoint.SetActive(false);
                    }
                    else
                    {
                        // The shortfall is required minus held. For example, needing 10 and
                        // holding 6 asks the compose lookup for 4. No formula, no consume result,
                        // or gold below mMixFee each leave the dot off. Otherwise it lights only
                        // when mTotalNum is greater than 4, so 5 lights it and 4 does not.
                        int num = fellowitem.upgradeItem.goods.num - nNum;
                        MixConsume mixconsume = OutfitDataManager.GetInstance().GetComposeConsumeByFormula(formulaItemList, num);
                        if (mixconsume == null)
                        {
                            mPoint.SetActive(false);
                        }
                        else
                        {
                            if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Gold) < mixconsume.mMixFee)
                            {
                                //金钱不够，说明不能合成
                                mPoint.SetActive(false);
                            }
                            else
                            {
                                //显示合成数量够不够
                                mPoint.SetActive(mixconsume.mTotalNum > num);
                            }
                        }
                    }
                }
            }
            else if (fellowitem.upgradeItem.showBreak && fellowitem.starItem.goods != null && fellowitem.starItem.goods.Count > 0)
            {
                // When showBreak is true, every star-up material must be held in full. The loop
                // stops at the first shortfall, so two materials with the second one short leave
                // the dot off.
                bool allEnough = true;
                for (int i = 0; i < fellowitem.starItem.goods.Count; i++)
                {
                    int nNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(fellowitem.starItem.goods[i].item.commonItem.goodsId);
                    if (nNum < fellowitem.starItem.goods[i].num)
                    {
                        allEnough = false;
                        break;
                    }
                }

                if (allEnough)
                {
                    mPoint.SetActive(true);
                }
            }
        }
    }
}
