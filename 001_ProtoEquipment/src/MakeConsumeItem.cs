/*
 * Shows one material needed for equipment making and compares what the player holds with what is
 * required. Name, icon, quality frame and effect come from the cell's data, and the count label
 * carries the comparison. SetContentImpl relies on OnPostWidgetAssemble having already bound the
 * child widgets by name, or the label fields are still null. Clicking opens an item tip for the
 * same cell.
 */
using UnityEngine;

public class MakeConsumeItem : ASUIItemBase {

    private UILabel mName;
    private UIIcon mIcon;
    private GameObject mEffect;
    private UILabel mCount;
    private UISprite mQuality;

    public ItemCell mCell;

    /// <summary>
    /// Children are matched by GameObject name, so a child renamed in the prefab leaves its field
    /// null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "count":
                mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content) {
        // Content is expected to be an ItemCell, since every following line reads mCell.data.
        mCell = content as ItemCell;

        mName.text = mCell.data.name;
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        var role = RoleCharacter.GetInstance().RolePlayer;
        if (mCell.data.type == GoodsDataType.Money) {
            var money = MoneyManager.getInstance().GetMoneyValueByType(mCell.data.goodsId);
            // Money shows only the required amount, white when the wallet covers it and red
            // otherwise; needing 500 while holding 300 gives a red 500.
            mCount.text = (money >= mCell.count ? "[ffffff]" : "[ff0000]") + mCell.count;
        } else if (mCell.data.type == GoodsDataType.Equipment) {
            var cell = role.equipmentmanager.GetCellByType(mCell.data.secondType);
            // If the piece worn in that slot is this very item, it counts as owned and shows 1/1;
            // otherwise the bag count is shown against 1, so 0 held gives a red 0/1.
            if (cell != null && cell.data.goodsId == mCell.data.goodsId) {
                mCount.text = "1/1";
            } else {
                var num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mCell.data.goodsId);
                mCount.text = (num >= 1 ? "[ffffff]" : "[ff0000]") + num + "/1";
            }
        } else {
            var num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mCell.data.goodsId);
            // Other goods show held/required, so holding 3 of a required 5 gives a red 3/5.
            mCount.text = (num >= mCell.count ? "[ffffff]" : "[ff0000]") + num + "/" + mCell.count;
        }
    }

    public void OnClickSelect() {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

}
