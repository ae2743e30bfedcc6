/*
 * Drives a full-screen leaderboard window with a left column of expandable category tabs, built
 * from a rank layout message, and two alternative right-hand panels for showing rankings. Picking
 * a sub-tab raises an item event that lays out the column headers and, when the rank differs from
 * the one shown, sends a page-1 details request (811) and a personal-rank request (812). Responses
 * come in through the public Set methods: SetRankDetail fills the plain list panel, and
 * SetRankDetail2 fills the second panel, whose first page also renders the top three roles as 3D
 * previews in textures. Both panels share mCurrentRankId, mCurrentpage and mMaxPage, and dragging
 * either list to its bottom requests the next page until mMaxPage is reached. The preview render
 * units are released when the window finishes closing.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsdk;
using ProtoCommon;
using ProtoRank;
using System;
using System.Text;
using Albenor.Commons.Network;

public class LeadeBoardMainUI : ASteinUIBase
{
    /// <summary>
    /// Template object for a category tab. It is hidden after assembly and given the BaseTitleItem
    /// component that the tab container uses as its prefab.
    /// </summary>
    private GameObject mBaseTitleGo;
    private UIScrollView mScrollView;
    private const int mBaseTitleWidth = 54;
    private const int mContentTitleWidth = 46;
    private const int mScrollViewLength = 546;
    private ContainerWidget mBaseTitleContainer;
    private SteinUIWrapContent mLevelContentContainer;
    private UIScrollView mLevelContentScrollview;
    private GameObject mLevelContentItemgGo;
    private BaseTitleItem mCurrentBaseTitle;
    private BaseTitleItem mPreBaseTitle;
    private int mCUrrentIndex;
    private UILabel mRankLabel;
    private UILabel mLevelLabel;
    private GameObject mTopTitleGo;

    /// <summary>
    /// Category layout taken from the C0810 response passed to OnStart. It stays null if OnStart
    /// received anything else, and then OnOpenComplete builds no tabs.
    /// </summary>
    private List<RankLayoutItem> mRankLayoutList;
    /// <summary>
    /// Rank to select when the window opens. A value of 0 means the first sub-tab of the first
    /// category is selected.
    /// </summary>
    private int mDefaultRankID;
    /// <summary>
    /// Horizontal spacing in UI units for each header column, rebuilt by GetRankItemGap as len *
    /// 35. The same list is passed to every RankItemData so that row cells can line up with the
    /// headers.
    /// </summary>
    private List<int> mCurrentRankItemGapList = new List<int>();
    /// <summary>
    /// Pool of header label objects cloned from mTopTitleGo. It only grows, and entries beyond the
    /// current column count are left inactive.
    /// </summary>
    private List<GameObject> mToptitlegolist = new List<GameObject>();
    private List<RankLayoutSubSiteItem> mCurrentSubSiteItemList;
    /// <summary>
    /// Local position of the first header label. Each later label is placed to the right of the
    /// previous one by that column's gap.
    /// </summary>
    private Vector3 mFirstTitlePos = new Vector3(-285, 235, 0);
    /// <summary>
    /// Paging state copied from the latest details response. Both list panels share it, so paging
    /// in one panel moves the counter for the other as well.
    /// </summary>
    private int mMaxPage;
    private int mCurrentpage;
    private GameObject mTopTitleRoot;
    /// <summary>
    /// Rows for the plain list panel. The wrap content reads this list directly through
    /// DataGetterFunc, so new rows are appended here and UpdateContent is then called.
    /// </summary>
    private List<RankItemData> CurrentRankItemDatas = new List<RankItemData>();
    private List<RankItemDataTwo> CurrentRankItemDatasTwo = new List<RankItemDataTwo>();
    /// <summary>
    /// Rank whose data is currently displayed. It changes only when a response arrives, not when a
    /// request is sent.
    /// </summary>
    private int mCurrentRankId;
    private GameObject mLevelAndRankgo;
    private UILabel tipLabel;
    public GameObject mOneTwoThree;

    private UILabel mRankLabel_2;
    private UILabel mLevelLabel_2;
    private GameObject mLevelAndRankgo_2;
    private SteinUIWrapContent mLevelContentContainer_2;
    private UIScrollView mLevelContentScrollview_2;
    private GameObject mTopTitleRootTwo;
    private GameObject NoRank;
    private RankContentItemTwo mCol;
    private GameObject mTopTitleRoot_2;
    /// <summary>
    /// Render-texture preview units for the roles ranked 1, 2 and 3. Each load releases and
    /// recreates its unit, and RemTxChar releases all of them.
    /// </summary>
    private UIRenderPreviewModel txChar1;
    private UIRenderPreviewModel txChar2;
    private UIRenderPreviewModel txChar3;
    /// <summary>
    /// Stores the category list and default rank only when the parameter is a C0810 layout
    /// response; any other parameter leaves both fields unchanged.
    /// </summary>
    public override void OnStart(object param = null)
    {
        C0810_RankLayoutRespMessage info = param as C0810_RankLayoutRespMessage;
        if (info != null)
        {
            mRankLayoutList = info.items;
            mDefaultRankID = info.rankId;
        }
    }
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.ScaleFromCenterPan;
        }
    }

    public override void OnOpenBegin()
    {

    }
    /// <summary>
    /// Selects an initial tab by simulating clicks after the tab container has been filled. The
    /// click handlers route through HandleItemEvent, so opening the window also sends the first
    /// details and personal-rank requests.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (mRankLayoutList != null)
        {
            mBaseTitleContainer.SetContents(mRankLayoutList.ToArray());
            // With no default rank, the first category is expanded and its first sub-tab is
            // clicked.
            if (mDefaultRankID == 0)
            {
                BaseTitleItem titleItem = mBaseTitleContainer.container.GetItem(0) as BaseTitleItem;
                titleItem.OnClickBaseTitleItemBtn(titleItem.mClickGo);
                ContentTitleItem subItem = titleItem.mContentContainer.container.GetItem(0) as ContentTitleItem;
                subItem.OnClickContentTitleBtn(subItem.mClickGo);
            }
            else
            {
                // Each category is clicked open before its sub-tabs are searched, so the search
                // opens categories one after another. The loops stop at the first sub-tab whose
                // mRankId equals mDefaultRankID.
                bool Exist = false;
                for (int i = 0; i < mBaseTitleContainer.container.Count; i++)
                {
                    BaseTitleItem titleItem = mBaseTitleContainer.container.GetItem(i) as BaseTitleItem;
                    titleItem.OnClickBaseTitleItemBtn(titleItem.mClickGo);
                    for (int j = 0; j < titleItem.mContentContainer.container.Count; j++)
                    {
                        ContentTitleItem subItem = titleItem.mContentContainer.container.GetItem(j) as ContentTitleItem;
                        if (subItem.mRankId == mDefaultRankID)
                        {
                            subItem.OnClickContentTitleBtn(subItem.mClickGo);
                            Exist = true;
                            break;
                        }
                    }
                    if (Exist)
                    {
                        break;
                    }
                }
                // If no sub-tab carries the default rank, the code falls back to the same
                // first-category, first-sub-tab selection used for a zero rank.
                if (!Exist)
                {
                    BaseTitleItem titleItem = mBaseTitleContainer.container.GetItem(0) as BaseTitleItem;
                    titleItem.OnClickBaseTitleItemBtn(titleItem.mClickGo);
                    ContentTitleItem subItem = titleItem.mContentContainer.container.GetItem(0) as ContentTitleItem;
                    subItem.OnClickContentTitleBtn(subItem.mClickGo);
                }
            }
            // Returns the tab column to its top after the simulated clicks, which may have
            // expanded several categories.
            mScrollView.ResetPosition();
            mScrollView.SetDragAmount(0, 0, false);
        }
    }

    public override void OnStop(object param = null)
    {

    }

    /// <summary>
    /// Releases the three preview render units once the close animation has finished.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RemTxChar();
    }

    /// <summary>
    /// Turns the hidden tab template into the container prefab and subscribes to the container's
    /// item events.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        BaseTitleItem titleItem = mBaseTitleGo.AddComponent<BaseTitleItem>();
        if (titleItem != null)
            titleItem.AutoAssembleUI(false);
        mBaseTitleContainer.SetPrefab(titleItem);
        //container must have an itemPrefab
        mBaseTitleContainer.container.OnItemEvent -= HandleItemEvent;
        mBaseTitleContainer.container.OnItemEvent += HandleItemEvent;
    }
    /// <summary>
    /// Handles a sub-tab selection from any category tab. It marks the selected sub-tab, lays out
    /// that rank's column headers, and sends requests only when a different rank is chosen.
    /// </summary>
    private void HandleItemEvent(int eventOp, ASUIItemBase item)
    {
        BaseTitleItem titleItem = item as BaseTitleItem;
        SetSelectedContentTitle(titleItem.curEventItem.id);
        SetTopTitleInfo(titleItem.curEventItem.mSubSiteItemList);
        // Clicking the sub-tab whose rank is already shown refreshes the selection and headers but
        // sends nothing. Because mCurrentRankId is set only on response, repeated clicks made
        // before the reply arrives each send a request.
        if (mCurrentRankId != titleItem.curEventItem.mRankId)
        {
            C0811_RankDetailsReqMessage reqMsg = new C0811_RankDetailsReqMessage();
            reqMsg.rankId = titleItem.curEventItem.mRankId;
            // A new rank always starts from page 1. Later pages come from the drag-to-bottom
            // handlers.
            reqMsg.page = 1;
            reqMsg.plToken = new PlatformTokenItem();
            reqMsg.plToken.openkey = ClientUserData.CurUser.accessToken;
            reqMsg.plToken.refreshToken = ClientUserData.CurUser.refreshToken;
            reqMsg.plToken.payToken = ClientUserData.CurUser.payToken;
            reqMsg.plToken.pf = ClientUserData.CurUser.pf;
            reqMsg.plToken.pfkey = ClientUserData.CurUser.pfKey;
            reqMsg.plToken.ptType = SDKConnecterRoot.sPlatformType.ToString();
            reqMsg.plToken.env = SDKConnecterRoot.sPlatformEnv;
            var notification = GameServerHelper.GetInstance().GetMessage(811);
            notification.SetData<C0811_RankDetailsReqMessage>(reqMsg);
            GameServerHelper.GetInstance().SendMessage(notification);

            // Requests the player's own position in the same rank. The reply is shown by
            // SetMySelfRank or SetMySelfRank_2.
            C0812_RankMyselfReqMessage myReqMsg = new C0812_RankMyselfReqMessage();
            myReqMsg.rankId = titleItem.curEventItem.mRankId;
            var myNt = GameServerHelper.GetInstance().GetMessage(812);
            myNt.SetData<C0812_RankMyselfReqMessage>(myReqMsg);
            GameServerHelper.GetInstance().SendMessage(myNt);
        }
    }

    /// <summary>
    /// Captures widgets by their object name as the layout is assembled. Templates and panels that
    /// must start hidden are deactivated here.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "BaseTitleItem":
                mBaseTitleGo = widget.widgetGo;
                mBaseTitleGo.SetActive(false);
                break;
            case "TitleGroup":
                mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "TitleTab":
                mBaseTitleContainer = widget as ContainerWidget;
                break;
            case "Rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ContentGroup":
                mLevelContentScrollview = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "ContentItem":
                mLevelContentItemgGo = widget.widgetGo;
                break;
            case "TopTitle":
                mTopTitleGo = widget.widgetGo;
                mTopTitleGo.SetActive(false);
                break;
            case "RightPart":
                mTopTitleRoot = widget.widgetGo;
                // The header root stays hidden until SetRankDetail shows it.
                mTopTitleRoot.SetActive(false);
                break;
            case "BottomLeft":
                mLevelAndRankgo = widget.widgetGo;
                break;
            case "ContentGird":
                mLevelContentContainer = widget.GetComponent<SteinUIWrapContent>();
                // Connects the first list to its paging handler, its row data and its row
                // component type.
                mLevelContentContainer.OnDragToBottom = OnDragToBottom;
                mLevelContentContainer.DataGetterFunc = () =>
                {
                    return CurrentRankItemDatas;
                };
                mLevelContentContainer.WrapItemType = typeof(RankContentItem);
                break;
            // The "tipLabel" and "tipLabel_2" cases both write to this one field, so whichever
            // widget is assembled later is the label that the request and response methods update.
            case "tipLabel":
                tipLabel = widget.GetComponent<UILabel>();
                tipLabel.alpha = 0;
                break;
        case "One_Two_three":
                mOneTwoThree = widget.widgetGo;
                break;
        case "Rank2":
                mRankLabel_2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score2":
                mLevelLabel_2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RightPart_2":
                mTopTitleRootTwo = widget.widgetGo;
                mTopTitleRootTwo.SetActive(false);
                break;
            case "BottomLeft_2":
                mLevelAndRankgo_2 = widget.widgetGo;
                break;
            case "ContentGroup_2":
                mLevelContentScrollview_2 = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "mTopTitleRoot_2":
                mTopTitleRoot_2 = widget.widgetGo;
                break;
        case "tipLabel_2":
                tipLabel = widget.GetComponent<UILabel>();
                tipLabel.alpha = 0;
                break;
            // Placeholder shown by the two SetRankDetail methods when a newly selected rank
            // returns no entries.
            case "NoRank":
                NoRank = widget.widgetGo;
                NoRank.SetActive(false);
                break;
            case "ContentGird_2":
                mLevelContentContainer_2 = widget.GetComponent<SteinUIWrapContent>();
                mLevelContentContainer_2.OnDragToBottom = OnDragToBottomTwo;
                // The second list reads CurrentRankItemDatasTwo and uses RankContentItemTwo rows.
                mLevelContentContainer_2.DataGetterFunc = () =>
                {
                    return CurrentRankItemDatasTwo;
                };
                mLevelContentContainer_2.WrapItemType = typeof(RankContentItemTwo);
                break;
        }
    }

    /// <summary>
    /// Requests the next page when the list is dragged to its end. For example, with mCurrentpage 2
    /// and mMaxPage 5 it sends page 3. At page 5 nothing is sent. The counter is raised before the
    /// reply arrives.
    /// </summary>
    private void OnDragToBottom()
    {
        if (mCurrentpage < mMaxPage)
        {
            mCurrentpage = mCurrentpage + 1;
            SendRankDetaileReq(mCurrentRankId, mCurrentpage);
        }
    }

    private void OnDragToBottomTwo()
    {
        if (mCurrentpage < mMaxPage)
        {
            mCurrentpage = mCurrentpage + 1;
            SendRankDetaileReqTwo(mCurrentRankId, mCurrentpage);
        }
    }

    /// <summary>
    /// Shows tip text 53001 at full opacity, fades it out over 0.7 seconds, and then sends an 811
    /// details request for the given rank and page. The platform token fields are filled from the
    /// current user on every call.
    /// </summary>
    private void SendRankDetaileReq(int rankid, int page)
    {
        tipLabel.text = ManualLangCommon.GetString(53001);
        tipLabel.alpha = 1;
        TweenAlpha.Begin(tipLabel.gameObject, 0.7f, 0);
        C0811_RankDetailsReqMessage showReqMsg = new C0811_RankDetailsReqMessage();
        showReqMsg.rankId = rankid;
        showReqMsg.page = page;
        showReqMsg.plToken = new PlatformTokenItem();
        showReqMsg.plToken.openkey = ClientUserData.CurUser.accessToken;
        showReqMsg.plToken.refreshToken = ClientUserData.CurUser.refreshToken;
        showReqMsg.plToken.payToken = ClientUserData.CurUser.payToken;
        showReqMsg.plToken.pf = ClientUserData.CurUser.pf;
        showReqMsg.plToken.pfkey = ClientUserData.CurUser.pfKey;
        showReqMsg.plToken.ptType = SDKConnecterRoot.sPlatformType.ToString();
        showReqMsg.plToken.env = SDKConnecterRoot.sPlatformEnv;
        var notification = GameServerHelper.GetInstance().GetMessage(811);
        notification.SetData<C0811_RankDetailsReqMessage>(showReqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Sends the same 811 request as SendRankDetaileReq, with the same tip and token fields. It is
    /// wired to the second panel's drag-to-bottom handler.
    /// </summary>
    private void SendRankDetaileReqTwo(int rankid, int page)
    {
        tipLabel.text = ManualLangCommon.GetString(53001);
        tipLabel.alpha = 1;
        TweenAlpha.Begin(tipLabel.gameObject, 0.7f, 0);
        C0811_RankDetailsReqMessage showReqMsg = new C0811_RankDetailsReqMessage();
        showReqMsg.rankId = rankid;
        showReqMsg.page = page;
        showReqMsg.plToken = new PlatformTokenItem();
        showReqMsg.plToken.openkey = ClientUserData.CurUser.accessToken;
        showReqMsg.plToken.refreshToken = ClientUserData.CurUser.refreshToken;
        showReqMsg.plToken.payToken = ClientUserData.CurUser.payToken;
        showReqMsg.plToken.pf = ClientUserData.CurUser.pf;
        showReqMsg.plToken.pfkey = ClientUserData.CurUser.pfKey;
        showReqMsg.plToken.ptType = SDKConnecterRoot.sPlatformType.ToString();
        showReqMsg.plToken.env = SDKConnecterRoot.sPlatformEnv;
        var notification = GameServerHelper.GetInstance().GetMessage(811);
        notification.SetData<C0811_RankDetailsReqMessage>(showReqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    public void OnClickClose()
    {
        SelfClose(null);
    }

    /// <summary>
    /// Tracks the selected category tab. When the selection moves to a different tab, the previous
    /// tab is told to close its sub-tabs, so only one category stays expanded.
    /// </summary>
    public void SetCurrentBaseTitle(BaseTitleItem item)
    {
        mPreBaseTitle = mCurrentBaseTitle;
        if (mCurrentBaseTitle != item)
        {
            mCurrentBaseTitle = item;
            mCUrrentIndex = item.mCurrentIndex;
        }
        if (mPreBaseTitle != null && mPreBaseTitle != mCurrentBaseTitle)
        {
            mPreBaseTitle.CloseContentTitle(true);
        }
    }

    /// <summary>
    /// Places one header label per column of the selected rank. The pool is grown if needed, every
    /// label that already existed is hidden, and the needed ones are then positioned, labelled and
    /// shown. Nothing happens unless the parameter is a List of RankLayoutSubSiteItem.
    /// </summary>
    public void SetTopTitleInfo(object param)
    {
        mCurrentSubSiteItemList = param as List<RankLayoutSubSiteItem>;
        if (mCurrentSubSiteItemList != null)
        {
            int mCurrentCount = mCurrentSubSiteItemList.Count;
            int mToptitleCount = mToptitlegolist.Count;
            // Clones only the shortfall. For example, 3 pooled labels and 5 columns produce 2 new
            // clones.
            if (mCurrentCount > mToptitleCount)
            {
                for (int i = 0; i < mCurrentCount - mToptitleCount; i++)
                {
                    GameObject ttgo = GameObject.Instantiate(mTopTitleGo);
                    ttgo.transform.SetParent(mTopTitleRoot.transform);
                    ttgo.transform.localPosition = Vector3.zero;
                    ttgo.transform.localScale = Vector3.one;
                    ttgo.transform.localRotation = Quaternion.identity;
                    mToptitlegolist.Add(ttgo);
                }
            }
            // Only labels that existed before this call are deactivated here. New clones already
            // start inactive because the template was deactivated during assembly.
            for (int i = 0; i < mToptitleCount; i++)
            {
                mToptitlegolist[i].SetActive(false);
            }
            // The gap list must be rebuilt before positioning, because each label after the first
            // is offset by the previous column's gap.
            GetRankItemGap();
            Vector3 prepos = Vector3.zero;
            for (int i = 0; i < mCurrentCount; i++)
            {
                GameObject go = mToptitlegolist[i];
                if (i >= 1)
                {
                    // For example, with the first column's len 4 the gap is 140, so the second
                    // label goes at x = -285 + 140 = -145, with y kept at 235.
                    go.transform.localPosition = new Vector3(prepos.x + mCurrentRankItemGapList[i - 1], prepos.y, prepos.z);
                }
                else
                {
                    go.transform.localPosition = mFirstTitlePos;
                }
                go.GetComponent<UILabel>().text = mCurrentSubSiteItemList[i].title;
                prepos = go.transform.localPosition;
                go.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds a single header string. Each title is followed by one four-space block for each unit
    /// by which its len exceeds its character count. For example, a 4-character title with len 6
    /// gets 8 spaces.
    /// </summary>
    private string GetTopTitle()
    {
        StringBuilder mstr = new StringBuilder();
        for (int i = 0; i < mCurrentSubSiteItemList.Count; i++)
        {
            string item = mCurrentSubSiteItemList[i].title;
            mstr.Append(item);
            int mCount = mCurrentSubSiteItemList[i].len;
            int mItemLength = item.ToCharArray().Length;
            int mItemCount = mCount - mItemLength;
            for (int j = 0; j < mItemCount; j++)
            {
                mstr.Append("    ");
            }
        }
        return mstr.ToString();
    }
    /// <summary>
    /// Converts each column's len into a pixel gap at 35 units per len. For example, len 3 becomes
    /// 105. The title is read but does not affect the result.
    /// </summary>
    private void GetRankItemGap()
    {
        mCurrentRankItemGapList.Clear();
        for (int i = 0; i < mCurrentSubSiteItemList.Count; i++)
        {
            string item = mCurrentSubSiteItemList[i].title;
            int mCount = mCurrentSubSiteItemList[i].len;
            mCount = mCount * 35;
            mCurrentRankItemGapList.Add(mCount);
        }
    }

    /// <summary>
    /// Applies an 811 details response to the plain list panel, switches the header roots to this
    /// panel, and shows tip text 53012 fading over one second.
    /// </summary>
    public void SetRankDetail(object param)
    {
        mTopTitleRoot.SetActive(true);
        mTopTitleRootTwo.SetActive(false);
        tipLabel.text = ManualLangCommon.GetString(53012);
        tipLabel.alpha = 1;
        TweenAlpha.Begin(tipLabel.gameObject, 1f, 0);
        C0811_RankDetailsRespMessage info = param as C0811_RankDetailsRespMessage;
        bool newData = false;
        // A response for a new rank clears both row lists and sets newData so the list is
        // repositioned after filling. A response for the same rank is treated as an extra page and
        // appended.
        if (mCurrentRankId != info.rankId)
        {
            newData = true;
            mCurrentRankId = info.rankId;
            CurrentRankItemDatasTwo.Clear();
            CurrentRankItemDatas.Clear();
            // The empty-rank placeholder is updated only when the rank changes, so a later empty
            // page does not show it.
            NoRank.SetActive(info.items == null || info.items.Count == 0);
        }


        if (info != null)
        {
            mCurrentpage = info.curPage;
            mMaxPage = info.maxPage;
            if (info.items != null)
            {
                if (mCurrentRankItemGapList != null)
                {
                    List<RankItemData> list = new List<RankItemData>();
                    for (int i = 0; i < info.items.Count; i++)
                    {
                        RankItemData newdata = new RankItemData(info.items[i], mCurrentRankItemGapList);
                        list.Add(newdata);
                    }
                    // Rows accumulate across pages, and UpdateContent lets the wrap content pick
                    // up the grown list.
                    CurrentRankItemDatas.AddRange(list);
                    mLevelContentContainer.UpdateContent();
                    if (newData)
                        mLevelContentContainer.Repostion();
                }
                // The bottom-left block is hidden when this response carries no items, including
                // an empty later page.
                if (info.items.Count == 0)
                {
                    mLevelAndRankgo.SetActive(false);
                }
                else
                {
                    mLevelAndRankgo.SetActive(true);
                }
            }
        }

    }

    /// <summary>
    /// Applies a C0813 role details response to the second panel. The first page shows the top
    /// three roles as 3D figures, and all pages append list rows in the same way as SetRankDetail.
    /// </summary>
    public void SetRankDetail2(object param)
    {
        mTopTitleRoot.SetActive(false);
        mTopTitleRootTwo.SetActive(true);
        C0813_RankRoleDetailsRespMessage info = param as C0813_RankRoleDetailsRespMessage;
        bool newData = false;
        if (mCurrentRankId != info.rankId)
        {
            newData = true;
            mCurrentRankId = info.rankId;
            CurrentRankItemDatasTwo.Clear();
            CurrentRankItemDatas.Clear();
            // The placeholder shows only when both the plain items and the role items are missing
            // or empty for a newly selected rank.
            NoRank.SetActive((info.items == null || info.items.Count == 0) && (info.roleItems == null || info.roleItems.Count == 0));
        }

        if (info != null)
        {
            // Content is filled when the response has at least one role or is past the first page.
            // Otherwise the list, the podium and the bottom-left block are all hidden.
            if (info.roleItems.Count >= 1 || info.curPage > 1)
            {
                // Only page 1 updates the podium. Roles are looked up by index 1, 2 and 3, and a
                // missing one is passed as null, which hides that slot.
                if (info.curPage == 1)
                {
                    RankRoleDetailsItem roleInfo1 = info.roleItems.Find(o => o.index == 1);
                    RefreshModel(mOneTwoThree.transform.Find("one").gameObject, roleInfo1);
                    RankRoleDetailsItem roleInfo2 = info.roleItems.Find(o => o.index == 2);
                    RefreshModel(mOneTwoThree.transform.Find("Two").gameObject, roleInfo2);
                    RankRoleDetailsItem roleInfo3 = info.roleItems.Find(o => o.index == 3);
                    RefreshModel(mOneTwoThree.transform.Find("Three").gameObject, roleInfo3);
                }

                mCurrentpage = info.curPage;
                mMaxPage = info.maxPage;
                if (info.items != null)
                {
                    List<RankItemDataTwo> list = new List<RankItemDataTwo>();
                    for (int i = 0; i < info.items.Count; i++)
                    {
                        RankItemDataTwo newdata = new RankItemDataTwo(info.items[i]);
                        list.Add(newdata);
                    }
                    CurrentRankItemDatasTwo.AddRange(list);
                    mLevelContentContainer_2.UpdateContent();
                    if (newData)
                        mLevelContentContainer_2.Repostion();
                }
                // A first page with no roles hides the panel. Otherwise the list object is shown
                // only if this response carried items, and the podium and bottom-left block are
                // shown.
                if (info.roleItems.Count == 0 && info.curPage == 1)
                {
                    mLevelContentContainer_2.gameObject.SetActive(false);
                    mOneTwoThree.SetActive(false);
                    mLevelAndRankgo_2.SetActive(false);
                }
                else
                {
                    mLevelContentContainer_2.gameObject.SetActive(info.items.Count > 0);
                    mOneTwoThree.SetActive(true);
                    mLevelAndRankgo_2.SetActive(true);
                }
            }
            else
            {
                mLevelContentContainer_2.gameObject.SetActive(false);
                mOneTwoThree.SetActive(false);
                mLevelAndRankgo_2.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Fills one podium slot from a role entry: name, value, platform icons, two click handlers and
    /// a 3D preview. A null role deactivates the slot.
    /// </summary>
    public void RefreshModel(GameObject obj, RankRoleDetailsItem role)
    {
        if (obj == null || role == null)
        {
            obj.SetActive(false);
            return;
        }
        obj.SetActive(true);
        UILabel name = obj.transform.Find("name").GetComponent<UILabel>();
        name.text = role.roleName;
        UILabel levellabel = obj.transform.Find("levellabel").GetComponent<UILabel>();
        // The second element of role.data is the value shown on the level label.
        levellabel.text = role.data[1] + "";

        UITexture Texture = obj.transform.Find("Texture").GetComponent<UITexture>();

        UISprite msdkIcon = obj.transform.Find("msdkIcon").GetComponent<UISprite>();
        UISprite msdkCenter = obj.transform.Find("msdkCenter").GetComponent<UISprite>();
        msdkIcon.spriteName = CommonTools.GetSDKUserVipType(role.vipType);
        // The game-center badge is shown only on the QQ or Weixin platform, and only for roles
        // that started from the game center. Its sprite is chosen by platform.
        if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ || SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
        {
            msdkCenter.gameObject.SetActive(role.startFromGameCenter);
            msdkCenter.spriteName = SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ ? "SDK_CENTER_QQ" : "SDK_CENTER_WX";
        }
        else
        {
            msdkCenter.gameObject.SetActive(false);
        }
        // Clicking the badge sends a 3504 request carrying the current platform type.
        UIEventListener.Get(msdkCenter.gameObject).onClick = o =>
        {
            var ntfy = GameServerHelper.GetInstance().GetMessage(3504);
            C3504_MsdkGoGameCenterIntroReqMessage ps = new C3504_MsdkGoGameCenterIntroReqMessage();
            ps.platformType = SDKConnecterRoot.sPlatformType;
            ntfy.SetData<C3504_MsdkGoGameCenterIntroReqMessage>(ps);
            GameServerHelper.GetInstance().SendMessage(ntfy);
        };
        GameObject col = obj.transform.Find("Col").gameObject;
        // Clicking the slot opens the player operation view for this role. The role key must pass
        // CommonTools.IsNumic before it is parsed as the character id; otherwise the click does
        // nothing.
        UIEventListener.Get(col).onClick = o =>
        {
            string keystr = role.key;
            if (!CommonTools.IsNumic(keystr)) return;
            int charid = int.Parse(keystr);
            var poInfo = PlayerOperationInfo.GetInstance();
            poInfo.SetInfo(charid, role.roleName, gameObject.transform.localPosition);
            poInfo.m_nCareer = role.career;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CallPlayerOperationOpen, true);
        };
        Load3DCharacter(role, Texture);
    }

    //设置3d形象
    private void Load3DCharacter(RankRoleDetailsItem index, UITexture modelTexture)
    {
        // True when none of the role's outward items has part type R_Weapon or L_Weapon.
        bool isHandHeld = index.roleOutwardItems.Find(o => o.partType.Equals("R_Weapon") || o.partType.Equals("L_Weapon")) == null;
        // The role's index picks which of the three preview units and render cameras is used. The
        // three branches differ only in that unit.
        if (index.index == 1)
        {
            SpriteProtoData data = SpriteProtoData.Create(index.bipResId.ToString(), index.roleOutwardItems, true);

            // Any existing unit for this slot is released first, so every load builds a fresh
            // preview with the role's current outward items.
            if (txChar1 != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(txChar1);
                txChar1 = null;
            }
            if (txChar1 == null)
            {
                txChar1 = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
                txChar1.Enable();
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar1.Name);
                // Switches the unit's camera to a perspective projection with a 15-degree field of
                // view.
                unit.camera.orthographic = false;
                unit.camera.fieldOfView = 15f;

                txChar1.CreateShadow();
                modelTexture.mainTexture = txChar1.texture;
                // Turns the model 182 degrees about Y, lowers it by 0.6, and resets its scale
                // before it is pushed to depth -486.
                txChar1.model.transform.localEulerAngles = new Vector3(0, 182, 0);
                txChar1.model.transform.position -= new Vector3(0, 0.6f, 0);
                txChar1.model.transform.localScale = Vector3.one;
            }
            else
            {
                txChar1.model.ChangeView(data.bipResName, data.bodypartDic);
            }
            txChar1.model.transform.position = new Vector3(txChar1.model.transform.position.x, txChar1.model.transform.position.y, -486);
            // Aims the camera one unit above the model's position, then starts the idle animation.
            RenderTextureMngr.Instance().Get(txChar1.Name).camera.transform.LookAt(txChar1.model.transform.position + Vector3.up);
            txChar1.model.AnimIdle();
        }
        else if (index.index == 2)
        {
            SpriteProtoData data = SpriteProtoData.Create(index.bipResId.ToString(), index.roleOutwardItems, true);

            if (txChar2 != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(txChar2);
                txChar2 = null;
            }
            if (txChar2 == null)
            {
                txChar2 = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
                txChar2.Enable();
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar2.Name);
                unit.camera.orthographic = false;
                unit.camera.fieldOfView = 15f;

                txChar2.CreateShadow();
                modelTexture.mainTexture = txChar2.texture;
                txChar2.model.transform.localEulerAngles = new Vector3(0, 182, 0);
                txChar2.model.transform.position -= new Vector3(0, 0.6f, 0);
                txChar2.model.transform.localScale = Vector3.one;
            }
            else
            {
                txChar2.model.ChangeView(data.bipResName, data.bodypartDic);
            }
            txChar2.model.transform.position = new Vector3(txChar2.model.transform.position.x, txChar2.model.transform.position.y, -486);
            RenderTextureMngr.Instance().Get(txChar2.Name).camera.transform.LookAt(txChar2.model.transform.position + Vector3.up);
            txChar2.model.AnimIdle();
        }
        else if (index.index == 3)
        {
            SpriteProtoData data = SpriteProtoData.Create(index.bipResId.ToString(), index.roleOutwardItems, true);

            if (txChar3 != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(txChar3);
                txChar3 = null;
            }
            if (txChar3 == null)
            {
                txChar3 = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
                txChar3.Enable();
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar3.Name);
                unit.camera.orthographic = false;
                unit.camera.fieldOfView = 15f;

                txChar3.CreateShadow();
                modelTexture.mainTexture = txChar3.texture;
                txChar3.model.transform.localEulerAngles = new Vector3(0, 182, 0);
                txChar3.model.transform.position -= new Vector3(0, 0.6f, 0);
                txChar3.model.transform.localScale = Vector3.one;
            }
            else
            {
                txChar3.model.ChangeView(data.bipResName, data.bodypartDic);
            }
            txChar3.model.transform.position = new Vector3(txChar3.model.transform.position.x, txChar3.model.transform.position.y, -486);
            RenderTextureMngr.Instance().Get(txChar3.Name).camera.transform.LookAt(txChar3.model.transform.position + Vector3.up);
            txChar3.model.AnimIdle();
        }
    }
    /// <summary>
    /// Releases every preview unit that exists and clears its reference, so a later load starts
    /// from empty slots.
    /// </summary>
    public void RemTxChar()
    {
        if (txChar1 != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar1);
            txChar1 = null;
        }
        if (txChar2 != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar2);
            txChar2 = null;
        }
        if (txChar3 != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar3);
            txChar3 = null;
        }
    }
    /// <summary>
    /// Prepares a row object for the first list. It adds and assembles a RankContentItem on first
    /// use, then binds the row data at the absolute value of realIndex. An empty data list leaves
    /// the row unbound.
    /// </summary>
    private void OnInitialzeItem(GameObject go, int wrapIndex, int realIndex)
    {
        go.SetActive(true);
        RankContentItem mRankContentItem = go.GetComponent<RankContentItem>();
        if (mRankContentItem == null)
        {
            mRankContentItem = go.AddComponent<RankContentItem>();
            mRankContentItem.AutoAssembleUI(false);
        }
        realIndex = Mathf.Abs(realIndex);
        if (CurrentRankItemDatas.Count > 0)
        {
            mRankContentItem.SetContentImpl(CurrentRankItemDatas[realIndex]);
        }
    }

    /// <summary>
    /// Shows the player's own rank in the first panel. Index 0 shows text 53013 in place of a
    /// number. The "[5e1400]" tag colours the text after it.
    /// </summary>
    public void SetMySelfRank(object param)
    {
        C0812_RankMyselfRespMessage info = param as C0812_RankMyselfRespMessage;
        if (info == null)
        {
            return;
        }
        mRankLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(53010) + " [5e1400]" + ((info.index == 0) ? ManualLangCommon.GetString(53013) : info.index.ToString());
        // The name and value line is hidden when either field is empty, so no half-filled line is
        // shown.
        if (string.IsNullOrEmpty(info.name) || string.IsNullOrEmpty(info.data))
        {
            mLevelLabel.gameObject.SetActive(false);
        }
        else
        {
            mLevelLabel.gameObject.SetActive(true);
            mLevelLabel.text = CommonTools.General_Black + info.name + " [5e1400]" + info.data;
        }

    }

    /// <summary>
    /// Applies the same personal-rank formatting as SetMySelfRank to the second panel's labels.
    /// </summary>
    public void SetMySelfRank_2(object param)
    {
        C0812_RankMyselfRespMessage info = param as C0812_RankMyselfRespMessage;
        if (info == null)
        {
            return;
        }
        mRankLabel_2.text = CommonTools.General_Black + ManualLangCommon.GetString(53010) + " [5e1400]" + ((info.index == 0) ? ManualLangCommon.GetString(53013) : info.index.ToString());
        if (string.IsNullOrEmpty(info.name) || string.IsNullOrEmpty(info.data))
        {
            mLevelLabel_2.gameObject.SetActive(false);
        }
        else
        {
            mLevelLabel_2.gameObject.SetActive(true);
            mLevelLabel_2.text = CommonTools.General_Black + info.name + " [5e1400]" + info.data;
        }

    }
    /// <summary>
    /// Takes a parameter and does nothing with it.
    /// </summary>
    public void UpdateLeftPanelInfo(object param)
    {
    }

    /// <summary>
    /// Forwards the sub-tab selection to the currently selected category tab. It does nothing
    /// before any category has been selected.
    /// </summary>
    public void SetSelectedContentTitle(int index)
    {
        if (mCurrentBaseTitle != null)
        {
            mCurrentBaseTitle.SetSelectedContentTitle(index);
        }
    }
    /// <summary>
    /// Places the window on the "main" layer and marks it as full screen.
    /// </summary>
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override bool FullScreen { get { return true; } }
}
