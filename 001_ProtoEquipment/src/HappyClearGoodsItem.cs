/*
 * Shows one reward item cell: its icon, count, quality frame, level, effect and chip flag, all
 * filled from an ItemCell. Widgets are bound by child name during assembly. SetContentImpl redraws
 * them from the cell and keeps the cell so that OnShowTips can open the item's tips. The happy
 * clear panels use it as the prefab for their reward grids.
 */
using UnityEngine;

public class HappyClearGoodsItem : ASUIItemBase
{
    UILabel numLabel;
    UISprite qualityFrame;
    UIIcon icon;
    public UIButton mClick;
    UILabel levelLabel;
    GameObject mEffect;
    UISprite mChip;
    ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                {
                    qualityFrame = (widget as SUISpriteWidget).sprite;
                }
                break;
            case "icon":
                {
                    icon = widget.widgetGo.GetComponent<UIIcon>();
                }
                break;
            case "num":
                {
                    numLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "LEVEL":
                {
                    levelLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "tips_btn":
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
                mChip = (widget as SUISpriteWidget).sprite;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;
        // Switching the object off and on runs Unity's OnDisable and OnEnable on its components
        // before the new content is drawn.
        gameObject.SetActive(false);
        gameObject.SetActive(true);

        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        NGUITools.SetActive(numLabel.gameObject, true);
        // The count is formatted by CommonTools.GetChineseAmount instead of being printed as a raw
        // number.
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);

        NGUITools.SetActive(qualityFrame.gameObject, true);
        // Level, effect and chip flag are set by CommonTools helpers, which take either the whole
        // cell or single data fields.
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnShowTips()
    {
        // Opens tips for the cell stored by the last SetContentImpl, with TipsSource.None as the
        // source.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
