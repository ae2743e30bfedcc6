/*
 * Drives the guild boss temple panel from a C1590_GuildBossListNotifyMessage. OnStart keeps the
 * message, and ResetBoss fills the boss list, shows the kill count and picks a phase from the
 * three countdowns. SetTime then runs one timer per phase. Each phase's end handler moves on to
 * the next, from two to three to four, and the end of four closes the panel. Buttons send a summon
 * request, ask for the rank layout of the message's rank ID, or walk the player to the message's
 * point. List items call back into RefreshKillCount when a boss changes state.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;


public class WorshipBossTempleUI : ASteinUIBase
{
    private GameObject m_ConveneBtm1;
    private UILabel m_BossTime;
    private UILabel m_Bosslabel;
    private UILabel m_Bosssmalllabel;
    private UILabel m_BosssmallTimel;
    private UILabel m_BosssName;
    private UILabel m_Num;

    private ContainerWidget m_BossVessel;
    private int rankid;
    private TemPle temPle;
    private int time;
    private List<ProtoWorship.GuildBossItem> items = new List<ProtoWorship.GuildBossItem>();
    private ProtoWorship.C1590_GuildBossListNotifyMessage pmsgBoss;
    private int index;
    private float tm;
    private int kill;

    private SteinTimer mTimeout;
    private static Dictionary<string, int> s_TipParams;
    private static UIEventListener.VoidDelegate s_ClickHandler;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "ConveneBtm1":
                m_ConveneBtm1 = widget.widgetGo;
                // Sends an empty summon request. The button is shown only when OnStart finds that
                // the player's position is allowed to summon.
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                    {
                        ProtoGuild.C1725_GuildSummonMembersReqMessage msg = new ProtoGuild.C1725_GuildSummonMembersReqMessage();
                        var messsage = GameServerHelper.GetInstance().GetMessage(1725);
                        messsage.SetData(msg);
                        GameServerHelper.GetInstance().SendMessage(messsage);
                    };
                break;
         
            case "RankBtn":
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                    {
                        ProtoRank.C0810_RankLayoutReqMessage msg = new ProtoRank.C0810_RankLayoutReqMessage();
                        var messsage = GameServerHelper.GetInstance().GetMessage(810);
                        // rankid is read at click time, so it holds the value from the most recent
                        // ResetBoss.
                        msg.rankId = this.rankid;
                        messsage.SetData(msg);
                        GameServerHelper.GetInstance().SendMessage(messsage);
                    };
                break;
            case "Finding":
                UIEventListener.Get(widget.widgetGo).onClick = o =>
                {
                    // The message point's x and y become the world x and z, at height 0.
                    RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(pmsgBoss.pointItem.x, 0, pmsgBoss.pointItem.y), NavSession.NavFlag.None, "-1"));

                };
                break;
            case "BossTime":
                m_BossTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Bosslabel":
                m_Bosslabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Bosssmalllabel":
                m_Bosssmalllabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BosssmallTime":
                m_BosssmallTimel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BosssName":
                m_BosssName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                m_Num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BossVessel":
                this.m_BossVessel = (widget as ContainerWidget);
                break;
        }
    }

    public override void OnStop(object param = null)
    {
        if (mTimeout != null)
        {
            mTimeout.StopTimer();
        }
        mTimeout = null;
        
        
    }

    public override void OnStart(object param = null)
    {
        // ResetBoss reads pmsgBoss straight away, so the param must be the boss list message for
        // the panel to fill.
        pmsgBoss = param as ProtoWorship.C1590_GuildBossListNotifyMessage;
        ResetBoss();
        if (UnionInfoManager.GetInstance().IsSummonMember(UnionInfoManager.GetInstance().mPositonID))
            m_ConveneBtm1.SetActive(true);
        else
            m_ConveneBtm1.SetActive(false);
    }

    /// <summary>
    /// 初始化帮派boss
    /// </summary>
    void ResetBoss()
    {
        rankid = pmsgBoss.rankId;
        // This label is set before RefreshKillCount, which replaces it when every boss is killed.
        m_Bosssmalllabel.text = ManualLangCommon.GetString(700075);
        m_BossVessel.container.Clear();
        m_BossVessel.SetContents(pmsgBoss.guildBossItems.ToArray());
        m_BossVessel.container.Reposition();
        // Only the item at the last index is touched: the Sprite child of its cheat marker and its
        // di widget are hidden. Nothing happens if GetItem does not return a WorshipTempleItem.
        WorshipTempleItem boss = m_BossVessel.container.GetItem(pmsgBoss.guildBossItems.Count - 1) as WorshipTempleItem;
        if (boss != null)
        {
            boss.m_cheat.gameObject.transform.Find("Sprite").gameObject.SetActive(false);
            boss.m_beat.SetActive(false);
        }
        RefreshKillCount();
        // The first positive countdown wins, checked in the order open, over, close. With
        // countDownOpen 0, countDownOver 120 and countDownClose 300, the panel starts in phase
        // three. When all three are 0 or less, no timer starts and the time label keeps its
        // earlier text.
        if (pmsgBoss.countDownOpen > 0)
        {
            temPle = TemPle.two;
            SetTime();
            return;
        }
        else if (pmsgBoss.countDownOver > 0)
        {
            temPle = TemPle.three;
            SetTime();
            return;
        }
        else if (pmsgBoss.countDownClose > 0)
        {
            temPle = TemPle.four;
            SetTime();
            return;
        }
    }
    /// <summary>
    /// 击杀结果
    /// </summary>

    public void RefreshKillCount()
    {
        // Counts the items whose state is 2. With 5 bosses of which 3 have state 2, the label
        // reads 3/5.
        kill = 0;

        for (int i = 0; i < pmsgBoss.guildBossItems.Count; i++)
        {
            if (pmsgBoss.guildBossItems[i].state == 2)
            {
                kill = kill + 1;
            }
        }

        m_Num.text = kill.ToString() + "/" + pmsgBoss.guildBossItems.Count.ToString();

        // With an empty list, kill and the count are both 0, so the all-killed text is shown.
        if (kill == pmsgBoss.guildBossItems.Count)
            m_Bosssmalllabel.text = ManualLangCommon.GetString(99125);

    }

    protected override void ManualAssembleUI()
    {
        // The container needs this prefab before SetContents in ResetBoss can build
        // WorshipTempleItem rows, whose public m_cheat and m_beat ResetBoss reaches into.
        WorshipTempleItem pPrefab = SteinGeneralUtils.EnsureComponent<WorshipTempleItem>(Module.LoadGameObject("WorshipTempleItem"));
        this.m_BossVessel.SetPrefab(pPrefab);
    }
    private void Update()
    {
    }


    private void SetTime()
    {
        // Each phase stops the running timer, then creates a new countdown timer bound to that
        // phase's handler. It starts the timer with that phase's countdown. Phase three passes 0.5
        // as the second argument; the other phases pass 1.
        switch (temPle)
        {
            case TemPle.two:
                {
                    this.time = pmsgBoss.countDownOpen;
                    m_Bosslabel.text = ManualLangCommon.GetString(700072);
                    if (mTimeout != null)
                    {
                        mTimeout.StopTimer();
                    }
                    mTimeout = null;
                    if (mTimeout == null)
                    {
                        mTimeout = SteinTimer.GenerateCountDownTimer();
                        mTimeout.OnSteinTimerEvent += RefreshTimeout;
                    }
                    mTimeout.StartTimer((float)this.time, 1f);
                    break;
                }
            case TemPle.three:
                {
                    m_Bosslabel.text = ManualLangCommon.GetString(700073);
                    this.time = pmsgBoss.countDownOver;
                    if (mTimeout != null)
                    {
                        mTimeout.StopTimer();
                    }
                    mTimeout = null;
                    if (mTimeout == null)
                    {
                        mTimeout = SteinTimer.GenerateCountDownTimer();
                        mTimeout.OnSteinTimerEvent += RefreshTimeout1;
                    }
                    mTimeout.StartTimer((float)this.time, 0.5f);
                    break;
                }

            case TemPle.four:
                {
                    m_Bosslabel.text = ManualLangCommon.GetString(700073);
                    this.time = pmsgBoss.countDownClose;
                    if (mTimeout != null)
                    {
                        mTimeout.StopTimer();
                    }
                    mTimeout = null;
                    if (mTimeout == null)
                    {
                        mTimeout = SteinTimer.GenerateCountDownTimer();
                        mTimeout.OnSteinTimerEvent += RefreshTimeout2;
                    }
                    mTimeout.StartTimer((float)this.time, 1f);
                    break;
                }
        }
    }

    public override void OnOpenBegin()
    {

    }
    /// <summary>
    /// 计时
    /// </summary>
    public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
    {
        // Formats the whole seconds left with ConvertToHMS. At the end it hands over to phase
        // three, which starts from countDownOver as stored in the same message.
        if (eventType == SteinTimerEvent.OnStart)
        {
            int sec = (int)mTimeout.LeftTime;
            m_BossTime.text = CommonTools.ConvertToHMS(sec);
        }
        else if (eventType == SteinTimerEvent.OnEnd)
        {
            temPle = TemPle.three;
            SetTime();
        }
        
    }
    /// <summary>
    /// 活动结束
    /// </summary>
    public void RefreshTimeout1(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.OnStart)
        {
            int sec = (int)mTimeout.LeftTime;
            m_BossTime.text = CommonTools.ConvertToHMS(sec);
        }
        else if (eventType == SteinTimerEvent.OnEnd)
        {
            // Hiding the time label's parent at the end of phase three means phase four keeps
            // writing the time without it being seen.
            m_BossTime.transform.parent.gameObject.SetActive(false);
            m_Bosssmalllabel.text = ManualLangCommon.GetString(99124);
            temPle = TemPle.four;
            SetTime();
        }
    }
    /// <summary>
    /// 显示时间倒计时
    /// </summary>
    public void RefreshTimeout2(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.OnStart)
        {
            int sec = (int)mTimeout.LeftTime;
            m_BossTime.text = CommonTools.ConvertToHMS(sec);
        }
        else if (eventType == SteinTimerEvent.OnEnd)
        {
            // SelfClose comes first and temPle becomes five afterwards; SetTime has no case for
            // five.
            SelfClose();
            temPle = TemPle.five;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        
    }


    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
}
