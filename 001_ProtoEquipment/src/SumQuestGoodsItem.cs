/*
 * Shows one ItemCell as a goods slot with a quality frame, icon, formatted count, optional name,
 * level, effect and chip flag, and opens item tips for the bound cell.
 */
using LormeZa;
using UnityEngine;
using ProtoCommon;
public class SumQuestGoodsItem : ASUIItemBase
{
    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private UILabel goodsName;
    private UILabel level;
    private GameObject effect;
    private UISprite chip;
    #region MonoBehaviour Life Circle
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Most widgets are read through their SUISpriteWidget or SUILableWidget type, so a widget
        // of another type with one of these names makes the cast yield null and the access throw.
        switch (widget.widgetGo.name)
        {
            case "frame":
                this.frame = (widget as SUISpriteWidget).sprite;
                break;

            case "icon":
                this.icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
                break;

            case "num":
                this.num = (widget as SUILableWidget).lable;
                break;

            case "name":
                goodsName = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                this.level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                this.effect = widget.widgetGo;
                break;
            case "Chip":
                this.chip = (widget as SUISpriteWidget).sprite;
                break;
        }
    }
    #endregion

    #region DataBind&Refresh
    public override void SetContentImpl(object content)
    {
        // Null content is ignored without a log.
        if (content == null)
            return;

        ItemCell item = content as ItemCell;

        CommonTools.SetQuality(this.frame, item.data.qualityType);
        this.icon.IconID = item.data.imageId;
        // The count text comes from CommonTools.GetChineseAmount rather than from the raw number.
        this.num.text = CommonTools.GetChineseAmount(item.count);
        // The name label is optional; prefabs without a "name" widget skip it.
        if (goodsName != null)
        {
            goodsName.text = item.data.name;
        }
        CommonTools.SetGoodsLevel(level, item);
        CommonTools.SetGoodsEffect(effect, item.data.effectId);
        CommonTools.SetChipFlag(chip, item);
    }
    #endregion

    #region Internal Method

    public void OnShowTips()
    {
        TipsUtils.OpenTips(TipsSource.Instance, this.GetData() as ItemCell);
    }

    #endregion
}
