/*
 * Side-panel row for one relationship effect of the current partner. SetContentImpl looks up the
 * effect's opening phase and compares the partner's ship value with openPhaseValue. It draws the
 * row unlocked, with a colored heart and warm text, or locked, with a grey heart and grey text. It
 * then shows the first reward item of the effect, if there is one, with its quality frame and
 * count. mCell keeps that reward for the tips that OnClickIcon opens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoPartner;
using ProtoRelationship;

/// <summary>
/// 侧边羁绊界面提示
/// </summary>
public class FellowHeartTemplate : ASUIItemBase
{
    //关系的等级
    private UILabel mLevelLabel;
    //头部名字
    private UILabel mNameLabel;
    //爱心
    private UISprite mHeart;
    //动态描述
    private UILabel mDetailLabel;
    //物品
    private UIIcon mIcon;
    //贴图
    private UISprite mQuality;
    //数量
    private UILabel mCountLabel;
    //标志
    private GameObject mFlag;

    private RelationshipCharacterEffectItem mEffect;

    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Heart":
                mHeart = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Detail":
                mDetailLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Bg":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                {
                    OnClickDetail();
                };
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Flag":
                mFlag = widget.widgetGo;
                break;
        }

    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        mEffect = content as RelationshipCharacterEffectItem;
        RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(mEffect.openPhaseValue);
        mHeart.color = phase.color.HexToRGB();
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(73024), phase.level);
        // The row is unlocked once the ship value reaches openPhaseValue. For example, with an
        // opening value of 100, a ship value of 120 unlocks it and 80 leaves it locked.
        if (fellow.relationshipItem.shipValue >= mEffect.openPhaseValue)
        {
            // The heart is un-greyed and then given its phase color again.
            ColorUtils.GraySprite(mHeart, false);
            mHeart.color = phase.color.HexToRGB();
            mLevelLabel.text = "[7B4051]" + mEffect.label;
            // A description longer than 26 characters is cut to its first 13 characters plus
            // "...". A 30-character description is shortened this way, while a 26-character one
            // shows in full.
            if (mEffect.desc.Length > 26)
            {
                mNameLabel.text = "[7B4051]" + mEffect.desc.Substring(0, 13) + "...";
            }
            else
            {
                mNameLabel.text = "[7B4051]" + mEffect.desc;
            }
            mDetailLabel.text = "[524E66]" + mEffect.detail;
        }
        else
        {
            ColorUtils.GraySprite(mHeart, true);
            mLevelLabel.text = "[656565]" + mEffect.label;
            if (mEffect.desc.Length > 26)
            {
                mNameLabel.text = "[656565]" + mEffect.desc.Substring(0, 13) + "...";
            }
            else
            {
                mNameLabel.text = "[656565]" + mEffect.desc;
            }
            mDetailLabel.text = "[656565]" + mEffect.detail;
        }

        // Only the first reward cell is shown. With no rewards, the icon and flag are hidden and
        // the method stops.
        List<ItemCell> goods = CommonTools.GetItemCell(mEffect.reward);
        if (goods == null || goods.Count <= 0)
        {
            mIcon.gameObject.SetActive(false);
            mFlag.SetActive(false);
            return;
        }
        mIcon.gameObject.SetActive(true);
        mCell = goods[0];
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        // The count is shown in the format that CommonTools.GetChineseAmount returns.
        mCountLabel.text = CommonTools.GetChineseAmount(mCell.count);
        // The flag uses the same unlock test as the text colors above.
        mFlag.SetActive(fellow.relationshipItem.shipValue >= mEffect.openPhaseValue);
    }


    //展示说明
    public void OnClickDetail()
    {
    }
    //展示物品tips
    public void OnClickIcon()
    {
        // Opens tips for the reward cell that SetContentImpl stored.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

}
