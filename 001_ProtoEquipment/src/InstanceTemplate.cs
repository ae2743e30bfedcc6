/*
 * List item that binds a label named "Destina" and a "selected_bg" sprite and stores its content
 * as item data; nothing here sets the TypeName and targetType fields.
 */
using UnityEngine;

public class InstanceTemplate : ASUIItemBase
{
    public UILabel mTeamType;
    public UISprite mSelectedBg;
    public string TypeName;
    public int  targetType;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.Lable:
                switch (widget.widgetGo.name)
                {
                    case "Destina":
                        mTeamType = (widget as SUILableWidget).lable;
                        break;
                }

                break;
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "selected_bg":
                        mSelectedBg = (widget as SUISpriteWidget).sprite;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Only stores the content, with no cast and no label update; null content logs and keeps the
    /// old item data.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }
        _itemData = content;
    }
}
