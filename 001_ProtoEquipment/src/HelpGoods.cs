using UnityEngine;
using Albenor;
using ProtoLottery;
using ProtoBase;


/// <summary>
/// Goods cell for item containers.
/// </summary>
public class HelpGoods : ASUIItemBase
{

    private UILabel numLabel;

    private UISprite qualityFrame;

    private UIIcon icon;

    private UILabel levelLabel;
 
    private GameObject effectObj;

    private UISprite chip;
     
    private ItemCell mCell;

    /// <summary>
    /// Widget assembly finds each part by name.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "QUALITY":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "NUM":
                numLabel = (widget as SUILableWidget).lable; 
                break;
            case "LEVEL":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "EFFECT":
                effectObj = widget.widgetGo;
                break;
            case "Chip":
                this.chip = (widget as SUISpriteWidget).sprite;
                break;
            
        }
    }

    /// <summary>
    /// SetContentImpl shows the icon, count and quality frame, and hands level, effect and chip
    /// marks to CommonTools. OnClickGoods opens item tips for the last cell set.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        // Stores the cell so that OnClickGoods can later open tips for the same item.
        mCell = content as ItemCell;
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of exactly 1 shows no number. For example, a count of 3 shows "3", and a count
        // of 1 leaves the label empty.
        numLabel.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();

        NGUITools.SetActive(qualityFrame.gameObject, true);
        // The quality frame is activated before CommonTools styles it by the item's quality type.
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);

        CommonTools.SetGoodsLevel(levelLabel, mCell);

        CommonTools.SetGoodsEffect(effectObj,mCell.data.effectId);
 
        CommonTools.SetChipFlag(chip, mCell);
    
    }

    /// <summary>
    /// Opens tips for mCell from the last SetContentImpl, passing TipsSource.None as the source.
    /// </summary>
    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    } 
}
