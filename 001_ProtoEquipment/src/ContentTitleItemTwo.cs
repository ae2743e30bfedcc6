/*
 * A rank detail row. SetContentImpl shows a RankDetailItem's key as the name and its index as the
 * rank text, and sets a fixed sprite name. Widgets are bound by GameObject name alone, whatever
 * the widget type. The file also declares two plain holders: RankItemData pairs a detail item with
 * a list of ints, and RankItemDataTwo wraps a detail item alone.
 */
using System.Collections.Generic;
using UnityEngine;

public class ContentTitleItemTwo : ASUIItemBase
{
    ProtoRank.RankDetailItem item;
    private UILabel mRankName;
    private UILabel mRank;
    private UILabel mRankLevel;
    private UISprite mSpriteContent;

    public ContainerWidget mContentGird;

    private RankItemDataTwo mCurrentItemDataTwo;

    public override void SetContentImpl(object content)
    {
        
        item = content as ProtoRank.RankDetailItem;
        mRankName.text = item.key;
        // The index is shown as stored, with no offset added.
        mRank.text = item.index.ToString();

        mSpriteContent.spriteName = "yb_pm4";

        gameObject.SetActive(true);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Unlike the other items, this switch looks only at the widget name, so any widget type
        // with a matching name is bound.
        switch (widget.widgetGo.name)
        {
            case "Name":
                mRankName = widget.widgetGo.GetComponent<UILabel>();

                break;

            case "mRank":
                mRank = widget.widgetGo.GetComponent<UILabel>();

                break;

            case "mLevel":
                mRankLevel = widget.widgetGo.GetComponent<UILabel>();

                break;

            case "mSpriteContent":
                mSpriteContent = widget.widgetGo.GetComponent<UISprite>();

                break;
            case "ContentGroup":
                // The as-cast yields null if the ContentGroup widget is not a ContainerWidget.
                mContentGird = widget as ContainerWidget;

                break;
        }
    }
}

/// <summary>
/// Stores the two references exactly as given to the constructor.
/// </summary>
public class RankItemData
{
    public ProtoRank.RankDetailItem mDetailItem;
    public List<int> mSubItemGap;

    public RankItemData(ProtoRank.RankDetailItem datailitem, List<int> subitemgap)
    {
        this.mDetailItem = datailitem;
        this.mSubItemGap = subitemgap;
    }
}

public class RankItemDataTwo
{
    public ProtoRank.RankDetailItem mDetailItem_2;

    public RankItemDataTwo(ProtoRank.RankDetailItem datailitem)
    {
        this.mDetailItem_2 = datailitem;
    }
}
