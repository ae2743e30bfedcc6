using LormeZa;
using UnityEngine;

public class QuestGoodsItem : ASUIItemBase
{
    /// <summary>
    /// An ItemCell index equal to this marks the gold entry, which gets the gold tip instead of an
    /// item tip.
    /// </summary>
    private const int GoldItemIndex = -1000;

    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private UILabel goodsName;
    private UILabel level;
    private GameObject effect;
    private UISprite chip;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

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
                this.goodsName = (widget as SUILableWidget).lable;
                break;
            case "level":
                this.level = (widget as SUILableWidget).lable;
                break;
            case "effect":
                this.effect = widget.widgetGo;
                break;
            case "Chip":
                this.chip = (widget as SUISpriteWidget).sprite;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // With null content the row keeps whatever it showed before.
        if (content == null)
        {
            return;
        }
        ItemCell cell = content as ItemCell;

        CommonTools.SetQuality(this.frame, cell.data.qualityType);
        this.icon.IconID = cell.data.imageId;
        this.num.text = CommonTools.GetChineseAmount(cell.count);

        // The "name" widget is optional in the row prefab, so goodsName may never be assigned.
        if (this.goodsName != null)
        {
            this.goodsName.text = cell.data.name;
        }

        CommonTools.SetGoodsLevel(this.level, cell);

        CommonTools.SetGoodsEffect(this.effect, cell.data.effectId);
        CommonTools.SetChipFlag(chip, cell);
    }

    public void OnShowTips()
    {
        // Index -1 shows no tip. Indices other than -1 and the gold index do nothing here.
        if ((this.GetData() as ItemCell).index == -1)
        {
            return;
        }

        if ((this.GetData() as ItemCell).index == GoldItemIndex)
        {
            // Opens the gold tip first, then closes the gold shop, both with 5 as the second
            // argument.
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, 5);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShop.MODULE_ID, 5);
        }
    }
}
