/*
 * Holds the widgets of a title group header, found by widget name in OnPostWidgetAssemble: the
 * group label, the plus and minus sprites, a table for the group's titles and a tween object.
 * SetContentImpl ignores its content and only activates the item, so it fills none of the fields,
 * and baseIndex is not set here.
 */
using UnityEngine;
using ProtoTitle;

public class TitleBaseTemplate : ASUIItemBase
{
    public UILabel mTitleType;
    public UITable mTitleTable;
    public GameObject mTweenGo;
    public UISprite mJiahao;
    public UISprite mJianhao;
    public int baseIndex;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TitleType":
                mTitleType = (widget as SUILableWidget).lable;
                break;
            case "jiahao":
                mJiahao = (widget as SUISpriteWidget).sprite;
                break;
            case "jianhao":
                mJianhao = (widget as SUISpriteWidget).sprite;
                break;
            case "TitleTable":
                mTitleTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "Tween":
                mTweenGo = widget.widgetGo;
                break;

        }
    }

    public override void SetContentImpl(object content)
    {
        gameObject.SetActive(true);
    }
}
