/*
 * Displays one reward item from an ItemCell: icon, count, bind marker, quality frame, level,
 * effect and chip flag. OnPostWidgetAssemble binds the child widgets by name. OnClickGoods opens
 * the tips for the cell last set, so SetContentImpl must have run before it.
 */
using UnityEngine;

public class LongRaidGoods : ASUIItemBase
{
    UILabel numLabel;
    UISprite qualityFrame;
    UIIcon icon;
    UISprite bind;
    public UIButton mClick;
    UILabel levelLabel;
    GameObject mEffect;
    UISprite chip;
    ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                {
                    // Quality, bind and chip are read from SUISpriteWidget wrappers, count and
                    // level from SUILableWidget, and CLICK from SUIButtonWidget.
                    qualityFrame = (widget as SUISpriteWidget).sprite;
                    return;
                }
            case "ICON":
                {
                    icon = widget.widgetGo.GetComponent<UIIcon>();
                    return;
                }
            case "BIND":
                {
                    bind = (widget as SUISpriteWidget).sprite;
                    return;
                }
            case "COUNT":
                {
                    numLabel = (widget as SUILableWidget).lable;
                    return;
                }
            case "LEVEL":
                {
                    levelLabel = (widget as SUILableWidget).lable;
                    return;
                }
            case "CLICK":
                {
                    mClick = (widget as SUIButtonWidget).button;
                    return;
                }
            case "EFFECT":
                {
                    mEffect = widget.widgetGo;
                    return;
                }
            case "Chip":
                {
                    chip = (widget as SUISpriteWidget).sprite;
                    return;
                }
        }
    }
    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;
        // Turning the object off and then on runs its components' disable and enable callbacks
        // before the new data is written.
        gameObject.SetActive(false);
        gameObject.SetActive(true);
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        NGUITools.SetActive(numLabel.gameObject, true);
        // The count is formatted through GetChineseAmount rather than a plain ToString.
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);
        // The bind marker shows only when bindType equals 1.
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(chip, mCell);
    }

    public void OnClickGoods()
    {
        // Uses the cell stored by the last SetContentImpl call.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
