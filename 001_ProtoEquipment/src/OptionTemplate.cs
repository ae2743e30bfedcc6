/*
 * Shows one team target type in an option list: SetContentImpl takes a target type ID, resolves
 * its display name through TeamBaseManager and writes that name to the Destina label.
 */
using UnityEngine;

public class OptionTemplate : ASUIItemBase
{
    //名称
    public UILabel mTeamType;
    //选中状态
    public UISprite mSelectedBg;

    public string TypeName;

    /// <summary>
    /// Target type ID from the last non-null content.
    /// </summary>
    public int targetType;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.SUILabelWidget:
                switch (widget.widgetGo.name)
                {
                    //组队名称
                    case "Destina":
                        mTeamType = (widget as SUILableWidget).lable;
                        break;
                    default:
                        break;
                }
                break;

            case SteinUIWidgetType.SUISpriteWidget:
                switch (widget.widgetGo.name)
                {
                    case "selected_bg":
                        mSelectedBg = (widget as SUISpriteWidget).sprite;
                        break;
                    default:
                        break;
                }
                break;

            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }
        else
        {
            // content must be a boxed int, because the unbox that follows throws
            // InvalidCastException for any other type; null content only logs and returns.
            _itemData = content;
            //组队类型
            targetType = (int)content;
            TypeName = TeamBaseManager.GetInstance().getTargetTypeNameByID(targetType);
            mTeamType.text = TypeName;
        }
    }
}
