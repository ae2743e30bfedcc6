/*
 * Shows one item required for a purchase with a held-versus-needed counter. SetContentImpl builds
 * an ItemCell from a GoodsBaseNumItem and resets the multiplier to 1. RefreshBuyCount scales the
 * needed amount by a purchase count. OnInit subscribes to the player's item count changes and
 * OnRemove unsubscribes, so the counter redraws while the template is live.
 */
using UnityEngine;

public class AuctionShopNeedTemplate : ASUIItemBase {

    private UIIcon mIcon;
    private UISprite mSprite;
    private UILabel mCount;
    private UILabel mName;
    private UILabel mLevel;
    private GameObject mEffect;
    private UISprite mChip;
    private ItemManager mItemManager;
    private ItemCell mCell;
    //default
    private int mBuyCount = 1;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                {
                    mIcon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }
            case "Frame":
                {
                    mSprite = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "count":
                {
                    mCount = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "LEVEL":
                {
                    mLevel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "EFFECT":
                {
                    mEffect = widget.widgetGo;
                    break;
                }
            case "Chip":
                {
                    mChip = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        gameObject.SetActive(true);
        var item = content as ProtoGoodsCommon.GoodsBaseNumItem;        
        mCell = CommonTools.GetItemCell(item);
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mSprite, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);


        // The name label is always cleared here.
        mName.text = string.Empty;
        // New content resets the multiplier to one purchase.
        RefreshBuyCount(1);

    }

    protected override void OnInit()
    {
        base.OnInit();
        mItemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;
        mItemManager.itemNumChangeEvt += HandleItemCountEvent;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        mItemManager.itemNumChangeEvt -= HandleItemCountEvent;
    }

    /// <summary>
    /// Ignores changes to other goods; for the tracked goods it redraws with the stored multiplier.
    /// </summary>
    private void HandleItemCountEvent(ItemCellUpdateType type, ItemCell cell)
    {		
        if (cell.data.goodsId != mCell.data.goodsId)
        {
            return;
        }
        RefreshBuyCount(mBuyCount);
    }

    /// <summary>
    /// The needed amount is the cell count times buyCount, and the held amount comes from
    /// GetItemNumByGoodsIdAndType. Example: cell count 3, buyCount 2 and 4 held gives
    /// "[FF0000]4/6", while 6 or more held uses the [FFFFFF] prefix. The bracketed hex prefix is an
    /// NGUI color tag.
    /// </summary>
    public void RefreshBuyCount(int buyCount)
    {
        mBuyCount = buyCount;
        int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.goodsId, false, false);
        if (num < mCell.count * buyCount)
        {
            mCount.text = string.Format("{0}{1}/{2}", "[FF0000]", num, mCell.count * buyCount);
        }
        else
        {
            mCount.text = string.Format("{0}{1}/{2}", "[FFFFFF]", num, mCell.count * buyCount);
        }
    }

	public void OnClickGrid()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
