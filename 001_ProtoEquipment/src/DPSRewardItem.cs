/*
 * Shows one reward cell (icon, quality frame, amount, level, effect and fragment flag) and opens
 * item tips on click. SetContentImpl accepts four content types and turns each into an ItemCell.
 * It then draws every part from that cell, so all the display code deals only with ItemCell.
 */
using UnityEngine;
using ProtoCommon;
using ProtoGoodsCommon;

public class DPSRewardItem : ASUIItemBase
{
    private UILabel mRewardItemNum;
    private UISprite mRewardItemQualityFrame;
    private UIIcon mRewardItemIcon;
    private GameObject mEffetTexture;

    private UILabel mLevel;
    private UISprite mChip;

    /// <summary>
    /// The cell last drawn; ClickRewardItem passes it to the tips window.
    /// </summary>
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "rewardNumLabel":
                mRewardItemNum = (widget as SUILableWidget).lable;
                break;
            case "qualitySprite":
                mRewardItemQualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "rewardIconSprite":
                mRewardItemIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Effect":
                mEffetTexture = widget.widgetGo;
                break;
            case "level":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
           
        }
    }

    /// <summary>
    /// UI数据
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if(content == null)
        {
            return;
        }
        // Goods and tokens go through different CommonTools builders; a token supplies its type
        // and amount.
        if(content is GoodsBaseNumItem)//json
        {
            GoodsBaseNumItem item = content as GoodsBaseNumItem;
            mCell = CommonTools.GetItemCell(item);
        }
        else if (content is TokenTypeValueItem)
        {
            TokenTypeValueItem tempitem = content as TokenTypeValueItem;
            mCell = CommonTools.GetItemCellForTokenType(tempitem.type, tempitem.num);
        }
        else if(content is MailRewardInfo)//邮件
        {
            MailRewardInfo item = content as MailRewardInfo;
            if(item.mTokenTypeValueItem != null)
            {
                mCell = CommonTools.GetItemCellForTokenType(item.mTokenTypeValueItem.type,item.mTokenTypeValueItem.num);
            }
            else if(item.mGoodsBaseNumItem != null)
            {
                mCell = CommonTools.GetItemCell(item.mGoodsBaseNumItem);
            }
        }
        else if (content is ItemCell)
        {
            
            mCell = content as ItemCell;
        }
        // If content matched none of the branches, or a mail reward held neither entry, mCell
        // keeps its earlier value, which is null on an item never filled before.
        mRewardItemIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mRewardItemQualityFrame,mCell.data.qualityType);
        // The count passes through GetChineseAmount before it is displayed.
        mRewardItemNum.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetGoodsLevel(mLevel,mCell);
        CommonTools.SetGoodsEffect(mEffetTexture,mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void ClickRewardItem()
    {
        TipsUtils.OpenTips(TipsSource.MailSystem, mCell);
    }
}
