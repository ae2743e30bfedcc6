/*
 * Shows one material that a shop purchase needs, with the player's owned amount set against the
 * amount required for the chosen buy count. OnInit subscribes to the player's item manager so that
 * a count change for the same goods id redraws the numbers, and OnRemove unsubscribes.
 * SetContentImpl reads the current buy count from the open common shop UI and falls back to 1 when
 * that UI is not open.
 */
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;
using UnityEngine;


public class ShopNeedItem : ASUIItemBase
{
    UIIcon mIcon;
    UISprite mSprite;
    UILabel mCount;
    UILabel mName;
    UILabel mLevel;
    UISprite mChip;
    private GameObject mEffect;
    /// <summary>
    /// Last buy count passed to RefreshBuyCount, reused when an inventory change triggers a redraw.
    /// </summary>
    private int mBuyCount = 1;
    private ItemManager mItemManager;

    ItemCell mCell;
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        gameObject.SetActive(true);
        GoodsBaseNumItem mData = content as GoodsBaseNumItem;
        // Content must be a GoodsBaseNumItem; null content leaves the view as it was.
        mCell = CommonTools.GetItemCell(mData);

        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mSprite, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);

        CommonShopUI commonUi = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineShop.MODULE_ID).GetOpennedUi(XBModuleDefine.DefineShop.UI_Common_Shop) as CommonShopUI;
        int buycount = commonUi == null ? 1 : commonUi.mBuyCount; 
        RefreshBuyCount(buycount);

        mName.text = string.Empty;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    { 
        base.OnPostWidgetAssemble(widget);
        
        switch(widget.widgetGo.name) 
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Frame":
                mSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "count":
                mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                this.mEffect = widget.widgetGo;
                break;
            case "Chip":
                this.mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
            default:
       
                break;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The manager reference is kept so that OnRemove detaches the handler from the same
        // instance it was attached to here.
        mItemManager = RoleCharacter.GetInstance().RolePlayer.itemManager;
        mItemManager.itemNumChangeEvt += HandleItemCountEvent; 
    }

    public override void OnRemove()
    {
        base.OnRemove();
        mItemManager.itemNumChangeEvt -= HandleItemCountEvent;
    }

    private void HandleItemCountEvent(ItemCellUpdateType type, ItemCell cell)
    {
        // Changes to other goods are ignored, and the redraw keeps the buy count last chosen.
        if (cell.data.goodsId != mCell.data.goodsId)
        {
            return;
        }
        RefreshBuyCount(mBuyCount);
    }

    /// <summary>
    /// The requirement is the cell's count times buyCount. A cell count of 2 with buyCount 3 needs
    /// 6, so owning 4 shows 4/6 with the [FF0000] tag, while owning 6 or more uses General_Black.
    /// </summary>
    public void RefreshBuyCount(int buyCount)
    {
        mBuyCount = buyCount;
        int playerCount = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.goodsId, false, false);
        if (playerCount < mCell.count * buyCount)
        {
            mCount.text = string.Format("{0}{1}/{2}", "[FF0000]", playerCount, mCell.count * buyCount);
        }
        else
        {
            mCount.text = string.Format("{0}{1}/{2}", CommonTools.General_Black, playerCount, mCell.count * buyCount);
        }
    }

    public void OnClickGrid()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
