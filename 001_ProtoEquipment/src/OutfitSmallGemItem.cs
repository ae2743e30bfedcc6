/*
 * Shows one gem-slot icon: null content or an imageId of zero or less hides it, and any other gem
 * sets the icon from its imageId. OutfitProcessItem fills these slots by hole index.
 */
using UnityEngine;

public class OutfitSmallGemItem : ASUIItemBase
{
    private UIIcon mIcon;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "icon":
                this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            this.mIcon.gameObject.SetActive(false);
            return;
        }
        ProtoGoodsCommon.GoodsEquipmentGemItem cell = content as ProtoGoodsCommon.GoodsEquipmentGemItem;
        if (cell.imageId <= 0)
        {
            this.mIcon.gameObject.SetActive(false);
        }
        else
        {
            this.mIcon.gameObject.SetActive(true);
            this.mIcon.IconID = cell.imageId;
        }
    }
}
