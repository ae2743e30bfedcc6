/*
 * Shows one shape in a list of requirements. Its name is prefixed with the colour string for its
 * quality, and the icon and quality frame are set. Both the frame and the icon sprite are greyed
 * while the shape is not activated. Widgets are cached by child name during assembly, before
 * SetContentImpl uses them.
 */
using UnityEngine;
using ProtoMount;

public class ShapeBookConditionTemplate : ASUIItemBase
{
    UILabel mNameLabel;
    UISprite mQuality;
    UIIcon mIcon;
    UISprite mIconSpr;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                // The Icon child supplies both the icon component and the sprite that gets greyed.
                mIconSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }


    public override void SetContentImpl(object content)
    {
        MountShapeItem shapeItem = content as MountShapeItem;
        mNameLabel.text = CommonTools.GetColorByQuality(shapeItem.quality) + shapeItem.name;
        mIcon.IconID = shapeItem.iconId;
        CommonTools.SetQuality(mQuality, shapeItem.quality);
        ColorUtils.GraySprite(mQuality, !shapeItem.activate);
        ColorUtils.GraySprite(mIconSpr, !shapeItem.activate);
    }

    public void OnClickSelect()
    {
    }
}
