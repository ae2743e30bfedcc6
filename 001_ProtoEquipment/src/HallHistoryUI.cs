/*
 * Main hall-of-fame window with two lists: a history list of past periods and a wrap grid of the
 * current period's ranking. The history list can show either all periods or only the player's own
 * entries. Clicking a career tab sends request 714 for that career. OnStart takes a 714 history
 * response, stores it in resp, selects the matching tab, fills the header labels and rebuilds both
 * lists. The player's own history is requested once with message 715, cached in selfResp by
 * NotifySelfRank, and reused on later clicks.
 */
using System.Collections.Generic;
using UnityEngine;

public class HallHistoryUI : ASteinUIBase
{
    /// <summary>
    /// Shared by both history views: RefreshHistoryList and RefreshSelftList each clear it and
    /// refill it with HistoryItem rows.
    /// </summary>
    private ContainerWidget historyContainer;
    /// <summary>
    /// Holds CurHallItem rows for the current period's ranking.
    /// </summary>
    private SUIWrapContainerWidget curRankContainer;
    private UIScrollView scrollView;
    private UILabel issueLbl;
    private UILabel dateTimeLbl;
    private UILabel myRankLbl;
    private UILabel pointsLbl;
    private GameObject historyRankObj;
    private GameObject totalHallRankObj;

    private UIToggle mCamp1Btn;
    private UIToggle mCamp2Btn;
    private UIToggle mCamp3Btn;
    private UIToggle mCamp4Btn;
    private UIToggle mCamp5Btn;


    /// <summary>
    /// Placeholder object shown only while the active history list is empty.
    /// </summary>
    private GameObject mDefault;    



    private int mCurCamp;

    #region implemented abstract members of SteinUIBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "historyRank":
                {
                    historyRankObj = widget.widgetGo;
                    break;
                }
            case "totalHallRank":
                {
                    totalHallRankObj = widget.widgetGo;
                    break;
                }
            case "issueLabel":
                {
                    issueLbl = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "dateTimeLbl":
                {
                    dateTimeLbl = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "myRankLbl":
                {
                    myRankLbl = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "pointsLbl":
                {
                    pointsLbl = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "historyTbl":
                {
                    historyContainer = widget as ContainerWidget;
                    // The scroll view is taken from the history table's parent, and both history
                    // refresh methods reset it to the start.
                    scrollView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                    break;
                }
            case "curRankGrid":
                {
                    curRankContainer = widget as SUIWrapContainerWidget;
                    break;
                }
            case "Camp1Btn":
                {
                    mCamp1Btn = widget.widgetGo.GetComponent<UIToggle>();
                    // Each camp button sends a 714 request with its zero-based career index:
                    // Camp1Btn sends 0 and Camp5Btn sends 4. The click itself does not change the
                    // displayed data.
                    UIEventListener.Get(widget.widgetGo).onClick = (o) => SendShowHistoryMessage(0);
                    break;
                }
            case "Camp2Btn":
                {
                    mCamp2Btn = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (o) => SendShowHistoryMessage(1);
                    break;
                }
            case "Camp3Btn":
                {
                    mCamp3Btn = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (o) => SendShowHistoryMessage(2);
                    break;
                }
            case "Camp4Btn":
                {
                    mCamp4Btn = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (o) => SendShowHistoryMessage(3);
                    break;
                }
            case "Camp5Btn":
                {
                    mCamp5Btn = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = (o) => SendShowHistoryMessage(4);
                    break;
                }
            case "Default":
                {
                    mDefault = widget.widgetGo;
                    break;
                }
        }
    }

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

    public override void OnStart(object param = null)
    {
        if (param == null)
            return;
        // Kept in a field because RefreshHistoryList, RefreshCurList and later TotalRankOnClick
        // all read from it.
        resp = param as ProtoHallOfFame.C0714_HallOfFameHistoryRankRespMessage;
        mCamp1Btn.Set(false);
        mCamp2Btn.Set(false);
        mCamp3Btn.Set(false);
        mCamp4Btn.Set(false);
        // Selects the tab whose zero-based index equals resp.career, matching the index each
        // button sends. For example, career 2 selects Camp3Btn.
        switch (resp.career)
        {
            case 0:
                mCamp1Btn.Set(true);
                break;
            case 1:
                mCamp2Btn.Set(true);
                break;
            case 2:
                mCamp3Btn.Set(true);
                break;
            case 3:
                mCamp4Btn.Set(true);
                break;
            case 4:
                mCamp5Btn.Set(true);
                break;
        }

        dateTimeLbl.text = string.Format(ManualLangCommon.GetString(720), resp.currentData.dateTime);
        issueLbl.text = resp.currentData.times.ToString();
        // The player's rank, points and history-rank toggle are shown only when the viewed career
        // is the player's own career. For any other career they are hidden.
        if (resp.career == RoleCharacter.GetInstance().RolePlayer.Career)
        {
            myRankLbl.gameObject.SetActive(true);
            pointsLbl.gameObject.SetActive(true);
            myRankLbl.text = string.Format(ManualLangCommon.GetString(721), resp.roleRank);
            // Points come from the player's HallRank token attribute, not from the response.
            pointsLbl.text = string.Format(ManualLangCommon.GetString(722), RoleCharacter.GetInstance().ActorModel.GetTokenAtt(TokenTypeEnum.HallRank).ToString());
            historyRankObj.gameObject.SetActive(true);
        }
        else
        {
            myRankLbl.gameObject.SetActive(false);
            pointsLbl.gameObject.SetActive(false);
            historyRankObj.gameObject.SetActive(false);
        }
        // Both lists are rebuilt on every OnStart. Switching career therefore replaces a
        // self-history view with all periods of the new response.
        RefreshHistoryList();
        RefreshCurList();
    }

    /// <summary>
    /// Fills the history list with every past period from resp and scrolls to the start. The
    /// placeholder shows when historyData is null or empty.
    /// </summary>
    private void RefreshHistoryList()
    {
        historyContainer.container.Clear();
        historyContainer.SetContents(resp.historyData.ToArray());
        historyContainer.container.Reposition();
        scrollView.SetDragAmount(0, 0, false);
        mDefault.SetActive(resp.historyData == null || resp.historyData.Count == 0);
    }

    /// <summary>
    /// Fills the current-period grid from resp.currentData. No scroll reset is done for this grid.
    /// </summary>
    private void RefreshCurList()
    {
        curRankContainer.container.Clear();
        curRankContainer.SetContents(resp.currentData.hallOfFameRankItems.ToArray());
        curRankContainer.container.Reposition();
    }

    /// <summary>
    /// Works like RefreshHistoryList but uses the player's own periods from selfResp, so
    /// NotifySelfRank must have run first.
    /// </summary>
    private void RefreshSelftList()
    {
        historyContainer.container.Clear();
        historyContainer.SetContents(selfResp.hallOfFameTimesItems.ToArray());
        historyContainer.container.Reposition();
        scrollView.SetDragAmount(0, 0, false);
        mDefault.SetActive(selfResp.hallOfFameTimesItems.Count == 0);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();


    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Only the history rows are cleared on close. The current grid is cleared by the next
        // RefreshCurList.
        historyContainer.container.Clear();
    }

    public override void OnStop(object param = null)
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Row prefabs are loaded by name. HistoryItem rows serve both history views, and
        // CurHallItem rows serve the current grid.
        HistoryItem item = SteinGeneralUtils.EnsureComponent<HistoryItem>(Module.LoadGameObject("HistoryItem"));
        historyContainer.SetPrefab(item);
        CurHallItem curItem = SteinGeneralUtils.EnsureComponent<CurHallItem>(Module.LoadGameObject("CurHallItem"));
        curRankContainer.SetPrefab(curItem);
    }

    #endregion
    public void UpdateHistoryCon()
    {
        historyContainer.container.Reposition();
    }

    public void CloseBtnOnClick()
    {
        SelfClose(null);
    }

    public void HistoryRankOnClick()
    {

        // The first click sends request 715 and relies on NotifySelfRank to fill the list. Later
        // clicks reuse the cached selfResp without asking the server again.
        if (selfResp == null)
        {
            ProtoHallOfFame.C0715_HallOfFameMyRankReqMessage reqMsg = new ProtoHallOfFame.C0715_HallOfFameMyRankReqMessage();
            var reqNotify = GameServerHelper.GetInstance().GetMessage(715);
            reqNotify.SetData(reqMsg);
            GameServerHelper.GetInstance().SendMessage(reqNotify);
        }
        else
            RefreshSelftList();
    }

    public void NotifySelfRank(object pMsg)
    {
        // Caching the reply here is what lets HistoryRankOnClick skip further 715 requests while
        // this window object lives.
        selfResp = pMsg as ProtoHallOfFame.C0715_HallOfFameMyRankRespMessage;
        RefreshSelftList();
    }


    public void TotalRankOnClick()
    {
        // Switches back to all periods using the stored resp; no request is sent.
        RefreshHistoryList();
    }

    static Dictionary<string, int> afv;
    ProtoHallOfFame.C0714_HallOfFameHistoryRankRespMessage resp;
    ProtoHallOfFame.C0715_HallOfFameMyRankRespMessage selfResp;
    /// <summary>
    /// Builds the 714 history request for the given career index and sends it. Nothing is displayed
    /// until a response is handled.
    /// </summary>
    private void SendShowHistoryMessage(int carea)
    {
        ProtoHallOfFame.C0714_HallOfFameHistoryRankReqMessage reqMsg = new ProtoHallOfFame.C0714_HallOfFameHistoryRankReqMessage();
        reqMsg.career = carea;
        var reqNotify = GameServerHelper.GetInstance().GetMessage(714);
        reqNotify.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(reqNotify);

    }
}
