/*
 * Fills a team battle panel from a C1610 response. OnStart sets the player's rank on WaterManager
 * and splits rank entries between a top-three grid and a grid for rank four onward. It also shows
 * the team, wins, score and inspire cost, starts the remaining-time countdown and sets the
 * matching buttons. Clicks only send requests (rewards, help, shop, apply, cancel, inspire)
 * through GameServerHelper. pmsg from OnStart is read by the click and update methods, so OnStart
 * must come first. The float time field drives the elapsed-matching counter in Update until it is
 * set negative.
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


public class WaterMain : ASteinUIBase
{
    private GameObject m_Close = null;
    private ContainerWidget m_WaterGrid = null;
    private ContainerWidget m_TopGrid = null;
    private CommonCurrencyHelper m_money_component = null;

    private GameObject m_One = null;
    private GameObject m_Two = null;
    private GameObject m_Three = null;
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
    /// Response kept from OnStart; UpdateMoney, UpdateBtn and OnClickShopBtn read its baseItem.
    /// </summary>
    private C1610_TeamBattlePanelRespMessage pmsg = null;

    /// <summary>
    /// Elapsed matching seconds; negative means Update leaves the matchtime label alone.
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
                // Hidden at assembly; OnStart in this class never changes it.
                NoRank.SetActive(false);
                break;
            case "WaterGrid":
                m_WaterGrid = (widget as ContainerWidget);
                // The lower grid uses the "WaterItem1" prefab and TopGrid uses "WaterItem";
                // OnStart sends rank four onward here and the top three to TopGrid.
                var _WaterItem = SteinGeneralUtils.EnsureComponent<WaterItem>(Module.LoadGameObject("WaterItem1"));
                m_WaterGrid.SetPrefab(_WaterItem);
                break;
            case "TopGrid":
                m_TopGrid = (widget as ContainerWidget);
                var _WaterItem1 = SteinGeneralUtils.EnsureComponent<WaterItem>(Module.LoadGameObject("WaterItem"));
                m_TopGrid.SetPrefab(_WaterItem1);
                break;
            case "money_component":
                // Added at assembly and initialized in OnOpenComplete if present.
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
                m_MyRank= widget.widgetGo.GetComponent<UILabel>();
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

    public void OnClickRankBtn(GameObject gameObject)
    {
        C1611_TeamBattleRewardPanelReqMessage reqMsg = new C1611_TeamBattleRewardPanelReqMessage();
        var notice = GameServerHelper.GetInstance().GetMessage(1611);
        // Type 1 is what this panel sends; WaterFinalMainUI sends 2 for the same request.
        reqMsg.type = 1;
        notice.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickHelpBtn(GameObject gameObject)
    {
        C1612_TeamBattleDescPanelReqMessage description = new C1612_TeamBattleDescPanelReqMessage();
        var notice = GameServerHelper.GetInstance().GetMessage(1612);
        // Type 1 here matches the reward request; the final panel uses 2.
        description.type = 1;
        notice.SetData(description);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickShopBtn(GameObject gameObject)
    {
        C0470_ShopInfoReqMessage reqMsg = new C0470_ShopInfoReqMessage();
        // Reads pmsg, so this handler depends on OnStart having run.
        reqMsg.shopId = pmsg.baseItem.shopId;
        var notice = GameServerHelper.GetInstance().GetMessage(470);
        notice.SetData(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notice);
    }

    public void OnClickCancelMatchingBtn(GameObject gameObject)
    {
        C0141_ApplyCancelReqMessage cancelApplyData = new C0141_ApplyCancelReqMessage();
        // Apply and cancel share type 12 with the final panel.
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
    /// num is the inspire token cost and nuber its text. An exactly empty string keeps the old
    /// text, and num 0 or less hides the cost label. For example, num 20 shows "20" with the icon
    /// for inspireTokenType.
    /// </summary>
    public void UpdateMoney(int num, string nuber)
    {
        if (nuber != string.Empty)
        {
            m_Inspire.text = nuber;
        }
        if (num>0)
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
    /// true shows cancel and resumes counting from matchTime. false shows match, sets time to -1 to
    /// stop the counter and zeroes matchTime, so resuming later starts at 0.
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
        pmsg = param as C1610_TeamBattlePanelRespMessage;
        // Stores the player's rank on the WaterManager singleton, not the server rank that the
        // final panel stores.
        WaterManager.GetInst().mRank = pmsg.baseItem.myRank;
        List<TeamBattleRankItem> item1 = new List<TeamBattleRankItem>();
        List<TeamBattleRankItem> item2 = new List<TeamBattleRankItem>();

        // Placeholders with indices 1 to 3 and 4 to 7 keep every row present even when few rank
        // entries arrive.
        for (int i=0;i<3;i++)
        {
            TeamBattleRankItem data = new TeamBattleRankItem();
            data.index = i+1;
            item2.Add(data);
        }
        for (int i = 3; i < 7; i++)
        {
            TeamBattleRankItem data = new TeamBattleRankItem();
            data.index = i + 1;
            item1.Add(data);
        }
        if (pmsg.rankItems.Count>0)
        {
            // For 8 entries, 0 to 2 fill TopGrid, 3 to 6 replace the four lower placeholders, and
            // 7 is appended. With an empty list both grids show only placeholders.
            for (int i=0;i<pmsg.rankItems.Count;i++)
            {
                if (i<3)
                {
                    item2[i] = pmsg.rankItems[i];
                }
                else if(i>=3&&i<7)
                {
                    item1[i - 3] = pmsg.rankItems[i];
                }
                else
                {
                    item1.Add(pmsg.rankItems[i]);
                }
            }
        }
        if (item2.Count>0)
        {
            m_TopGrid.SetContents(item2.ToArray());
            m_TopGrid.container.Reposition();
        }
        if (item1.Count>0)
        {
            m_WaterGrid.SetContents(item1.ToArray());
            m_WaterGrid.container.Reposition();
        }

        // With no remaining time the label is hidden, and the coroutine exits at once.
        m_Time.gameObject.SetActive(pmsg.baseItem.remainTime > 0);
        StartCoroutine(InfantTimer(pmsg.baseItem.remainTime));

        // A positive matchTime means a match search was already running when the panel opened.
        UpdateBtn(pmsg.baseItem.matchTime>0);

        if (pmsg.baseItem.myItem!=null)
        {
            m_NoTeam.SetActive(false);
            m_MyTeam.SetContents(pmsg.baseItem.myItem.items.ToArray());
            m_MyTeam.container.Reposition();
            m_Relation.text = pmsg.baseItem.myItem.desc;
        }
        else
        {
            m_Relation.text = string.Empty;
            m_NoTeam.SetActive(true);
        }
        m_WinNum.text = pmsg.baseItem.myWinCount.ToString();
        // A positive win score gets a leading "+": 12 gives "+12", while 0 and negatives print as
        // they are.
        m_additional.text = pmsg.baseItem.myWinScore > 0 ? "+" + pmsg.baseItem.myWinScore : pmsg.baseItem.myWinScore.ToString();
        UpdateMoney(pmsg.baseItem.inspireTokenNum, pmsg.baseItem.inspireDesc);

        // Ranks of 0 or less show localized string 283 instead of a number.
        m_MyRank.text = pmsg.baseItem.myRank > 0 ? pmsg.baseItem.myRank.ToString() : ManualLangCommon.GetString(283);
        m_MyIntegral.text = pmsg.baseItem.score.ToString();
    }

    /// <summary>
    /// Writes the label and then waits one second per step. From 2 it shows 2 and then 1 and stops
    /// without displaying 0. The int parameter hides the float field named time.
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
        if (time>=0)
        {

            // Accumulates frame time; the integer cast means the label changes once per whole
            // second.
            time += Time.deltaTime;
            matchtime.text = StringUtils.GetTimeStr((int)(time), false, true, true, true);
        }
    }
    /// <summary>
    /// Fills a head slot: a null item returns without touching obj. Otherwise the slot is shown,
    /// and it needs children named "Icon" and "Name" holding UIIcon and UILabel, or Find returns
    /// null.
    /// </summary>
    public void SetHead(GameObject obj,TeamBattleHeadItem item)
    {
        if (item == null)
        {
            return;
        }
        obj.SetActive(true);
        UIIcon icon = obj.transform.Find("Icon").GetComponent<UIIcon>();
        UILabel name= obj.transform.Find("Name").GetComponent<UILabel>();
        CommonTools.SetCareerHead(icon, item.career, item.headIcon);
        name.text = item.name;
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
        // Null when the layout lacked a money_component widget, so Init is skipped.
        if (m_money_component != null)
        {
            m_money_component.Init();
        }
    }

    public override void OnStop(object param = null)
    {
    }

    static Dictionary<string, int> btv = new Dictionary<string, int>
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
		// Same close path as the Close widget's click delegate.
		SelfClose();
	}
}
