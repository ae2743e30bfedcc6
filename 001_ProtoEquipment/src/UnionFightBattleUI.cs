/*
 * Shows the in-battle guild war display: both guilds' names and scores, a countdown or
 * elapsed-time label, and a panel for the current banner carrier. On open, it clears its labels
 * and replays the latest war, time and banner messages cached on UnionFightModule. Two SteinTimers
 * drive the time label. One counts down to the start and plays an effect at 3 seconds, and the
 * other shows elapsed time once the countdown has run out. Buttons send the score request, target
 * the banner carrier, or request or open the rules. OnStop detaches and stops both timers.
 */
using System;
using UnityEngine;
using ProtoGuildWar;
using Albenor.Commons;
using Albenor.Commons.Network;



public class UnionFightBattleUI : ASteinUIBase 
{
    /// <summary>
    /// The banner carrier's role id. An empty value means no carrier, which hides the panel and
    /// makes the select button show an alert.
    /// </summary>
    public string m_pFlagerID = string.Empty;

    UILabel m_pUnionName1;
    UILabel m_pUnionName2;
    UILabel m_pUnionScore1;
    UILabel m_pUnionScore2;
    UILabel m_pTime;

    GameObject m_pFlag;
    UILabel m_pFlagName;
    UILabel m_pFlagGuildName;
    UILabel m_pFlagLevel;
    UISprite m_pFlagCarea;

    /// <summary>
    /// m_pTimer counts down to the start. m_pLastTimer ticks every second and shows the time
    /// elapsed after the countdown.
    /// </summary>
    SteinTimer m_pTimer;
    SteinTimer m_pLastTimer;

    ParticleEffectProxy m_pEffect;


    #region 系统实现

    public override void			OnStart(object param = null)
    {

    }
    public override void			OnOpenBegin()
    {

    }
    public override void			OnOpenComplete()
    {
        base.OnOpenComplete();
        // The module holds the last messages that arrived, including ones received before this
        // panel opened, so they are applied here.
        UnionFightModule pModule = this.Module as UnionFightModule;
        m_pTime.text = string.Empty;
        m_pUnionName1.text = string.Empty;
        m_pUnionName2.text = string.Empty;
        m_pUnionScore1.text = string.Empty;
        m_pUnionScore2.text = string.Empty;

        if (pModule.m_pWarNotifyMsg != null)
        {
            SetState(pModule.m_pWarNotifyMsg.selfGuildName, pModule.m_pWarNotifyMsg.targetGuildName, pModule.m_pWarNotifyMsg.selfNum, pModule.m_pWarNotifyMsg.targetNum);
        }
        if (pModule.m_pTimeNotifyMsg != null)
        {
            SetTimer(pModule.m_pTimeNotifyMsg.time);
        }
        if (pModule.m_pWarFlagMsg !=  null)
        {
            OnFightFlagChange(pModule.m_pWarFlagMsg);
            // The banner message is consumed once, so a later open does not replay a stale change.
            pModule.m_pWarFlagMsg = null;
        }

    

        // Runs on every open. It either requests the rule text from the server or opens the rule
        // UI with the cached text.
        OnClickHelp(null);







    }
    public override void			OnCloseComplete()
    {
        base.OnCloseComplete();
        UnionFightModule pModule = this.Module as UnionFightModule;
        // Clears the cached banner message on close as well, so only banner changes received after
        // this point are applied on the next open.
        pModule.m_pWarFlagMsg = null;
        
    }
    public override void			OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name1":
                m_pUnionName1 = widget.widgetGo.GetComponent<UILabel>();
               break;
            case "Name2":
                m_pUnionName2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score1":
                m_pUnionScore1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score2":
                m_pUnionScore2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Timer":
                m_pTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FlagPlayer":
                m_pFlag = widget.widgetGo;
                break;
            case "career":
                m_pFlagCarea = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "level":
                m_pFlagLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_pFlagName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GuildName":
                m_pFlagGuildName = widget.widgetGo.GetComponent<UILabel>();
                break;
           
            case "Detail":
                UIEventListener.Get(widget.widgetGo).onClick = OnDetailClick;
                break;
            case "Sprite":
                UIEventListener.Get(widget.widgetGo).onClick = OnSelectFlagClick;
                break;

            case "Help":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickHelp;
                break;


        }
    }
    protected override void			ManualAssembleUI()
    {
        base.ManualAssembleUI();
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
    public override void			OnStop(object param = null)
    {
        // Each timer is unsubscribed before it is stopped so that no further events reach this
        // panel.
        if (m_pLastTimer != null)
        {
            m_pLastTimer.OnSteinTimerEvent -= HandleOnLastTimerEvent;
            m_pLastTimer.StopTimer();
        }
       
        if (m_pTimer != null)
        {
            m_pTimer.OnSteinTimerEvent -= HandleOnTimerEvent;
            m_pTimer.StopTimer();
        }
        
    }

    #endregion


    public void SetState(string mineName,string otherName,int mineScore, int otherScore)
    {
        m_pUnionName1.text = mineName; 
        m_pUnionName2.text = otherName; 
        m_pUnionScore1.text = mineScore.ToString(); 
        m_pUnionScore2.text = otherScore.ToString(); 
    }
    
    /// <summary>
    /// mLastTime is the countdown length last given to SetTimer. mLastTimeTick is the real time
    /// when SetTimer ran, and the elapsed display is measured from both.
    /// </summary>
    private float mLastTime = 0;
    private float mLastTimeTick = 0;
    public void SetTimer(float nTime)
    {
        mLastTime = nTime;
        m_pTime.text = string.Empty;
        // A zero or negative time skips the countdown, and only the elapsed timer is started.
        if (nTime > 0)
        {
            if (m_pTimer == null)
            {
                m_pTimer = SteinTimer.GenerateCountDownTimer();
            }
            // Removing the handler before adding it keeps exactly one subscription when SetTimer
            // is called again on the same reused timer.
            m_pTimer.OnSteinTimerEvent -= HandleOnTimerEvent;
            m_pTimer.OnSteinTimerEvent += HandleOnTimerEvent;
            m_pTimer.StartTimer(nTime, 1);
            m_pTime.text = string.Format(ManualLangCommon.GetString(65008), Mathf.CeilToInt(nTime).ToString());
            string strTime = Mathf.CeilToInt(nTime).ToString();
          
        }
        if (m_pLastTimer == null)
        {
            m_pLastTimer = SteinTimer.GenerateInfinitIntervalTimer();
        }
        m_pLastTimer.OnSteinTimerEvent -= HandleOnLastTimerEvent;
        m_pLastTimer.OnSteinTimerEvent += HandleOnLastTimerEvent;
        // Example: SetTimer(10) at real time 100 shows nothing from the elapsed timer until real
        // time 110. At 115 it shows 5 elapsed seconds.
        mLastTimeTick = Time.realtimeSinceStartup;
        m_pLastTimer.StartTimer(0, 1);
        
    }

    private void HandleOnLastTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        string str = ManualLangCommon.GetString(240023);

        switch (eventType)
        {
            case SteinTimerEvent.EVENT_COUNTING:
                // The result is the seconds past the end of the countdown. With nTime=-20,
                // mLastTime is -20, so the label shows 20 seconds more than has passed since the
                // call.
                float fTime = Time.realtimeSinceStartup - mLastTimeTick - mLastTime;
                if (fTime > 0)
                {
                    int nTime = Mathf.FloorToInt(fTime);
                    m_pTime.text = ManualLangCommon.GetString(390010) + CommonTools.ConvertToHMS(nTime);
                }

                break;
            default:
                break;
        }
    }


    private void HandleOnTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        string str = ManualLangCommon.GetString(240023);

        switch (eventType)
        {
            case SteinTimerEvent.EVENT_COUNTING:
                int nTime =  Mathf.CeilToInt(paramArray[0]);
                
                // Above 3 seconds the remaining time is shown. At 3 and below the label is blank,
                // and the effect is played on the tick that rounds up to 3.
                if (nTime > 3)
                {
                    m_pTime.text = string.Format(ManualLangCommon.GetString(65008), Mathf.CeilToInt(paramArray[0]).ToString()); 
                }
                else
                {
                    m_pTime.text = string.Empty;
                    if (nTime == 3)
                    { 
                        if (m_pEffect == null)
                        {
                            // The effect proxy is created once and reused until the countdown
                            // completes.
                            m_pEffect = new ParticleEffectProxy(gameObject);
                            m_pEffect.SetAttachToPanel(true);
                        }
                        m_pEffect.Play(23469.ToString(), false); 
                    }
                }

              
                break;
            case SteinTimerEvent.EVENT_COMPLETE:
                // When the countdown completes, the label and effect are cleared and this handler
                // detaches. The elapsed timer keeps running and takes over the label.
                m_pTime.text = string.Empty;
                if (m_pEffect != null)
                {
                    m_pEffect.Stop();
                    m_pEffect.Terminate();
                    m_pEffect = null;
                }
                m_pTimer.OnSteinTimerEvent  -= HandleOnTimerEvent;

                break;
            default:
                break;
        }
    }


    private void OnDetailClick(GameObject pObj)
    {
   
        C0789_GuildWarScoreReqMessage pMsg = new C0789_GuildWarScoreReqMessage();
        Notification pNotify = GameServerHelper.GetInstance().GetMessage(789);
        pNotify.SetData<C0789_GuildWarScoreReqMessage>(pMsg);
        GameServerHelper.GetInstance().SendMessage(pNotify);
    }


    private void OnSelectFlagClick(GameObject pObj)
    {
        // With a known carrier other than the local role, the carrier becomes the target if the
        // actor is valid. With no carrier, an alert shows for 3 seconds.
        if (m_pFlagerID != string.Empty)
        {
            if (m_pFlagerID != RoleCharacter.GetInstance().PlayerModel.RoleId)
            {
                XBActorCharacter pAct = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, m_pFlagerID);
                if (pAct != null)
                {
                    RoleCharacter.GetInstance().SetTarget(pAct);
                }
            }
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(65024),3.0f);
        }
    }
    public void OnFightFlagChange(C0788_GuildWarBannerNotifyMessage pMsg)
    {
        // Type 1 shows the carrier's details and stores their id. Type 2 clears the id and hides
        // the panel. Other types change nothing.
        if (pMsg.type == 1) //添加
        {
            m_pFlag.SetActive(true);
            m_pFlagGuildName.text = pMsg.guildName;
            m_pFlagName.text = pMsg.roleName;
            m_pFlagerID = pMsg.roleId;
            m_pFlagLevel.text = string.Format(ManualLangCommon.GetString(24401), pMsg.roleLevel);
            CommonTools.SetCareerIcon(m_pFlagCarea, pMsg.career); 
        }
        else if(pMsg.type == 2)//死亡
        {
            m_pFlagerID = string.Empty;
            m_pFlag.SetActive(false);
        }
    }


    public void OnFightFlagHideOrShow(bool bShow)
    {
        // Showing only works when a carrier is known. Otherwise the panel is always hidden.
        if (bShow && m_pFlagerID != string.Empty)
        {
            m_pFlag.SetActive(true);
        }
        else
        {   
            m_pFlag.SetActive(false);
        }
    }


    public void OnClickHelp(GameObject pObj)
    {
        // With no cached rule text, a type-1 description request is sent, presumably so the reply
        // can fill mRule. Otherwise the cached text is passed to the rule UI.
        if (string.IsNullOrEmpty(UnionInfoManager.GetInstance().mRule))
        {
            C0790_GuildWarDescReqMessage pMsg = new C0790_GuildWarDescReqMessage();
            pMsg.type = 1; 
            Notification pNotify = GameServerHelper.GetInstance().GetMessage(790);
            pNotify.SetData<C0790_GuildWarDescReqMessage>(pMsg);
            GameServerHelper.GetInstance().SendMessage(pNotify);
        }
        else
	    {
		    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionFight.MODULE_ID, XBModuleDefine.DefineUnionFight.UI_FIGHT_RULE, UnionInfoManager.GetInstance().mRule);
	    }
    }
}
