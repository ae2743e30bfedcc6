/*
 * Displays a single ItemCell reward, showing its amount, quality frame, icon, level and effect,
 * and opens the item tips when clicked.
 */
using UnityEngine;

public class RewardItem : ASUIItemBase
{
    private UISprite qualitySprite;
    private UIIcon icon;
    private UILabel numLabel;
    private UILabel levelLabel;
    private GameObject effectObj;

    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Stores each widget by GameObject name; these fields must be set before SetContentImpl
        // runs.
        switch (widget.widgetGo.name)
        {
            case "Sprite":
                qualitySprite = widget.GetComponent<UISprite>();
                break;
            case "Label":
                numLabel = widget.GetComponent<UILabel>();
                break;
            case "icon":
                icon = widget.GetComponent<UIIcon>();
                break;
            case "Level":
                levelLabel = widget.GetComponent<UILabel>();
                break;
            case "Effect":
                effectObj = widget.widgetGo;
                break;
            default:
                break;
        }
    }   

    public override void SetContentImpl(object content)
    {
        // Content is expected to be an ItemCell; OnClickGoods passes the same cell to the tips
        // view.
        this.mCell = content as ItemCell;
        this.numLabel.text = CommonTools.GetChineseAmount(this.mCell.count);
        CommonTools.SetQuality(this.qualitySprite, this.mCell.data.qualityType);
        this.icon.IconID = this.mCell.data.imageId;

        CommonTools.SetGoodsLevel(levelLabel, mCell);

        CommonTools.SetGoodsEffect(effectObj,mCell.data.effectId);
    }

    public void OnClickGoods()
    { 
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }


}
