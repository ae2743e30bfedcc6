/*
 * Renders one reward item cell in a grid. OnPostWidgetAssemble caches the child widgets by their
 * object names, and SetContentImpl later fills them from an ItemCell. SetContentImpl uses the
 * cached references without checks, so assembly must come first. TipsBtnOnClick opens a tips view
 * for the item kept in the base class's _itemData.
 */
using UnityEngine;

public class AnswerGridItem:ASUIItemBase
{
    private UISprite qualityFrameSpt;
    private UIIcon iconSpt;
    private UILabel numLbl;
    private UILabel mLevel;
    private GameObject mEffect;

    private UISprite chip;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "quality_frame":
                qualityFrameSpt = (widget as SUISpriteWidget).sprite;
                break;
            case "icon":
                iconSpt = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num_label":
                numLbl = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                chip = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the cell showing whatever it last held. Otherwise the icon, quality
        // frame, count, level, effect and chip flag are all refreshed from the same ItemCell.
        if (content == null)
        {
            return;
        }
        ItemCell itemData = content as ItemCell;
        iconSpt.IconID = itemData.data.imageId;
        CommonTools.SetQuality(qualityFrameSpt, itemData.data.qualityType);
        numLbl.text = CommonTools.GetChineseAmount(itemData.count);

        CommonTools.SetGoodsLevel(mLevel, itemData);
        CommonTools.SetGoodsEffect(mEffect, itemData.data.effectId);
        CommonTools.SetChipFlag(chip, itemData);
    }

    public void TipsBtnOnClick()
    {
        ItemCell itemData = _itemData as ItemCell;
        TipsUtils.OpenTips(TipsSource.None, itemData);
    }
}
