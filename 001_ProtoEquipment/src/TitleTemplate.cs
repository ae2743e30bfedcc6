/*
 * Holds the widgets of one title entry, found by widget name: two name labels, owned and worn
 * markers, a background and a selection highlight. SetContentImpl ignores its content and only
 * activates the item, so baseIndex, index, TitleId and mTitle are not set here. Other code reads
 * these public fields directly.
 */
using UnityEngine;
using ProtoTitle;

public class TitleTemplate : ASUIItemBase
{

    public UILabel mName;
    public UILabel mName2;
    public UISprite mIsOwn;
    public UISprite mIsWear;

    public UISprite mTitleBg;
    public UISprite mSelected;

    public int baseIndex;

    public int index;
    public int TitleId;
    public TitleItem mTitle;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                mName = (widget as SUILableWidget).lable;
                break;
            case "Title2":
                mName2 = (widget as SUILableWidget).lable;
                break;
            case "isWear":
                mIsWear = (widget as SUISpriteWidget).sprite;
                break;
            case "Title_bg":
                mTitleBg = (widget as SUISpriteWidget).sprite;
                break;
            case "Title_bg_selected":
                mSelected = (widget as SUISpriteWidget).sprite;
                break;
            case "isOwn":
                mIsOwn = (widget as SUISpriteWidget).sprite;
                break;

        }
    }


    public override void SetContentImpl(object content)
    {
        gameObject.SetActive(true);
    }
}
