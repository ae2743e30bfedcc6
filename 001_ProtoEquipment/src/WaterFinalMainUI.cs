/*
 * Fills the final-stage team battle panel from a C1619 response. OnStart puts server rankings into
 * two grids (top three, then rank four onward) and fills in the player's team, wins, score and
 * inspire cost. It also starts the remaining-time countdown and sets the matching buttons. Button
 * handlers only send requests (rank list, rewards, help, shop, apply, cancel, inspire) through
 * GameServerHelper and do not read any reply here. pmsg is shared by OnStart, UpdateMoney,
 * UpdateBtn and OnClickShopBtn, so OnStart must run first. The float time field drives the
 * elapsed-matching counter in Update, and a negative value stops it.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoCommon;
using Albenor.Commons.Network;
using System.Linq;
using System.Text;
using UnityEngine;
using ProtoActivity;
using ProtoApply;
using ProtoTeamBattle;
using ProtoShop;

public class WaterFinalMainUI : ASteinUIBase
{
    private GameObject m_Close = null;
    private ContainerWidget m_WaterGrid = null;
    private ContainerWidget m_WaterGrid1= null;
    private CommonCurrencyHelper m_money_component = null;

    private UILabel m_MyRank = null;
    private UILabel m_MyIntegral = null;
    private GameObject m_InspireBtn = null;
    private UILabel m_Inspire = null;
    private GameObject m_MatchingBtn = null;
    private GameObject m_Help = null;
    private GameObject m_CancelMatchingBtn = null;
    private UILabel m_Relation = null;
    private UILabel m_Time = null;
    private UILabel m_InspireMoney = null;
    private UILabel m_scoreDesc = null;
    private UILabel matchtime = null;
    private UILabel m_WinNum = null;
    private UILabel m_additional = null;
    private UISprite m_MonType = null;
    private UISprite m_Bt = null;
    private GameObject NoRank = null;
    private ContainerWidget m_MyTeam = null;
    private GameObject m_NoTeam = null;
    /// <summary>
    /// Response passed to OnStart; later handlers read shopId, matchTime and inspireTokenType from
    /// its baseItem.
    /// </summary>
    private C1619_TeamBattlePanelFinalRespMessage pmsg = null;

    /// <summary>
    /// Elapsed matching seconds shown by Update; UpdateBtn sets it from matchTime or to -1 to halt
    /// the counter.
    /// </summary>
    private float time;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = delegate (GameObject o) { SelfClose(); };
                break;
            case "NoRank":
                NoRank = widget.widgetGo;
                // Hidden here and again in OnStart; nothing in this class shows it.
                NoRank.SetActive(false);
                break;
            case "RankList":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickRankListBtn;
                break;
            case "WaterGrid":
                m_WaterGrid = (widget as ContainerWidget);
                // This grid uses the "WaterItem1" prefab and receives rank four onward in OnStart,
                // while WaterGrid1 below uses "WaterItem" for the top three.
                var m_WaterGridItem = SteinGeneralUtils.EnsureComponent<WaterFinalItem>(Module.LoadGameObject("WaterItem1"));
                m_WaterGrid.SetPrefab(m_WaterGridItem);
                break;
            case "WaterGrid1":
                m_WaterGrid1 = (widget as ContainerWidget);
                var m_WaterGridItem1 = SteinGeneralUtils.EnsureComponent<WaterFinalItem>(Module.LoadGameObject("WaterItem"));
                m_WaterGrid1.SetPrefab(m_WaterGridItem1);
                break;
            case "money_component":
                // The currency helper is added at assembly and only initialized in OnOpenComplete.
                m_money_component = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "MyTeam":
                m_MyTeam = (widget as ContainerWidget);
                var _WaterHeadItem = SteinGeneralUtils.EnsureComponent<WaterHeadItem>(Module.LoadGameObject("WaterHeadItem"));
                m_MyTeam.SetPrefab(_WaterHeadItem);
                break;
            case "NoTeam":
                m_NoTeam = widget.widgetGo;
                break;
            case "MyRank":
                m_MyRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "matchtime":
                matchtime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "scoreDesc":
                m_scoreDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WinNum":
                m_WinNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "additional":
                m_additional = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyIntegral":
                m_MyIntegral = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "InspireBtn":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickInspireBtn;
                break;
            case "Inspire":
                m_Inspire = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MatchingBtn":
                m_MatchingBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickMatchingBtn;
                break;
            case "CancelMatchingBtn":
                m_CancelMatchingBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickCancelMatchingBtn;
                break;
            case "Help":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickHelpBtn;
                break;
            case "Rank":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickRankBtn;
                break;
            case "Shop":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickShopBtn;
                break;
            case "Relation":
                m_Relation = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "InspireMoney":
                m_InspireMoney = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MonType":
                m_MonType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Bt":
                m_Bt = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public void OnClickRankListBtn(GameObject gameObject)
    {
        C1620_TeamBattleRoleRankReqMessage reqMsg = new C1620_TeamBattleRoleRankReqMessage();
        var notice = GameServerHelper.GetInstance().GetMessage(1620);
        notice.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }
    public void OnClickRankBtn(GameObject gameObject)
    {
        C1611_TeamBattleRewardPanelReqMessage reqMsg = new C1611_TeamBattleRewardPanelReqMessage();
        var notice = GameServerHelper.GetInstance().GetMessage(1611);
        // Type 2 is the value this panel sends; WaterMain sends 1 for the same request.
        reqMsg.type = 2;
        notice.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickHelpBtn(GameObject gameObject)
    {
        C1612_TeamBattleDescPanelReqMessage description = new C1612_TeamBattleDescPanelReqMessage();
        var notice = GameServerHelper.GetInstance().GetMessage(1612);
        // Same type split as the reward request: 2 here, 1 in WaterMain.
        description.type = 2;
        notice.SetData(description);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickShopBtn(GameObject gameObject)
    {
        C0470_ShopInfoReqMessage reqMsg = new C0470_ShopInfoReqMessage();
        // Needs pmsg from OnStart; clicking before OnStart has run would dereference null.
        reqMsg.shopId = pmsg.baseItem.shopId;
        var notice = GameServerHelper.GetInstance().GetMessage(470);
        notice.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickCancelMatchingBtn(GameObject gameObject)
    {
        C0141_ApplyCancelReqMessage cancelApplyData = new C0141_ApplyCancelReqMessage();
        // Apply and cancel both use type 12, the same value WaterMain sends.
        cancelApplyData.type = 12;
        var notice = GameServerHelper.GetInstance().GetMessage(141);
        notice.SetData(cancelApplyData);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickMatchingBtn(GameObject gameObject)
    {

        C0140_ApplyReqMessage applyData = new C0140_ApplyReqMessage();
        applyData.type = 12;
        var notice = GameServerHelper.GetInstance().GetMessage(140);
        notice.SetData(applyData);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickInspireBtn(GameObject gameObject)
    {
        C1618_TeamBattleInspireReqMessage progressReqMsg = new C1618_TeamBattleInspireReqMessage();
        var notice = GameServerHelper.GetInstance().GetMessage(1618);
        notice.SetData(progressReqMsg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    /// <summary>
    /// num is the inspire token cost and nuber the inspire text. Only an exactly empty string keeps
    /// the previous text. For example, num 50 shows "50" with the token icon from pmsg, and num 0
    /// hides the cost label.
    /// </summary>
    public void UpdateMoney(int num, string nuber)
    {
        if (nuber != string.Empty)
        {
            m_Inspire.text = nuber;


        }
        if (num > 0)
        {
            m_InspireMoney.gameObject.SetActive(true);
            m_InspireMoney.text = num.ToString();
            m_MonType.spriteName = CommonTools.GetTokenTypeSmallIcon(pmsg.baseItem.inspireTokenType);
        }
        else
        {
            m_InspireMoney.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Switches between the match and cancel buttons. true resumes the counter from the server's
    /// matchTime. false sets -1 to stop Update and clears matchTime, so a later call with true
    /// starts counting from 0.
    /// </summary>
    public void UpdateBtn(bool isMatch)
    {
        m_MatchingBtn.SetActive(!isMatch);
        m_CancelMatchingBtn.SetActive(isMatch);
        if (isMatch)
        {
            time = pmsg.baseItem.matchTime;
        }
        else
        {
            time = -1;
            pmsg.baseItem.matchTime = 0;
        }

    }
    public override void OnStart(object param = null)
    {
        pmsg = param as C1619_TeamBattlePanelFinalRespMessage;
        // Saves the server rank on the WaterManager singleton so code outside this panel can read
        // it.
        WaterManager.GetInst().mServerRank = pmsg.myServerRank;
        NoRank.SetActive(false);
        List<TeamBattleServerRankItem> item1 = new List<TeamBattleServerRankItem>();
        List<TeamBattleServerRankItem> item2 = new List<TeamBattleServerRankItem>();

        // Placeholders give the top grid indices 1 to 3 and the lower grid 4 to 7, so both grids
        // keep their rows when the server sends fewer entries.
        for (int i = 0; i < 3; i++)
        {
            TeamBattleServerRankItem data = new TeamBattleServerRankItem();
            data.index = i + 1;
            item2.Add(data);
        }
        for (int i = 3; i < 7; i++)
        {
            TeamBattleServerRankItem data = new TeamBattleServerRankItem();
            data.index = i + 1;
            item1.Add(data);
        }

        // With 9 entries, 0 to 2 replace the top placeholders, 3 to 6 replace the four lower ones,
        // and 7 to 8 are appended, giving six lower rows. With 2 entries, the third top slot stays
        // a placeholder with index 3.
        for (int i = 0; i < pmsg.serverRankItems.Count; i++)
        {
            if (i < 3)
            {
                item2[i] = pmsg.serverRankItems[i];
            }
            else if (i >= 3 && i < 7)
            {
                item1[i - 3] = pmsg.serverRankItems[i];
            }
            else
            {
                item1.Add(pmsg.serverRankItems[i]);
            }
        }
        m_WaterGrid1.SetContents(item2.ToArray());
        m_WaterGrid1.container.Reposition();

        m_WaterGrid.SetContents(item1.ToArray());
        m_WaterGrid.container.Reposition();
        // When remainTime is 0 or less, the label is hidden and the coroutine ends without
        // writing.
        m_Time.gameObject.SetActive(pmsg.baseItem.remainTime > 0);
        StartCoroutine(InfantTimer(pmsg.baseItem.remainTime));
        // A positive matchTime from the server means matching is already running.
        UpdateBtn(pmsg.baseItem.matchTime > 0);

        // With no team, the relation text is cleared and the NoTeam marker is shown instead of the
        // team grid.
        if (pmsg.baseItem.myItem != null)
        {
            m_NoTeam.SetActive(false);
            m_Relation.text = pmsg.baseItem.myItem.desc;
            m_MyTeam.SetContents(pmsg.baseItem.myItem.items.ToArray());
            m_MyTeam.container.Reposition();
        }
        else
        {
            m_Relation.text = string.Empty;
            m_NoTeam.SetActive(true);
        }
        m_WinNum.text = pmsg.baseItem.myWinCount.ToString();
        // Only positive values get an explicit "+": 5 gives "+5", 0 gives "0", and -3 gives "-3".
        m_additional.text = pmsg.baseItem.myWinScore > 0 ? "+" + pmsg.baseItem.myWinScore : pmsg.baseItem.myWinScore.ToString();
        UpdateMoney(pmsg.baseItem.inspireTokenNum, pmsg.baseItem.inspireDesc);

        // A rank of 0 or less is shown as localized text 283 instead of a number.
        m_MyRank.text = pmsg.baseItem.myRank > 0 ? pmsg.baseItem.myRank.ToString() : ManualLangCommon.GetString(283);
        m_MyIntegral.text = pmsg.baseItem.score.ToString();
    }

    /// <summary>
    /// The label is written before each one-second wait. A start of 3 shows 3, 2, 1 and then exits
    /// without writing 0, leaving the label at the last value. The parameter hides the float field
    /// of the same name.
    /// </summary>
    public IEnumerator InfantTimer(int time)
    {
        while (time > 0)
        {
            m_Time.text = CommonTools.ConvertToHMS2(time);
            yield return new WaitForSeconds(1);
            time--;
        }
    }
    private void Update()
    {
        if (time >= 0)
        {

            // Adds real frame time to the elapsed counter; the cast below truncates, so 65.9
            // seconds shows as 65.
            time += Time.deltaTime;
            matchtime.text = StringUtils.GetTimeStr((int)(time), false, true, true, true);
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

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.SlideBottomCenter; }
    }
    public override bool FullScreen
    {
        get { return true; }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Null when the layout has no money_component widget.
        if (m_money_component != null)
        {
            m_money_component.Init();
        }
    }

    public override void OnStop(object param = null)
    {
    }
    static Dictionary<string, int> btx = new Dictionary<string, int>
    {
        {"wlm_title15",0 },
        {"wlm_title16",1 },
        {"wlm_title17",2 },
        {"wlm_title18",3 },
        {"wlm_title19",4 },
        {"wlm_title20",5 },
        {"wlm_title21",6 },
    };

    public void OnClickClose()
    {
        // Closes the panel the same way the Close widget's click delegate does.
        SelfClose();
    }
}
