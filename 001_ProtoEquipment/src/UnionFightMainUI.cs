/*
 * Shows the guild war bracket panel: eight first-round guilds, four second-round cells, two
 * third-round cells, a winner label, a round-time label and a countdown. OnPostWidgetAssemble
 * binds labels, buttons and containers by widget name and attaches item components to container
 * children. OnStart then reads the panel message, fills the time labels and calls CalRoundsInfo,
 * which works out the later-round cells from each guild's rounds value. OnStart and CalRoundsInfo
 * write to the bound fields, so assembly has to run before OnStart. Clicks send network requests,
 * SetBetChange refreshes bet marks, and OnStop stops the timer and releases the effects.
 */
using UnityEngine;
using System;
using Albenor.Commons.Network;
using ProtoGuildWar;

public class UnionFightMainUI : ASteinUIBase
{

	#region Define

    GameObject m_pClose;
    GameObject m_pHelp;
    GameObject m_pEnter;
    GameObject m_CheckButton;
    GameObject m_RegistrationButton;

    UILabel m_pTime;    //活动时间
    UILabel m_pTime1;   //活动时间
    UILabel m_pInfo;    //公会历史信息
    UILabel m_pDesc;    //战斗描述
    /// <summary>
    /// Second-round cells, one per pair of first-round guilds (items 0-1, 2-3, 4-5, 6-7);
    /// CalRoundsInfo resets and reuses them on each call.
    /// </summary>
    unionFightRoundsInfo[] m_pRounds2Info = new unionFightRoundsInfo[4];
    /// <summary>
    /// Third-round cells, one per group of four first-round guilds (items 0-3 and 4-7).
    /// </summary>
    unionFightRoundsInfo[] m_pRounds3Info = new unionFightRoundsInfo[2];
    UILabel m_pWinnerName;   //获胜公会
    UISprite m_pWinnerCamp;//获胜公会阵营图标

    GameObject m_pBg;   //表格背景

    ContainerWidget m_pContainer1;
    ContainerWidget m_pContainer2;
    ContainerWidget m_pContainer3;
    ParticleEffectProxy mBoxEffect;
    ParticleEffectProxy mEnterBtnEffect;

    /// <summary>
    /// Panel data set in OnStart; it is public because UnionFightMember reads curRounds from it
    /// through the opened panel.
    /// </summary>
    public  C0780_GuildWarPanelRespMessage  m_pMsg;   
    /// <summary>
    /// Created on the first OnStart and kept across reopenings, so HandleOnTimerEvent is subscribed
    /// only once.
    /// </summary>
    SteinTimer m_pTimer;
    #endregion
    #region Init

    /// <summary>
    /// Reads the panel message, sets the round label and the countdown, toggles the enter button,
    /// then fills the bracket through CalRoundsInfo.
    /// </summary>
    public override void OnStart(System.Object param = null)
    {
        if (param != null)
        {
            m_pMsg = param as C0780_GuildWarPanelRespMessage;
        }
        else
        {
            AlertHelper.Text("Union fight panel Data is Null!!",3);
        }
        // Rounds 0 and 1 share one round name inside format string 65013; a value outside 0-4
        // leaves the label as it was.
        switch (m_pMsg.curRounds)
        {
            case 0:
            case 1:
                m_pTime.text = string.Format(ManualLangCommon.GetString(65013), ManualLangCommon.GetString(65015));
                break;
            case 2:
                m_pTime.text = string.Format(ManualLangCommon.GetString(65013), ManualLangCommon.GetString(65016));
                break;
            case 3:
                m_pTime.text = string.Format(ManualLangCommon.GetString(65013), ManualLangCommon.GetString(65017));
                break;
            case 4:
                m_pTime.text = string.Format(ManualLangCommon.GetString(65013), ManualLangCommon.GetString(65019));
                break;
        }
        

        // From round 4 on no countdown runs, and the label shows a fixed string.
        if (m_pMsg.curRounds >= 4)
        {
            m_pTime1.text = ManualLangCommon.GetString(65020);
        }
        else
        {
            if (m_pTimer == null)
            {
                m_pTimer = SteinTimer.GenerateCountDownTimer();
                m_pTimer.OnSteinTimerEvent += HandleOnTimerEvent;
            }
            if(m_pMsg.remainTime <= 0)
            {
                m_pTime1.text = ManualLangCommon.GetString(65022);
            }
            else
            {
                // The label is filled at once so the remaining time shows before the timer raises
                // any event; e.g. remainTime 90 starts a 90-second countdown.
                m_pTimer.StartTimer((float)m_pMsg.remainTime,1);
                m_pTime1.text = string.Format(ManualLangCommon.GetString(65018),StringUtils.GetTimeStr((float)m_pMsg.remainTime,false,true,true,true));  
            }          
        }

        // Enter is shown only in rounds 1, 2 and 3, and hidden in round 0 and from round 4 on.
        m_pEnter.SetActive(m_pMsg.curRounds > 0 && m_pMsg.curRounds < 4);

        CalRoundsInfo();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// Runs once per widget during assembly and matches first on widget type, then on the game
    /// object name, so a renamed prefab object leaves its field unbound.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Text:
                SUILableWidget tLableWidget = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "Time":
                        m_pTime = tLableWidget.lable;
                        break;
                    case "Time1":
                        m_pTime1 = tLableWidget.lable;
                        break;
                    case "Info":
                        m_pInfo = tLableWidget.lable;
                        break;
                    case "Win":
                        m_pWinnerName = tLableWidget.lable;
                        m_pWinnerCamp = m_pWinnerName.transform.Find("Camp").GetComponent<UISprite>();
                        break;
                    case "Desc":
                        m_pDesc = tLableWidget.lable;
                        m_pDesc.text = ManualLangCommon.GetString(65000);
                        break;
                }
                break;
            case SteinUIWidgetType.Container:
                switch (widget.widgetGo.name)
                {
                    case "1":
                        m_pContainer1 = widget as ContainerWidget;
                        Transform tC1 = widget.widgetGo.transform;
                        // Each child gets its item component before the container clears and
                        // re-collects its children, so later SetContents calls drive a
                        // UnionFightMember on every slot.
                        for (int i = 0; i < tC1.childCount; i++)
                        {
                            Transform tItem = tC1.GetChild(i);
                            tItem.gameObject.AddComponent<UnionFightMember>();
                        }
                        m_pContainer1.container.Clear();
                        m_pContainer1.container.CollectChildItem();
                        break;
                    case "2":
                        m_pContainer2 = widget as ContainerWidget;
                        Transform tC2 = widget.widgetGo.transform;
                        // Second-round slots use UnionFightMemberRounds, which reads
                        // unionFightRoundsInfo content rather than GuildWarItem.
                        for (int i = 0; i < tC2.childCount; i++)
                        {
                            Transform tItem = tC2.GetChild(i);
                            tItem.gameObject.AddComponent<UnionFightMemberRounds>();
                        }
                        m_pContainer2.container.Clear();
                        m_pContainer2.container.CollectChildItem();
                        break;
                    case "3":
                        m_pContainer3 = widget as ContainerWidget;
                        Transform tC3 = widget.widgetGo.transform;
                        for (int i = 0; i < tC3.childCount; i++)
                        {
                            Transform tItem = tC3.GetChild(i);
                            tItem.gameObject.AddComponent<UnionFightMemberRounds>();
                        }
                        m_pContainer3.container.Clear();
                        m_pContainer3.container.CollectChildItem();
                        break;
                }
                break;
            case SteinUIWidgetType.Button:
                switch (widget.widgetGo.name)
                {
                    case "CloseButton":
                        m_pClose = widget.widgetGo;
                        UIEventListener.Get(m_pClose).onClick = OnCloseClick;
                        break;
                    case "HelpButton":
                        m_pHelp = widget.widgetGo;
                        UIEventListener.Get(m_pHelp).onClick = OnHelpClick;
                        break;
                    case "RegistrationButton":
                        m_RegistrationButton = widget.widgetGo;
                        break;
                    case "CheckButton":
                        m_CheckButton = widget.widgetGo;
                        UIEventListener.Get(m_CheckButton).onClick = OnCheakClick;
                        break;
                    case "ShopButton":
                        UIEventListener.Get(widget.widgetGo).onClick = OnShopClick;
                        break;
                    case "BoxEffect":
                        // The proxy is created once and kept until OnStop terminates and clears
                        // it, so the next assembly builds a fresh one.
                        if (mBoxEffect == null)
                        {
                            mBoxEffect = new ParticleEffectProxy(widget.widgetGo);
                        }
                        mBoxEffect.SetAttachToPanel(true);
                        mBoxEffect.SetScale(1F);
                        mBoxEffect.Play((23319).ToString(), false);
                        break;
                    case "EnterButton":
                        m_pEnter = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnEnterClick;

                        if (mEnterBtnEffect == null)
                        {
                            mEnterBtnEffect = new ParticleEffectProxy(widget.widgetGo);
                        }
                        mEnterBtnEffect.SetAttachToPanel(true);
                        mEnterBtnEffect.SetScale(1F);
                        mEnterBtnEffect.Play((23320).ToString(), false);

                        break;
                    case "Bg":
                        m_pBg = widget.widgetGo;
                        break;
                }
                break;                         
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    #endregion


    #region Override

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Fade; }
    }

    /// <summary>
    /// Stops the countdown without discarding it, so the next OnStart can restart the same timer;
    /// effects are terminated and set to null so assembly recreates them.
    /// </summary>
    public override void OnStop(System.Object param = null)
    {
        if (m_pTimer != null)
        {
            m_pTimer.StopTimer();
        }
        if (mBoxEffect != null)
        {
            mBoxEffect.Terminate();
            mBoxEffect = null;
        }
        
        if (mEnterBtnEffect != null) {
            mEnterBtnEffect.Terminate();
            mEnterBtnEffect = null;
        }
    }

    #endregion

    #region click


    void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// Requests the help text from the server (message 790) only while the cached text is empty;
    /// once it is cached, it opens the help module with title string 319.
    /// </summary>
    void OnHelpClick(GameObject pObj)
    {        
        if (string.IsNullOrEmpty(UnionInfoManager.GetInstance().mHelp))
        {
            ProtoGuildWar.C0790_GuildWarDescReqMessage tNotification = new ProtoGuildWar.C0790_GuildWarDescReqMessage();
            tNotification.type = 0;
            
            Notification notification = GameServerHelper.GetInstance().GetMessage(790);
            notification.SetData(tNotification);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            HelpData data = new HelpData();
            data.setTitle(ManualLangCommon.GetString(319));
            data.setDes(UnionInfoManager.GetInstance().mHelp);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
        }
    }

    void OnCheakClick(GameObject pObj)
    {

    }

    /// <summary>
    /// Sends a shop request for the shop id carried in the panel message, then closes this panel.
    /// </summary>
    void OnShopClick(GameObject pObj)
    {
        CommonTools.SendShopReq(m_pMsg.shopId);
        SelfClose();
    }

    /// <summary>
    /// Sends an empty enter request (message 783); the button is visible only in rounds 1 to 3.
    /// </summary>
    void OnEnterClick(GameObject pObj)
    {
        ProtoGuildWar.C0783_GuildWarEnterReqMessage tNotification = new ProtoGuildWar.C0783_GuildWarEnterReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(783);
        notification.SetData(tNotification);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    #endregion

    #region Data

    /// <summary>
    /// Works out the later bracket columns from the eight first-round items, where each item's
    /// rounds value is the furthest round that guild reached. Items pair up for the second-round
    /// cells (i / 2) and group by four for the third-round cells (i / 4), and the three containers
    /// are refreshed at the end.
    /// </summary>
    void CalRoundsInfo()
    {
        // Any count other than eight shows an alert and leaves all containers as they were,
        // because the index math below assumes slots 0-7.
        if(m_pMsg.guildWarItems.Count != 8)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000676),3);
            return;
        }
        // The winner label is hidden by default; in round 4 it is shown empty so that a guild with
        // rounds 4 can fill it in the loop.
        m_pWinnerName.gameObject.SetActive(false);
        if (m_pMsg.curRounds == 4)
        {
            m_pWinnerName.gameObject.SetActive(true);
            m_pWinnerName.text = string.Empty;
            m_pWinnerCamp.gameObject.SetActive(false);
        }

        // Cells are reset before use because the loop below only ORs in wins and overwrites names,
        // so stale values from an earlier call would otherwise remain.
        for (int i = 0; i < m_pRounds2Info.Length; i++)
        {
            if(m_pRounds2Info[i] == null)
            {
                m_pRounds2Info[i] = new unionFightRoundsInfo();
            }
            m_pRounds2Info[i].m_bIsFighting = true;
            m_pRounds2Info[i].m_bIsWin = false;
            m_pRounds2Info[i].m_pName = string.Empty;
        }
        for (int i = 0; i < m_pRounds3Info.Length; i++)
        {
            if (m_pRounds3Info[i] == null)
            {
                m_pRounds3Info[i] = new unionFightRoundsInfo();
            }
            m_pRounds3Info[i].m_bIsFighting = true;
            m_pRounds3Info[i].m_bIsWin = false;
            m_pRounds3Info[i].m_pName = string.Empty;
            m_pRounds3Info[i].m_nCampId = 0;
        }
        int tIndex;
        int tIndex2;
        for (int i = 0; i < m_pMsg.guildWarItems.Count; i++)
        {
            GuildWarItem tItem = m_pMsg.guildWarItems[i];
            // A null item aborts with an alert before any container is refreshed.
            if (tItem == null)
            {
                AlertHelper.Text(ManualLangCommon.GetString(1000677),3);
                return;
            }
            // Example: item 5 with rounds 3 maps to second-round cell 2 and third-round cell 1. It
            // marks cell 2 as won (3 > 2) and names both cells, but does not mark cell 1 as won (3
            // is not > 3).
            tIndex = i / 2;
            tIndex2 = i / 4;
            m_pRounds2Info[tIndex].m_bIsWin |= (tItem.rounds > 2);
            m_pRounds3Info[tIndex2].m_bIsWin |= (tItem.rounds > 3);
            if (tItem.rounds >= 2)
            {
                m_pRounds2Info[tIndex].m_pName = tItem.guildName;
                m_pRounds2Info[tIndex].m_nCampId = tItem.campId;
            }
            if (tItem.rounds >= 3)
            {
                m_pRounds3Info[tIndex2].m_pName = tItem.guildName;
                m_pRounds3Info[tIndex2].m_nCampId = tItem.campId;
            }
            // A guild with rounds 4 fills the winner label with string 707 and its name; the camp
            // icon stays hidden.
            if (tItem.rounds == 4)
            {
                m_pWinnerName.gameObject.SetActive(true);
                m_pWinnerName.text = ManualLangCommon.GetString(707) + "  " + tItem.guildName;
                m_pWinnerCamp.gameObject.SetActive(false);
            }
        }
        // A second-round cell is in progress only when both guilds of its pair are still at rounds
        // 1 with fighting set, and only during round 1.
        for (int i = 0; i < m_pRounds2Info.Length; i++)
        {
            if (m_pMsg.guildWarItems[i * 2].rounds == 1
                && m_pMsg.guildWarItems[i * 2 + 1].rounds == 1
                && m_pMsg.guildWarItems[i * 2].fighting
                && m_pMsg.guildWarItems[i * 2+1].fighting)
            {
                m_pRounds2Info[i].m_bIsFighting = m_pMsg.curRounds == 1   ;
            }
            else
            {
                m_pRounds2Info[i].m_bIsFighting = false;
            }
        }

        // A third-round cell is in progress when each half of its group of four has a guild at
        // rounds 2 and a fighting guild, and only during round 2; in any other case it is false.
        for (int i = 0; i < m_pRounds3Info.Length; i++)
        {
            if ((m_pMsg.guildWarItems[i * 4].rounds == 2 || m_pMsg.guildWarItems[i * 4 + 1].rounds == 2)
                && ((m_pMsg.guildWarItems[i * 4 + 2].rounds == 2 || m_pMsg.guildWarItems[i * 4 + 3].rounds == 2)))
            {
                if ((m_pMsg.guildWarItems[i * 4].fighting
                    || m_pMsg.guildWarItems[i * 4 + 1].fighting)
                    && (m_pMsg.guildWarItems[i * 4 + 2].fighting
                    || m_pMsg.guildWarItems[i * 4 + 3].fighting))
                {
                    m_pRounds3Info[i].m_bIsFighting = m_pMsg.curRounds == 2;
                }
                else
                {
                    m_pRounds3Info[i].m_bIsFighting = false;
                }
            }
            else
            {
                m_pRounds3Info[i].m_bIsFighting = false;
            }
        }

        m_pContainer1.SetContents(m_pMsg.guildWarItems.ToArray());
        m_pContainer2.SetContents(m_pRounds2Info);
        m_pContainer3.SetContents(m_pRounds3Info);        
    }

    #endregion
    /// <summary>
    /// Marks every item whose guildId equals id as bet on and redraws the first column; the module
    /// calls it on a bet state change. An id that matches nothing changes no item but still
    /// triggers the redraw.
    /// </summary>
    public void SetBetChange(string id)
    {
        for (int i = 0; i < m_pMsg.guildWarItems.Count; i++)
        {
            if (m_pMsg.guildWarItems[i].guildId == id)
            {
                m_pMsg.guildWarItems[i].gamble = true;
            }
        }
        m_pContainer1.SetContents(m_pMsg.guildWarItems.ToArray());
    }

    /// <summary>
    /// STARTED shows paramArray[0] as the remaining time and COMPLETE shows zero; every other event
    /// is ignored.
    /// </summary>
    void HandleOnTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.STARTED:
                m_pTime1.text = string.Format(ManualLangCommon.GetString(65018), StringUtils.GetTimeStr(paramArray[0], false, true, true, true));
                break;
            case SteinTimerEvent.COMPLETE:
                m_pTime1.text = string.Format(ManualLangCommon.GetString(65018), StringUtils.GetTimeStr(0, false, true, true, true));
                break;
        }
    }
}

#region Item

/// <summary>
/// Item component for one first-round guild slot; it reads the main panel's message so it can
/// compare the guild's rounds with the current round.
/// </summary>
public class UnionFightMember : ASUIItemBase
{
    #region define

    UISprite m_pWinObj;     //获胜标识
    GameObject m_pWinLineObj;     //获胜标识 1级
    UISprite m_pBetObj;       //标识

    GameObject m_pMineObj;  //自己公会标识
    UILabel m_pName;        //公会名字
    UISprite m_pCamp;
    GameObject m_pBg;       //背景

    GuildWarItem m_pGuildWarItem;
    UnionFightMainUI m_pMainUI;

    GameObject m_Undetermined; 

    #endregion


    #region Init

    /// <summary>
    /// Looks up the child parts once, guarded by m_pWinObj. Win, Win/Win, Bet, Mine and Bg are
    /// optional, while Name, Name/Camp and Undetermined must exist. The background gets a click
    /// handler only when it has a BoxCollider.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        if (m_pWinObj == null)
        {
            var tTrans = transform.Find("Win");
            if (tTrans != null)
            {
                m_pWinObj = tTrans.GetComponent<UISprite>();
            }
            tTrans = transform.Find("Win/Win");
            if (tTrans != null)
            {
                m_pWinLineObj = tTrans.gameObject;
            }
            tTrans = transform.Find("Bet");
            if (tTrans != null)
            {
                m_pBetObj = tTrans.GetComponent<UISprite>();
            }
            tTrans = transform.Find("Mine");
            if (tTrans != null)
            {
                m_pMineObj = tTrans.gameObject;
            }
            m_pName = transform.Find("Name").GetComponent<UILabel>();
            m_pCamp = m_pName.transform.Find("Camp").GetComponent<UISprite>();

            m_Undetermined = transform.Find("Undetermined").gameObject;

            tTrans = transform.Find("Bg");

            if (tTrans != null)
            {
                m_pBg = tTrans.gameObject;
                if (m_pBg.GetComponent<BoxCollider>() != null)
                {
                    UIEventListener.Get(m_pBg).onClick = OnBgClick;
                }
            }
        }
    }


    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        // The opened main panel is fetched on each call, because the checks below compare against
        // its m_pMsg.curRounds.
        m_pMainUI = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineUnionFight.MODULE_ID).GetOpennedUi((int)UnionFightModule.E_OpenUIType.UI_BEGIN)as UnionFightMainUI;
        m_pGuildWarItem = content as GuildWarItem;
        m_pName.text = m_pGuildWarItem.guildName;

        // A null guild name marks a slot with no guild yet and shows the undetermined marker.
        if(m_pGuildWarItem.guildName == null)
        {
            m_Undetermined.SetActive(true);
        }
        else
        {
            m_Undetermined.SetActive(false);
        }
        m_pCamp.gameObject.SetActive(false);
        m_pBetObj.gameObject.SetActive(m_pGuildWarItem.gamble);
        // The bet mark turns gray once the guild's rounds falls below the current round; e.g.
        // rounds 1 during round 2 is grayed, while rounds 2 during round 2 is not.
        ColorUtils.GraySprite(m_pBetObj, (m_pGuildWarItem.rounds < m_pMainUI.m_pMsg.curRounds));
        // Requiring a non-empty id keeps empty slots from matching the player's guild.
        m_pMineObj.SetActive(m_pGuildWarItem.guildId == RoleCharacter.GetInstance().PlayerModel.getRoleGuild && !string.IsNullOrEmpty(m_pGuildWarItem.guildId));
        m_pWinObj.gameObject.SetActive(true);
        // The win object stays active, but its sprite is drawn only while rounds >= curRounds; the
        // win line appears for guilds past the first round.
        m_pWinObj.enabled = m_pGuildWarItem.rounds >= m_pMainUI.m_pMsg.curRounds;
        m_pWinLineObj.SetActive(m_pGuildWarItem.rounds > 1);
    }

    /// <summary>
    /// Requests the bet panel for this guild (message 781). The request is skipped when the guild
    /// id is at most one character long or the war is in round 0.
    /// </summary>
    void OnBgClick(GameObject pObj)
    {
        if (m_pGuildWarItem.guildId.Length <= 1 || m_pMainUI.m_pMsg.curRounds == 0)
            return;
        ProtoGuildWar.C0781_GuildWarGamblePanelReqMessage tNotification = new ProtoGuildWar.C0781_GuildWarGamblePanelReqMessage();
        tNotification.guildId = m_pGuildWarItem.guildId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(781);
        notification.SetData(tNotification);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    #endregion
}

/// <summary>
/// Data for one later-round cell, built by CalRoundsInfo and passed as content to
/// UnionFightMemberRounds.
/// </summary>
public  class unionFightRoundsInfo
{
    /// <summary>
    /// True when the cell's match is in progress, which shows the cell background.
    /// </summary>
    public bool m_bIsFighting;
    /// <summary>
    /// True when a guild in this cell advanced beyond it, which shows the win marker.
    /// </summary>
    public bool m_bIsWin;
    public string m_pName;
    public int m_nCampId;
}

/// <summary>
/// Item component for a second- or third-round cell; it shows the win marker, the in-progress
/// background and the guild name from a unionFightRoundsInfo.
/// </summary>
public class UnionFightMemberRounds : ASUIItemBase
{
    #region define

    GameObject m_pWinObj;     //获胜标识
    GameObject m_pBg;       //背景
    UILabel m_pName;        //公会名字
    unionFightRoundsInfo m_pRoundInfo;

    #endregion

    #region Init

    /// <summary>
    /// All three children are looked up as optional, but SetContentImpl null-checks only m_pName
    /// before using it.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        if (m_pWinObj == null)
        {
            var tTrans = transform.Find("Win/Win");
            if (tTrans != null)
            {
                m_pWinObj = tTrans.gameObject;
            }
            tTrans = transform.Find("Bg");

            if (tTrans != null)
            {
                m_pBg = tTrans.gameObject;
            }
            tTrans = transform.Find("Name");
            if(tTrans != null)
            {
                m_pName = tTrans.gameObject.GetComponent<UILabel>();
            }
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        m_pRoundInfo = content as unionFightRoundsInfo;
        // The win marker and its parent are hidden first so a reused item drops an earlier win. A
        // won cell then shows both; otherwise an in-progress cell shows the background.
        m_pWinObj.SetActive(false);
        m_pWinObj.transform.parent.gameObject.SetActive(false);
        if (m_pRoundInfo.m_bIsWin)
        {
            m_pWinObj.SetActive(true);
            m_pWinObj.transform.parent.gameObject.SetActive(true);
        }
        else if (m_pRoundInfo.m_bIsFighting)
        {
            m_pBg.SetActive(true);
        }
        if (m_pName != null)
        {
            // An empty name hides the label, as in cells that no guild has reached yet.
            if (string.IsNullOrEmpty(m_pRoundInfo.m_pName))
            {
                m_pName.gameObject.SetActive(false);
            }
            else
            {
                m_pName.gameObject.SetActive(true);
                m_pName.text = m_pRoundInfo.m_pName;
            }
        }        
    }
    #endregion
}

#endregion
