/*
 * An auction browsing screen with two parts: category tabs from the auction manager's notify
 * message, and a paged goods list from C0851 query responses. Every user action ends in
 * SendAuctionMessage, which sends page, category, search text, sort field and direction, plus the
 * server's pageContext. These actions are page buttons, dragging past either end of the list,
 * search, typing, sort headers and category tabs. UpdateActionItemsPanel handles each reply: it
 * replaces the rows and stores the new pageContext and hasNext. RefreshViewPanel removes an item
 * after a successful purchase. The selected category is static, so it is shared across instances
 * until OnStop resets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Albenor.Commons.Network;
using UnityEngine;
using UnityEngine.SceneManagement;
using ProtoGoodsCommon;
using ProtoInstance;
using ProtoItem;
using ProtoLogin;
using ProtoPartner;
using ProtoRole;
using ProtoShop;


public class ViewBoothPanel : ASteinUIBase
{
    private GameObject mAuctionItem;

    private GameObject mAuctionTitleItem;

    private UIGrid mAuctionListGrid;

    private UITable mAuctionTieltGrid;

    private ContainerWidget mAuctionContainer;

    private ContainerWidget mAuctionTitleContainer;

    /// <summary>
    /// Sent as menuId in every query. -1 means no category selected; it is restored to -1 in
    /// OnStop.
    /// </summary>
    public static int mCurrentAuctionType = -1;
    public static AuctionItem mCurrentAuctionParentItem = null;

    private int mMaxPageCount;

    private UILabel mPageLabel;

    private UIInput mInput;

    private const int mDefauleStrIndex = 45013;

    private const int mInputCannotBeNull = 45300;

    private string mSearchStr;

    /// <summary>
    /// Last chosen sort header, sent as an int sort field.
    /// </summary>
    public SortRule mCurrentSortRule;

    /// <summary>
    /// Direction used by the drag-paging requests; it is set by the sort header handlers.
    /// </summary>
    public bool curSort;

    /// <summary>
    /// Stays -1 until OnOpenComplete copies the page from the first response.
    /// </summary>
    private int _mCurrentPage = -1;

    private ProtoAuction.C0851_AuctionQueryRespMessage msg;

    private List<ProtoAuction.AuctionQueryItem> mAuctionQueryInfos;

    private bool mIsSucess;

    private string mFailedinfo;

    private List<ProtoAuction.AuctionInfoItem> mActionItemInfos;

    private List<GameObject> mAuctionListgo = new List<GameObject>();

    /// <summary>
    /// Paging cursor taken from each response and sent back unchanged with the next request.
    /// </summary>
    private string mPageContext = string.Empty;

    /// <summary>
    /// Per-header direction toggles (count, amount price, level). Each one flips after its header
    /// is clicked.
    /// </summary>
    public bool mCurrentorderAsc1;

    public bool mCurrentorderAsc2;

    public bool mCurrentorderAsc3;

    private UIScrollView mTitleScrollview;

    private UIScrollView mAuctionScrollView;

    private GameObject mInfogo;

    private UIPanel mScrollviewPanel;

    private const float mNextPagefloat = -160;

    private const float mPrePagefloat = 60;

    public int mCurrentPage
    {
        get
        {
            return _mCurrentPage;
        }
        set
        {
            _mCurrentPage = value;
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer { get { return "Main"; } }


    protected override void InitUI()
    {
        base.InitUI();
    }

    private bool mIsPageDown;

    private bool mIsPageUp;

    /// <summary>
    /// Whether the last response reported another page; it gates forward paging.
    /// </summary>
    private bool mHasNext;


    /// <summary>
    /// The param must be a C0851 response: msg.item is read right away, so any other value throws
    /// here.
    /// </summary>
    public override void OnStart(object param)
    {
        mActionItemInfos = AuctionManager.GetInstance().GetAuctionNotifyMsg().menuItems;
        msg = param as ProtoAuction.C0851_AuctionQueryRespMessage;
        mAuctionQueryInfos = msg.item;
        mPageContext = msg.pageContext;
        mHasNext = msg.hasNext;
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 45, 0 };
        }
    }

    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// Clears the tab rows and their item list and resets the shared category, so the next open
    /// starts unfiltered.
    /// </summary>
    public override void OnStop(object param = null)
    {
        mAuctionTitleContainer.container.ClearContents();
        mAuctionTitleContainer.container.itemList.Clear();
        mCurrentAuctionType = -1;
    }

    /// <summary>
    /// Both templates were captured and hidden during widget assembly. Here they gain their item
    /// components and become container prefabs, so that assembly must already have run.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        AuctionTitleItem titleItem = mAuctionTitleItem.AddComponent<AuctionTitleItem>();
        titleItem.AutoAssembleUI(false);
        mAuctionTitleContainer.SetPrefab(titleItem);

        AuctionItem item = mAuctionItem.AddComponent<AuctionItem>();
        item.AutoAssembleUI(false);
        mAuctionContainer.SetPrefab(item);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type)
        {
            case SteinUIWidgetType.Prefab:
                switch (widget.widgetGo.name)
                {
                    case "GoodsItemTemple":
                        mAuctionItem = widget.widgetGo;
                        // The template is hidden so that only the container's clones are visible.
                        mAuctionItem.SetActive(false);
                        break;
                    case "GoodsGrid":
                        mAuctionListGrid = widget.widgetGo.GetComponent<UIGrid>();
                        break;
                    case "PageUp":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickPageUpBtn;
                        break;
                    case "PageDown":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickPageDownBtn;
                        break;
                    case "PageNumber":
                        mPageLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "SerachBtn":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickSearchBtn;
                        break;
                    case "InputBlank":
                        mInput = widget.widgetGo.GetComponent<UIInput>();
                        EventDelegate.Add(mInput.onChange, InPutInfoChanged);
                        break;
                    case "TitleLevel":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickLevelBtn;
                        break;
                    case "AmoutPrice":
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickAmoutPriceBtn;
                        break;
                    case "TitleItem":
                        mAuctionTitleItem = widget.widgetGo;
                        // Clicks on the BG4 child and on the root both go to the type handler. The
                        // handler only changes the category when the sender itself has an
                        // AuctionTitleItem.
                        UIEventListener.Get(mAuctionTitleItem.transform.Find("BG4").gameObject).onClick = OnClickAuctionTypeBtn;
                        mAuctionTitleItem.SetActive(false);
                        UIEventListener.Get(widget.widgetGo).onClick = OnClickAuctionTypeBtn;
                        break;
                    case "TabGroup":
                        mTitleScrollview = widget.widgetGo.GetComponent<UIScrollView>();
                        break;
                    case "GoodsGroup":
                        mAuctionScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                        // Finishing a drag can trigger edge paging.
                        mAuctionScrollView.onDragFinished = OnScrollviewFinished;
                        mScrollviewPanel = widget.widgetGo.GetComponent<UIPanel>();
                        break;
                    case "Info":
                        mInfogo = widget.widgetGo;
                        mInfogo.SetActive(false);
                        break;
                    case "Count":
                        UIEventListener.Get(widget.widgetGo).onClick = Count_Btn_Click;
                        break;
                }
                break;
            case SteinUIWidgetType.Container:
                switch (widget.widgetGo.name)
                {
                    // A "GoodsGrid" container also provides the grid; the prefab case only takes
                    // the grid.
                    case "GoodsGrid":
                        mAuctionContainer = widget as ContainerWidget;
                        mAuctionListGrid = widget.widgetGo.GetComponent<UIGrid>();
                        break;
                    case "TabGrid":
                        mAuctionTitleContainer = widget as ContainerWidget;
                        mAuctionTieltGrid = widget.widgetGo.GetComponent<UITable>();
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;

        }
    }

    /// <summary>
    /// Edge paging after a drag. Upward momentum with a constraint offset y at or below 0 at the
    /// bottom bounds requests the next page, if hasNext. Otherwise a top offset of exactly 0 with
    /// page above 1 requests the previous page with prev set. For example, on page 3 a drag
    /// stopping at the top sends page 2 with prev true. The page number changes before any reply
    /// arrives; the reply's curPage then overwrites it.
    /// </summary>
    public void OnScrollviewFinished()
    {
        if (mAuctionQueryInfos != null)
        {
            if (mAuctionScrollView.currentMomentum.y > 0)
            {
                Vector3 _Vector3 = mAuctionScrollView.panel.CalculateConstrainOffset(mAuctionScrollView.bounds.min, mAuctionScrollView.bounds.min);

                if (_Vector3.y <= 0)
                {
                    if (mHasNext)
                    {
                        mCurrentPage++;
                        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, curSort);
                    }
                }
            }
            else
            {
                Vector3 _Vector3 = mAuctionScrollView.panel.CalculateConstrainOffset(mAuctionScrollView.bounds.max, mAuctionScrollView.bounds.max);

                if (_Vector3.y == 0)
                {
                    if (mCurrentPage > 1)
                    {
                        mCurrentPage--;
                        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, curSort, true);
                    }
                }
            }
        }
    }



    /// <summary>
    /// Shows the first response: page numbers, rows, the empty-list notice, category tabs, scroll
    /// reset, and the search key restored into the input.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (mAuctionQueryInfos != null)
        {
            mMaxPageCount = msg.maxPage;
            mCurrentPage = msg.curPage;
            mAuctionContainer.container.ClearContents();
            mAuctionContainer.SetContents(mAuctionQueryInfos.ToArray());
            mAuctionContainer.container.Reposition();
            mAuctionScrollView.SetDragAmount(0, 0, false);

            // With zero results, the Info object is shown as an empty-list notice.
            if (mAuctionQueryInfos.Count <= 0)
            {
                mInfogo.SetActive(true);

            }
            else
            {
                mInfogo.SetActive(false);
            }
        }

        if (mActionItemInfos != null)
        {
            mAuctionTitleContainer.SetContents(mActionItemInfos.ToArray());
            // The UITable lays out the new tabs on its next update, not right away.
            mAuctionTieltGrid.repositionNow = true;
        }

        // Waiting until the end of the frame lets the tab table lay out before its scroll view
        // resets.
        StartCoroutine(YieldReset());

        mAuctionScrollView.SetDragAmount(0, 0, false);
        UpdatePageLabel();

        // The input is cleared first, so a response without a search key leaves it empty.
        mInput.value = string.Empty;
        if (!string.IsNullOrEmpty(msg.searchKey))
        {
            mInput.value = msg.searchKey;
        }


        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAuction.MOUDLE_ID, 18, null);

    }




    IEnumerator<YieldInstruction> YieldReset()
    {
        yield return new WaitForEndOfFrame();
        mTitleScrollview.ResetPosition();
    }

    /// <summary>
    /// Sends the current toggle, points the arrow at 0 degrees when the toggle is true and 180 when
    /// false, then flips the toggle. The first click therefore sends asc false with the arrow at
    /// 180.
    /// </summary>
    void Count_Btn_Click(GameObject go)
    {
        curSort = mCurrentorderAsc1;
        mCurrentSortRule = SortRule.Count;
        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, mCurrentorderAsc1);
        go.GetComponentInChildren<UISprite>().transform.rotation = Quaternion.Euler(new Vector3(0, 0, mCurrentorderAsc1 ? 0 : 180));
        mCurrentorderAsc1 = !mCurrentorderAsc1;
    }

    /// <summary>
    /// Unlike the other headers, this one sends the negated toggle. The first click sends asc true
    /// with the arrow at 180, then the toggle becomes true.
    /// </summary>
    private void OnClickAmoutPriceBtn(GameObject go)
    {
        curSort = !mCurrentorderAsc2;
        mCurrentSortRule = SortRule.AmountPrice;
        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, !mCurrentorderAsc2);
        go.GetComponentInChildren<UISprite>().transform.rotation = Quaternion.Euler(new Vector3(0, 0, mCurrentorderAsc2 ? 0 : 180));
        mCurrentorderAsc2 = !mCurrentorderAsc2;
    }

    /// <summary>
    /// Same pattern as the count header: the first click sends asc false.
    /// </summary>
    private void OnClickLevelBtn(GameObject go)
    {
        curSort = mCurrentorderAsc3;
        mCurrentSortRule = SortRule.Level;
        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, mCurrentorderAsc3);
        go.GetComponentInChildren<UISprite>().transform.rotation = Quaternion.Euler(new Vector3(0, 0, mCurrentorderAsc3 ? 0 : 180));
        mCurrentorderAsc3 = !mCurrentorderAsc3;
    }



    /// <summary>
    /// Search restarts at page 1 and always sends ascending order, whatever the header toggles
    /// hold.
    /// </summary>
    private void OnClickSearchBtn(GameObject go)
    {

        mCurrentPage = 1;
        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, true);
    }

    /// <summary>
    /// Every change to the input sends a new page-1 query.
    /// </summary>
    private void InPutInfoChanged()
    {
        mCurrentPage = 1;
        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, true);
    }

    private void OnClickPageDownBtn(GameObject go)
    {
        if (mHasNext)
        {
            mCurrentPage++;
            SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, true);
        }
    }

    /// <summary>
    /// Moving back sets prev so the server can page backwards from pageContext.
    /// </summary>
    private void OnClickPageUpBtn(GameObject go)
    {
        if (mCurrentPage > 1)
        {
            mCurrentPage--;
            SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, true, true);
        }
    }

    /// <summary>
    /// If the sender has no AuctionTitleItem, the category stays as it was but the query is still
    /// sent.
    /// </summary>
    private void OnClickAuctionTypeBtn(GameObject sender)
    {
        AuctionTitleItem auctionTitleItem = sender.GetComponent<AuctionTitleItem>();
        if (auctionTitleItem != null)
        {
            mCurrentAuctionType = auctionTitleItem.mItemId;
        }
        SendAuctionMessage(mCurrentPage, mInput.value, (int)mCurrentSortRule, true);

    }

    /// <summary>
    /// The label is only cleared; the stored maximum page count is not displayed here.
    /// </summary>
    private void UpdatePageLabel()
    {
        mPageLabel.text = string.Empty;
    }


    /// <summary>
    /// Handles a query reply. An unsuccessful reply changes nothing. A successful one stores the
    /// cursor and hasNext, replaces the rows, and sets the page to 1 when maxPage is 0 or to the
    /// reply's curPage otherwise. For example, maxPage 0 with curPage 0 becomes page 1.
    /// </summary>
    public void UpdateActionItemsPanel(object param)
    {

        ProtoAuction.C0851_AuctionQueryRespMessage msg = param as ProtoAuction.C0851_AuctionQueryRespMessage;

        if (!msg.success)
        {
            return;
        }
        mPageContext = msg.pageContext;
        mHasNext = msg.hasNext;

        // This clears the previous reply's item list in place before the field is pointed at the
        // new one.
        if (mAuctionQueryInfos != null && mAuctionQueryInfos.Count > 0)
        { mAuctionQueryInfos.Clear(); }

        msg = param as ProtoAuction.C0851_AuctionQueryRespMessage;
        mAuctionQueryInfos = msg.item;
        mMaxPageCount = msg.maxPage;
        if (!string.IsNullOrEmpty(msg.searchKey))
        {
            mInput.value = msg.searchKey;
        }

        mCurrentPage = (mMaxPageCount == 0) ? 1 : msg.curPage;


        mAuctionContainer.container.ClearContents();
        mAuctionContainer.SetContents(mAuctionQueryInfos.ToArray());
        mAuctionContainer.container.Reposition();

        if (mAuctionQueryInfos.Count > 0)
        {
            mInfogo.SetActive(false);
        }
        else
        {
            mInfogo.SetActive(true);
        }
        // Scrolls back to the start after the rows are replaced.
        mAuctionScrollView.ResetPosition();
        UpdatePageLabel();

    }

    /// <summary>
    /// Builds and sends query 851. The search key is read from the input field, goodsId is always
    /// 0, pageContext echoes the last reply, and prev marks backward paging.
    /// </summary>
    public void SendAuctionMessage(int currentpage, string seachkey, int sortfiled, bool asc, bool isPrev = false)
    {
        Notification notification = GameServerHelper.GetInstance().GetMessage(851);
        ProtoAuction.C0851_AuctionQueryReqMessage msg = new ProtoAuction.C0851_AuctionQueryReqMessage();
        msg.curPage = currentpage;
        msg.menuId = mCurrentAuctionType;
        msg.searchKey = mInput.value;
        msg.sortFiled = sortfiled;
        msg.asc = asc;
        msg.goodsId = 0;
        msg.pageContext = mPageContext;
        msg.prev = isPrev;

        notification.SetData(msg);

        GameServerHelper.GetInstance().SendMessage(notification);
    }


    /// <summary>
    /// Handles a buy reply. Only a successful reply with a numeric id removes the matching row and
    /// shows the localized notice 45400 for 3 seconds.
    /// </summary>
    public void RefreshViewPanel(object param)
    {
        ProtoAuction.C0852_AuctionBuyRespMessage formessage = param as ProtoAuction.C0852_AuctionBuyRespMessage;
        if (formessage == null)
        {
            return;
        }
        if (!formessage.success)
        {
            return;
        }

        int id = 0;
        bool istrue = int.TryParse(formessage.id, out id);
        if (istrue)
        {
            int index = FindAuctionItemById(id);
            mAuctionContainer.container.RemoveItem(index);
            mAuctionContainer.container.Reposition();
            AlertHelper.Text(ManualLangCommon.GetString(45400), 3f);
        }

    }

    /// <summary>
    /// A linear search comparing each row's string id with the number's text. For example, 42
    /// matches "42" but not "042". It returns -1 when the container is missing or nothing matches.
    /// </summary>
    private int FindAuctionItemById(int id)
    {
        if (mAuctionContainer == null)
        {
            return -1;
        }
        int count = mAuctionContainer.container.Count;
        for (int i = 0; i < count; i++)
        {
            AuctionItem _AuctionItem = mAuctionContainer.container.GetItem(i) as AuctionItem;
            if (_AuctionItem == null) continue;
            if (_AuctionItem.mItemData.id == id.ToString())
            {
                return i;
            }
        }

        return -1;
    }


    /// <summary>
    /// Marks the tab with the given id as selected and every other tab as unselected, then resets
    /// the page to 1 without sending a query.
    /// </summary>
    public void SetSelectedBtnById(int id)
    {
        if (mAuctionTitleContainer == null || mAuctionTitleContainer.container.Count <= 0)
        {
            return;
        }
        int count = mAuctionTitleContainer.container.Count;
        for (int i = 0; i < count; i++)
        {
            AuctionTitleItem TitleItem = mAuctionTitleContainer.container.GetItem(i) as AuctionTitleItem;
            if (TitleItem == null) continue;
            if (TitleItem.mItemId == id)
            {
                TitleItem.SetSelectedStatus(true);
            }
            else
            {
                TitleItem.SetSelectedStatus(false);
            }
        }

        mCurrentPage = 1;
    }
}
