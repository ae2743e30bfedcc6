/*
 * Grid item that shows one ItemCell as a reward slot, with its icon, count, quality frame, level,
 * effect and chip mark. Frame, level, effect and chip are set through CommonTools. Widgets are
 * bound by name during assembly, and OnClickGoods opens item tips for the stored cell.
 */
using UnityEngine;

public class LiuDaoRewardGoodsItem : ASUIItemBase
{
    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;
    /// <summary>
    /// Public, unlike the other bindings; it holds the button from the CLICK widget.
    /// </summary>
    public UIButton mClick;
    private UILabel levelLabel;
    private GameObject mEffect;//特效挂载对象
    private UISprite mChip;
    private ItemCell mCell;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                {
                    qualityFrame = (widget as SUISpriteWidget).sprite;
                }
                break;
            case "ICON":
                {
                    icon = widget.widgetGo.GetComponent<UIIcon>();
                }
                break;
            case "COUNT":
                {
                    numLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "LEVEL":
                {
                    levelLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "CLICK":
                {
                    mClick = (widget as SUIButtonWidget).button;
                }
                break;
            case "EFFECT":
                {
                    mEffect = widget.widgetGo;
                }
                break;
            case "Chip":
                {
                    mChip = (widget as SUISpriteWidget).sprite;
                }
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        // The cell is kept so that OnClickGoods can open tips for it; content is expected to be an
        // ItemCell.
        mCell = content as ItemCell;
        gameObject.SetActive(false);
        gameObject.SetActive(true);

        // Icon, count and quality frame are activated through NGUITools on every fill.
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of 1 shows no number, so 5 shows "5" and 1 shows a blank label.
        numLabel.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();

        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
