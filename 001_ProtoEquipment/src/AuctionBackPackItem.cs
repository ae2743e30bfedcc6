/*
 * Shows one backpack slot in the auction screen. SetContentImpl takes an AuctionPackageItemData
 * and either draws its ItemCell (quality frame, icon, amount, level, effect and chip mark) or
 * blanks the slot when the cell is null. The child widgets it writes to are bound by object name
 * in OnPostWidgetAssemble, so that must run first. Clicking a filled slot opens the auction
 * module's UI_SureAdded view with that cell as its parameter.
 */
using System;
using UnityEngine;
using ProtoAuction;
using Object = UnityEngine.Object;

public class AuctionBackPackItem : ASUIItemBase
{
    private UISprite mQulitySprite;//item品质
    private UIIcon mIcon;//物品Icon
    private UILabel mNumberLal;//拥有可拍卖数量

    private UILabel mGoodsLevel;
    private GameObject mGoodsEffect;
    private UISprite mChip;

    /// <summary>
    /// Null while the slot is empty; OnClickPackItem relies on that to ignore clicks on blank
    /// slots.
    /// </summary>
    public ItemCell mCell;
    public AuctionPackageItemData mPackageItemData;
  

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "quality_frame":
                mQulitySprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "IconSprite":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num_label":
                mNumberLal = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "click_btn":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickPackItem;
                break;
            case "GoodLevel":
                mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoodEffect":
                mGoodsEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    private void OnClickPackItem(GameObject go)
    {
        if (mCell == null)
        {
            return;
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAuction.MOUDLE_ID, XBModuleDefine.DefineAuction.UI_SureAdded, mCell);
    }

    public override void SetContentImpl(object content)
    {
        mPackageItemData = content as AuctionPackageItemData;
        if (mPackageItemData.mCell != null)
        {
            mCell = mPackageItemData.mCell;
            int mQulity = mCell.data.qualityType;
            CommonTools.SetQuality(mQulitySprite, mQulity);
            mIcon.IconID = mCell.data.imageId;
            // The amount goes through GetChineseAmount here, while SetItemCount writes the raw
            // number, so the two paths can format the same count differently.
            mNumberLal.text = CommonTools.GetChineseAmount(mCell.count);
            mIcon.gameObject.SetActive(true);
            mNumberLal.gameObject.SetActive(true);

            CommonTools.SetGoodsLevel(mGoodsLevel, mPackageItemData.mCell);
            CommonTools.SetGoodsEffect(mGoodsEffect, mPackageItemData.mCell.data.effectId);
            CommonTools.SetChipFlag(mChip, mCell);
        }
        else
        {
            // Clearing mCell means that, once a previously filled slot is blanked, clicking it
            // does nothing.
            mCell = null;
            // Every widget is hidden or emptied so nothing of an earlier item stays visible.
            mQulitySprite.gameObject.SetActive(false);
            CommonTools.SetQuality(mQulitySprite, 0);
            mIcon.gameObject.SetActive(false);
            mNumberLal.gameObject.SetActive(false);
            mGoodsLevel.text = string.Empty;
            mGoodsEffect.SetActive(false);
            mChip.gameObject.SetActive(false);
        }
        // Runs on both branches, so empty slots still show as blank frames instead of
        // disappearing.
        gameObject.SetActive(true);
    }

    public void SetItemCount(int count)
    {
        // Overwrites only the amount label, with plain digits: 12000 shows as "12000". The cell's
        // own count is not changed.
        mNumberLal.text = count.ToString();
    }
}
