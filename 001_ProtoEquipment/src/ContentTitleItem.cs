/*
 * A single ranking sub entry inside a BaseTitleItem. SetContentImpl copies a RankLayoutSubItem's
 * name into two labels and keeps its rankId and sub-site list where a listener of its event can
 * read them. Clicking the Title_bg widget raises item event 0, and the parent container forwards
 * it. A null or wrong-typed content leaves the earlier values and visibility as they were.
 */
using System.Collections.Generic;
using UnityEngine;

public class ContentTitleItem : ASUIItemBase
{
    private UILabel mContentTitle;
    private UILabel mContentTitle1;
    private GameObject mSelectedGo;

    private ProtoRank.RankLayoutSubItem mSubItem;

    [HideInInspector]
    public int mRankId;

    public List<ProtoRank.RankLayoutSubSiteItem> mSubSiteItemList;

    public GameObject mClickGo;

    public int mPreRankId = -1;

    public override void SetContentImpl(object content)
    {
        mSubItem = content as ProtoRank.RankLayoutSubItem;
        if (mSubItem != null)
        {
            // The same name goes into the Title label and into the Title1 child of Title_bg.
            mContentTitle1.text = mContentTitle.text = mSubItem.rankName;
            mRankId = mSubItem.rankId;
            mSubSiteItemList = mSubItem.items;
            gameObject.SetActive(true);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "Title":
                        mContentTitle = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Title_bg_selected":
                        mSelectedGo = widget.widgetGo;
                        // Hidden at assembly. After that, only SetSelected shows or hides it.
                        mSelectedGo.SetActive(false);
                        break;
                    case "Title_bg":
                        mClickGo = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickContentTitleBtn;

                        mContentTitle1 = widget.widgetGo.transform.Find("Title1").GetComponent<UILabel>();
                        break;
                    default:
                        break;
                }

                break;
        }
    }

    /// <summary>
    /// The clicked object is not used, so BaseTitleItem.SetContentTitleClick can call this directly
    /// to simulate a click.
    /// </summary>
    public void OnClickContentTitleBtn(GameObject go)
    {
        InvokeItemEvent(0);
    }

    public void SetSelected(bool selected)
    {
        mSelectedGo.SetActive(selected);
    }
}
