/*
 * A collapsible ranking category header. SetContentImpl takes a RankLayoutItem, shows its name,
 * and fills mContentContainer with one ContentTitleItem per sub item, using the hidden TitleItem
 * widget as the prefab. OnPostWidgetAssemble binds the widgets by GameObject name, and it must run
 * before SetContentImpl or the click handlers, which use those fields. Clicking the header flips
 * IsClosed to expand or collapse the list, and on expand it calls the leaderboard module with this
 * header. A click on a child is relayed upward: the child is stored in curEventItem and this item
 * raises event 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseTitleItem : ASUIItemBase
{
    private UILabel mBaseTitlelabel;
    private GameObject mTweenGo;
    private GameObject mAddBtn;
    private GameObject mSubBtn;

    private GameObject mTilteItemGo;

    public ContainerWidget mContentContainer;

    private UIScrollView mTitleGroup;

    private ContainerWidget mBaseTitleContainer;
    private GameObject mButtongo;

    public int mCurrentIndex;

    private List<ProtoRank.RankLayoutSubItem> mCurrentSubTitleList;

    public GameObject mClickGo;

    public ContentTitleItem curEventItem;

    /// <summary>
    /// True while the sub-title list is collapsed. Only CloseContentTitle changes it, and
    /// OnClickBaseTitleItemBtn reads it to choose between opening and closing.
    /// </summary>
    bool IsClosed = true;

    public override void SetContentImpl(object content)
    {
        ProtoRank.RankLayoutItem titleItem = content as ProtoRank.RankLayoutItem;
        if (titleItem != null)
        {
            // Kept because SetTitleInfo copies this list into an array for the container, so it
            // must be assigned first.
            mCurrentSubTitleList = titleItem.items;
            mBaseTitlelabel.text = titleItem.name;
            SetTitleInfo();
        }
        // Whatever the content, the buttons are reset to their collapsed look: jiahao shown,
        // jianhao hidden.
        mSubBtn.SetActive(false);
        mAddBtn.SetActive(true);
        gameObject.SetActive(true);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "TitleType":

                        mBaseTitlelabel = widget.widgetGo.GetComponent<UILabel>();
                        break;

                    case "Tween":

                        mTweenGo = widget.widgetGo;
                        // Stays hidden until CloseContentTitle(false) shows it on expand.
                        mTweenGo.SetActive(false);
                        break;
                    case "jiahao":

                        mAddBtn = widget.widgetGo;

                        break;

                    case "jianhao":
                        mSubBtn = widget.widgetGo;

                        mSubBtn.SetActive(false);

                        break;
                    case "TitleItem":
                        mTilteItemGo = widget.widgetGo;
                        // The template is hidden because it only acts as the prefab that
                        // SetTitleInfo hands to the content container.
                        mTilteItemGo.SetActive(false);
                        break;
                    case "TitleTypeTemplate":
                        mClickGo = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickBaseTitleItemBtn;
                        break;
                    case "TitleGroup":
                        mTitleGroup = widget.widgetGo.GetComponent<UIScrollView>();
                        break;
                }
                break;

            case SteinUIWidgetType.Container:
                switch (widget.widgetGo.name)
                {

                    case "ConntentTab":
                        mContentContainer = widget as ContainerWidget;
                        break;
                    case "TitleTab":
                        mBaseTitleContainer = widget as ContainerWidget;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// If the list is collapsed, it opens and tells the leaderboard module, passing this header;
    /// otherwise it only collapses. In both cases the header container is repositioned so nearby
    /// headers move to fit the new height. Passing -1 clears every child selection, since no index
    /// equals it.
    /// </summary>
    public void OnClickBaseTitleItemBtn(GameObject go)
    {
        if (IsClosed)
        {
            CloseContentTitle(false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeaderBoard.MODULE_ID, XBModuleDefine.DefineLeaderBoard.ClickBaseTitleBtn, this);
        }
        else
        {
            CloseContentTitle(true);
        }
        mBaseTitleContainer.container.Reposition();
        SetSelectedContentTitle(-1);
    }

    /// <summary>
    /// Public, so other code can collapse or expand this header. A true argument shows jiahao and
    /// hides jianhao and the tween; false does the reverse. It also keeps IsClosed in step.
    /// </summary>
    public void CloseContentTitle(bool close)
    {
        if (close)
        {
            mSubBtn.SetActive(false);
            mAddBtn.SetActive(true);
            mTweenGo.SetActive(false);
            IsClosed = true;
        }
        else
        {
            mSubBtn.SetActive(true);
            mAddBtn.SetActive(false);
            mTweenGo.SetActive(true);
            IsClosed = false;
        }
    }

    private void SetTitleInfo()
    {
        ContentTitleItem item = mTilteItemGo.GetComponent<ContentTitleItem>();
        // The component is added and assembled only once, and later calls reuse it.
        if (item == null)
        {
            item = mTilteItemGo.AddComponent<ContentTitleItem>();
            item.AutoAssembleUI(false);
        }
        mContentContainer.SetPrefab(item);
        mContentContainer.SetContents(mCurrentSubTitleList.ToArray(), -1);

        // Removing the handler before adding it keeps one subscription when SetContentImpl runs
        // again. Without this, each child click would call HandleItemEvent once per earlier call.
        mContentContainer.container.OnItemEvent -= HandleItemEvent;
        mContentContainer.container.OnItemEvent += HandleItemEvent;
    }

    /// <summary>
    /// The event code from the container is ignored, and event 0 is always raised. curEventItem is
    /// set first so a listener can read which child was clicked.
    /// </summary>
    private void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        curEventItem = item as ContentTitleItem;
        InvokeItemEvent(0);
    }

    /// <summary>
    /// Only the child whose position equals index is marked selected. For example, index 2 with
    /// four children selects the third. An index of -1, or one past the end, deselects all of them.
    /// </summary>
    public void SetSelectedContentTitle(int index)
    {
        if (mContentContainer != null)
        {
            for (int i = 0; i < mContentContainer.container.Count; i++)
            {
                ContentTitleItem contentTitleItem = mContentContainer.container.GetItem(i) as ContentTitleItem;
                if (i != index)
                {
                    contentTitleItem.SetSelected(false);
                }
                else
                {
                    contentTitleItem.SetSelected(true);
                }
            }
        }
    }

    /// <summary>
    /// Simulates a click on the child at index, which raises that child's event and, through
    /// HandleItemEvent, this header's event 0. An index outside the range does nothing.
    /// </summary>
    public void SetContentTitleClick(int index)
    {
        if (mContentContainer != null)
        {
            for (int i = 0; i < mContentContainer.container.Count; i++)    
            {
                if (i == index)
                {
                    ContentTitleItem contentTitleItem = mContentContainer.container.GetItem(i) as ContentTitleItem;
                    contentTitleItem.OnClickContentTitleBtn(contentTitleItem.mClickGo);
                }
            }
        }
    }
}
