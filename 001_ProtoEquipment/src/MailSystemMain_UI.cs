/*
 * Drives the main mail screen: a paged, scrollable list of MailItem rows, plus the selected mail's
 * sender, body, date and reward cells. List pages arrive through UpdateMailItemList, scrolling
 * near the end requests the next page, and clicking a row sends a detail request whose reply lands
 * in UpdateMailContent. Checked rows feed the claim and delete requests, which send their mail ids
 * as one comma-joined string; the replies come back through RefreshRewardList and ReReqMailList.
 * OnStop resets the paging state in pageIndex, isRequestNewMails and isFirst so each opening
 * starts from a fresh list.
 */
using Albenor.Commons.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class MailSystemMain_UI : ASteinUIBase
{

    private ContainerWidget mRewardContainer;

    private UIToggle mToggle_Main;

    private UILabel mMailTitle;
    private UILabel mSendName;
    private UILabel mMailContent;
    private UILabel mMailDate;
    private UILabel mMailReadNum;

    private ButtonWidget mPickButton;

    private MailItem mCurSelectItem;
    /// <summary>
    /// Data of the clicked row. It supplies the title shown in UpdateMailContent and decides
    /// whether RefreshRewardList grays the displayed rewards.
    /// </summary>
    private ProtoMail.MailListItem mCurSelectItemData;

    private UIScrollView mMailScroll;
    private UIGrid mMailGrid;

    /// <summary>
    /// Cleared when a page arrives empty, which stops further page requests from scrolling until
    /// ReReqMailList or OnStop turns it back on.
    /// </summary>
    private bool isRequestNewMails = true;

    /// <summary>
    /// Next page to request on scroll. The initial page 0 is requested by
    /// MailSystemModule.ShowMailPanel, so scrolling continues with page 1, then 2, and so on.
    /// </summary>
    private int pageIndex = 1;

    private UIWidget loadLabel;

    private MailItem mailitemPrefab;

    private GameObject mDefault;
    private GameObject mRight;
    private GameObject mExtract;

    /// <summary>
    /// True until the first page has been shown, so only that page auto-selects its top row, not
    /// later scroll pages.
    /// </summary>
    private bool isFirst = true;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param = null)
    {
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 26, 0 };
        }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The row prefab is kept for cloning in UpdateMailItemList, and the reward prefab goes to
        // the container. mRewardContainer is only set in OnPostWidgetAssemble, which must have run
        // by this point.
        mailitemPrefab = Module.LoadGameObject("MailItem").EnsureComponent<MailItem>();
        MailRewardItem mailRewardItem = Module.LoadGameObject("MailRewardItem").EnsureComponent<MailRewardItem>();
        mRewardContainer.SetPrefab(mailRewardItem);
    }

    private void ResetMailContentView()
    {
        mSendName.text = string.Empty;
        mMailContent.text = string.Empty;
        mMailDate.text = string.Empty;
        mMailTitle.text = string.Empty;
        mRewardContainer.container.Clear();
    }

    public void UpdateMailContent(ProtoMail.C1002_MailInfoRespMessage notify)
    {
        mSendName.text = notify.sendName;
        mMailContent.text = CommonTools.General_Black + notify.content;
        mMailDate.text = CommonTools.General_Black + notify.sendTime;
        // The title comes from the row data recorded on click, not from the reply, so
        // mCurSelectItemData must be set before this runs, as HandleItemToggleEvt and YieldToggle
        // do.
        mMailTitle.text = mCurSelectItemData.title;
        // The claimed marker is hidden first and shown again only for a mail that has reward cells
        // and extract set; a mail without rewards always keeps it hidden.
        mExtract.SetActive(false);
        List<ItemCell> cells = CommonTools.GetItemCell(notify.items);
        if (cells == null || cells.Count <= 0)
        {
            mRewardContainer.container.Clear();
        }
        else
        {
            mRewardContainer.SetContents(cells.ToArray());
            mRewardContainer.container.Reposition();

            mExtract.SetActive(notify.extract);
            // Claimed rewards are still listed, but each cell is grayed and loses its effect.
            if (notify.extract)
            {
                for (int i = 0; i < mRewardContainer.container.Count; i++)
                {
                    MailRewardItem item = mRewardContainer.container.GetItem(i) as MailRewardItem;
                    item.RefreshExtract();
                }
            }
        }

        // The reward scroll view is the container's parent; setting its drag amount to 0,0 returns
        // it to its start for each mail shown.
        mRewardContainer.container.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0.0f, 0.0f, false);

        // Recounted here because the click that triggered this reply marked the row read.
        SetMailReadNum();
    }

    public void ToggleValueChange_Main(bool value)
    {
        // Sets every row's check box to the given value, the same as All_Toggle_Click does from
        // the select-all toggle.
        List<Transform> allItems = mMailGrid.GetChildList();
        for (int i = 0; i < allItems.Count; i++)
        {
            MailItem itemBase = allItems[i].GetComponent<MailItem>();
            itemBase.mToggle.value = value;
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        ResetMailContentView();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_WANTED_UI);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI);
    }

    public override void OnStop(object param = null)
    {
        // Destroying the rows and resetting paging makes the next opening rebuild the list from
        // the first reply.
        mMailGrid.DestroyChildren();
        isFirst = true;
        pageIndex = 1;
        isRequestNewMails = true;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "NameLabel":
                mSendName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "mailtitleLabel":
                mMailTitle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ContentLabel":
                mMailContent = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NumLabel":
                mMailReadNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "rewarditemContainer":
                mRewardContainer = widget as ContainerWidget;
                break;
            case "pickupButton":
                mPickButton = widget as ButtonWidget;
                break;
            case "MailScrollView":
                mMailScroll = widget.GetComponent<UIScrollView>();
                // Drag momentum is what triggers loading more mail, through UpdateMails.
                mMailScroll.onMomentumMove = OnMomentumMove;
                break;
            case "loadLabel":
                loadLabel = widget.GetComponent<UIWidget>();
                break;
            case "MailItemContainer":
                mMailGrid = widget.GetComponent<UIGrid>();
                break;
            case "AllSelectToggle":
                this.mToggle_Main = widget.GetComponent<UIToggle>();
                EventDelegate.Add(mToggle_Main.onChange, All_Toggle_Click);
                break;
            case "Default":
                mDefault = widget.widgetGo;
                break;
            case "Right":
                mRight = widget.widgetGo;
                break;
            case "Extract":
                mExtract = widget.widgetGo;
                break;
            case "time":
                mMailDate = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    private void OnMomentumMove()
    {
        UpdateMails();
    }

    private void UpdateMails()
    {
        // The end-of-list check runs only on frames divisible by 5, and only while more pages may
        // exist.
        if (isRequestNewMails && mMailScroll != null && Time.frameCount % 5 == 0)
        {
            // The end test uses the panel's constrain offset for the content's lower bound: a y of
            // 1 or less is treated as the list having reached its bottom.
            Vector3 constraint = mMailScroll.panel.CalculateConstrainOffset(mMailScroll.bounds.min, mMailScroll.bounds.min);
            // isNew blocks a second request until UpdateMailItemList handles the reply. pageIndex
            // advances as the request is sent; for example, page 1 is requested and pageIndex
            // becomes 2.
            if (constraint.y <= 1 && !isNew)
            {
                isNew = true;
                SendGetNewMailList(pageIndex++, 10);
            }
        }
    }

    bool isNew = false;

    public void UpdateMailItemList(ProtoMail.C1001_MailListRespMessage notify)
    {
        // An empty page ends scroll paging. An empty first page still runs the rest of the method,
        // so the empty-state view is shown.
        if (notify.items.Count == 0)
        {
            isRequestNewMails = false;
        }

        List<MailItem> mailItemList = new List<MailItem>();
        foreach (var item in notify.items)
        {
            GameObject itemGo = NGUITools.AddChild(mMailGrid.gameObject, mailitemPrefab.gameObject);
            MailItem itemScript = itemGo.GetComponent<MailItem>();
            // Each clone is assembled before its content is set, because SetContentImpl writes to
            // widgets bound during assembly.
            itemScript.AutoAssembleUI(false);
            itemScript.SetContentImpl(item);
            // Row clicks go to HandleItemToggleEvt, which tracks the selected row.
            itemScript.OnItemEvent = HandleItemToggleEvt;
            mailItemList.Add(itemScript);
        }
        mMailGrid.Reposition();
        this.SetMailReadNum();
        // Only the first page auto-selects its top row, after a frame, through YieldToggle.
        if (isFirst)
        {
            isFirst = false;
            StartCoroutine(YieldToggle());
        }
        mailItemList = null;
        isNew = false;

        // Default shows when there are no rows, and Right shows when there is at least one.
        mDefault.SetActive(mMailGrid.GetChildList().Count <= 0);
        mRight.SetActive(mMailGrid.GetChildList().Count > 0);
    }

    IEnumerator YieldToggle()
    {
        // GetChild yields null for an empty grid, and in that case nothing is selected.
        Transform tf = mMailGrid.GetChild(0);
        if (tf != null)
        {
            MailItem item = tf.GetComponent<MailItem>();
            mCurSelectItemData = item.Data;
            mCurSelectItem = item;
            // The selection is recorded at once, while the click, which sends request 1002, waits
            // for the end of the frame.
            yield return new WaitForEndOfFrame();
            item.ClickMailItem();
        }
    }

    /// <summary>
    /// Collects the data of checked rows whose appendix is not 2. ClickPickMailBtn compares its
    /// size with the checked count, so any checked mail with appendix 2 makes the two counts
    /// differ.
    /// </summary>
    private List<ProtoMail.MailListItem> FindAccessoryMail()
    {
        List<Transform> allItemTres = mMailGrid.GetChildList();
        List<ProtoMail.MailListItem> putList = new List<ProtoMail.MailListItem>();
        for (int i = 0; i < allItemTres.Count; i++)
        {
            MailItem itemBase = allItemTres[i].GetComponent<MailItem>();
            ProtoMail.MailListItem data = itemBase.Data;
            if (data.appendix != 2)
            {
                if (itemBase.mToggle.value)
                {
                    putList.Add(data);
                }
            }
        }

        return putList;
    }

    /// <summary>
    /// Keeps the mails whose appendix is not 0; an empty input gives an empty list.
    /// </summary>
    private List<ProtoMail.MailListItem> FindNotAnnexMail(List<ProtoMail.MailListItem> putList)
    {
        List<ProtoMail.MailListItem> notAnnexList = new List<ProtoMail.MailListItem>();
        if (putList.Count > 0)
        {
            for (int i = 0; i < putList.Count; i++)
            {
                ProtoMail.MailListItem mailItem = putList[i];
                if (mailItem.appendix != 0)
                {
                    notAnnexList.Add(mailItem);
                }
            }
        }
        return notAnnexList;
    }
    private void All_Toggle_Click()
    {
        List<Transform> allItemTres = mMailGrid.GetChildList();
        foreach (Transform item in allItemTres)
        {
            item.GetComponent<MailItem>().mToggle.value = this.mToggle_Main.value;
        }
    }
    public void ClickPickMailBtn()
    {
        List<MailItem> list = GetSelectMails();
        // GetSelectMails always returns a list, so the empty case shows message 290003.
        if (list == null || list.Count <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(290003), 3f);
            return;
        }
        // A single checked mail is claimed without the appendix checks; two or more must all pass
        // both filters. For example, with three checked and one having appendix 2,
        // FindAccessoryMail returns 2, not 3, so message 497 shows and nothing is sent.
        if (list.Count == 1)
        {
            DoMailExtract();
        }
        else
        {
            List<ProtoMail.MailListItem> accessoryMailList = FindAccessoryMail();
            if (accessoryMailList.Count != list.Count)
            {
                AlertHelper.Text(ManualLangCommon.GetString(497), 3f);
                return;
            }
            List<ProtoMail.MailListItem> notAnnexList = FindNotAnnexMail(accessoryMailList);
            // If every checked mail has appendix 0, message 498 shows instead of a request.
            if (notAnnexList.Count == 0)
            {
                AlertHelper.Text(ManualLangCommon.GetString(498), 3f);
                return;
            }
            DoMailExtract();
        }
    }

    public void ClickDeleMailBtn()
    {
        OnDeleMailDelPanelClick();
    }
    /// <summary>
    /// Joins checked ids with a trailing comma, for example "a,b,". It returns null, not an empty
    /// string, when nothing is checked, and callers test for that with IsNullOrEmpty.
    /// </summary>
    private string GetSelectMailIDs()
    {
        string ids = null;
        List<Transform> list = mMailGrid.GetChildList();
        foreach (Transform item in list)
        {
            MailItem mailItem = item.GetComponent<MailItem>();
            if (mailItem.mToggle.value)
            {
                ids += mailItem.Data.mailId + ",";
            }
        }
        return ids;
    }

    private List<MailItem> GetSelectMails()
    {
        List<MailItem> ids = new List<MailItem>();
        List<Transform> list = mMailGrid.GetChildList();
        foreach (Transform item in list)
        {
            MailItem mailItem = item.GetComponent<MailItem>();
            if (mailItem.mToggle.value)
            {
                ids.Add(mailItem);
            }
        }
        return ids;
    }
    /// <summary>
    /// Counts unread rows by IsRead, so rows opened locally drop out of the count before the list
    /// is fetched again. For example, 3 unread of 10 formats string 499 with 3 and 10.
    /// </summary>
    private void SetMailReadNum()
    {
        int num = 0;
        int allMailNum = 0;
        List<Transform> allMails = mMailGrid.GetChildList();

        for (int i = 0; i < allMails.Count; i++)
        {
            MailItem itemBase = mMailGrid.GetChild(i).GetComponent<MailItem>();
            if (!itemBase.IsRead)
            {
                num++;
            }
        }
        allMailNum = allMails.Count;
        mMailReadNum.text = string.Format(ManualLangCommon.GetString(499), num, allMailNum);
    }

    private void HandleItemToggleEvt(int operation, ASUIItemBase item)
    {
        // The previous highlight is hidden only when a different mail is clicked; clicking the
        // same row again keeps it.
        if (mCurSelectItem != null && !mCurSelectItem.Data.mailId.Equals((item as MailItem).Data.mailId))
        {
            mCurSelectItem.mSelectedSprite.widgetGo.gameObject.SetActive(false);
        }
        mCurSelectItem = item as MailItem;
        mCurSelectItemData = mCurSelectItem.Data;
        // Clicking a row also checks its box, so the row joins the claim and delete selections.
        mCurSelectItem.mToggle.value = true;
    }
    /// <summary>
    /// Sends request 1004 with the checked ids. With none checked it returns silently, whereas
    /// delete shows a message.
    /// </summary>
    private void DoMailExtract()
    {
        string selectIDs = GetSelectMailIDs();
        if (string.IsNullOrEmpty(selectIDs)) { return; }
        ProtoMail.C1004_MailPickReqMessage pickReq = new ProtoMail.C1004_MailPickReqMessage();
        Notification pickNotify = GameServerHelper.GetInstance().GetMessage(1004);
        pickReq.mailIds = selectIDs;
        pickNotify.SetData(pickReq);
        GameServerHelper.GetInstance().SendMessage(pickNotify);
    }

    public void ReReqMailList(object param)
    {
        // param must be the list of deleted mail ids; each row's mailId is compared with every id
        // in it.
        List<string> removeIds = param as List<string>;
        mToggle_Main.value = false;
        ResetMailContentView();
        List<Transform> list = mMailGrid.GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            MailItem item = list[i].GetComponent<MailItem>();
            for (int j = 0; j < removeIds.Count; j++)
            {
                if (item.Data.mailId.Equals(removeIds[j]))
                {
                    Transform tf = item.transform;
                    tf.gameObject.SetActive(false);
                    // Destroy only takes effect at the end of the frame, so the row is unparented
                    // first. Detached rows drop out of GetChildList at once, and the empty check
                    // and YieldToggle below see only the remaining rows.
                    tf.parent = null;
                    GameObject.Destroy(tf.gameObject);
                }
            }
        }
        // When every row has been removed, paging restarts: page 0 is requested and scrolling
        // resumes from page 1.
        if (mMailGrid.GetChildList().Count == 0)
        {
            pageIndex = 1;
            isRequestNewMails = true;
            SendGetNewMailList(0, 10);
        }
        // The top remaining row is selected again and the grid is laid out again, with the scroll
        // position reset after a frame.
        StartCoroutine(YieldToggle());
        StartCoroutine(YieldResetPosition());
    }

    IEnumerator YieldResetPosition()
    {
        mMailGrid.Reposition();
        yield return new WaitForEndOfFrame();
        mMailScroll.ResetPosition();
    }

    // 刷新附件信息栏
    public void RefreshRewardList(List<string> mail_id)
    {
        // The displayed rewards are grayed only when the shown mail is among the claimed ids and
        // has reward cells.
        if (mCurSelectItemData != null && mail_id.Contains(mCurSelectItemData.mailId) && mRewardContainer.container.Count > 0)
        {
            mExtract.SetActive(true);
            for (int i = 0; i < mRewardContainer.container.Count; i++)
            {
                MailRewardItem item = mRewardContainer.container.GetItem(i) as MailRewardItem;
                item.RefreshExtract();
            }
        }
        List<Transform> allItemTres = mMailGrid.GetChildList();
        for (int i = 0; i < allItemTres.Count; i++)
        {
            for (int j = 0; j < mail_id.Count; j++)
            {
                MailItem item = allItemTres[i].GetComponent<MailItem>();
                // Rows matched by StrId, which SetContentImpl sets to the mailId, lose their
                // attachment marker.
                if (item.StrId == mail_id[j])
                {
                    item.mNoSprite.widgetGo.SetActive(false);
                }
            }
        }
    }

    private void OnDeleMailDelPanelClick()
    {
        // With nothing checked, a message is shown; otherwise request 1003 is sent straight away
        // with the comma-joined ids.
        string selectIDs = GetSelectMailIDs();
        if (string.IsNullOrEmpty(selectIDs))
        {
            AlertHelper.Text(ManualLangCommon.GetString(290002), 3f);
            return;
        }
        ProtoMail.C1003_MailDelReqMessage delReq = new ProtoMail.C1003_MailDelReqMessage();
        Notification delNotify = GameServerHelper.GetInstance().GetMessage(1003);
        delReq.mailIds = selectIDs;
        delNotify.SetData(delReq);
        GameServerHelper.GetInstance().SendMessage(delNotify);
    }

    private void SendGetNewMailList(int _pageIndex, int _pageSize)
    {
        ProtoMail.C1001_MailListReqMessage req = new ProtoMail.C1001_MailListReqMessage();
        Notification notify = GameServerHelper.GetInstance().GetMessage(1001); //最新一组邮件列表
        req.pageIndex = _pageIndex;
        req.pageSize = _pageSize;
        notify.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
}
